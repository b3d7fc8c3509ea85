/*
 * Checks the MtxVec object pool and error raising. Vectors come from CreateIt and go back through
 * FreeIt, which nulls the references; a vector handed out after one came back sized complex with a
 * subrange is empty and real. Enlist lends a raw array whose writes show up in the vector, and
 * DismissIt ends that loan.
 */
using System;
using JalraVik;
using JalraVik.Units;
using Xunit;

namespace JalraVik.Tests
{
	public class PoolTests
	{
		[Fact]
		public void PoolHandsOutAndTakesBackVectors()
		{
			TVec a, b, c;
			MtxVec.CreateIt(out a, out b);
			Assert.NotSame(a, b);
			b.Size(4, true);
			b.SetSubRange(1, 2);
			MtxVec.FreeIt(ref a, ref b);
			Assert.Null(a);
			Assert.Null(b);
			MtxVec.CreateIt(out c);
			Assert.Equal(0, c.Length);
			Assert.False(c.Complex);
			c.Size(3);
			double[] pc = null;
			MtxVec.Enlist(c, ref pc);
			pc[1] = 5;
			MtxVec.DismissIt(c, ref pc);
			Assert.Null(pc);
			// The write made through pc before DismissIt is visible in c.Values.
			Assert.Equal(5, c.Values[1]);
			MtxVec.FreeIt(ref c);
		}

		[Fact]
		public void ERaiseThrowsLibraryException()
		{
			EMtxVecException e = Assert.Throws<EMtxVecException>(() => Math387.ERaise("Size: bad length"));
			Assert.Equal("Size: bad length", e.Message);
		}
	}
}
