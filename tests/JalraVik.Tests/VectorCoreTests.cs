/*
 * Checks TVec and TMtx core operations on small hand-worked data: real and complex arithmetic and
 * reductions, subranges, a matrix product with a transposed operand, and sorting with an index
 * that gathers the values back.
 */
using System;
using JalraVik;
using Xunit;

namespace JalraVik.Tests
{
	public class VectorCoreTests
	{
		static TVec Vec(params double[] v)
		{
			TVec a = new TVec();
			a.SetIt(false, v);
			return a;
		}

		[Fact]
		public void RealVectorArithmeticAndReductions()
		{
			TVec a = Vec(1, 2, 3, 4), b = Vec(4, 3, 2, 1), c = new TVec();
			c.Add(a, b);
			Assert.Equal(new double[] { 5, 5, 5, 5 }, new[] { c[0], c[1], c[2], c[3] });
			c.Mul(a, b);
			// The products 4, 6, 6, 4 sum to 20, the same as the dot product.
			Assert.Equal(20, c.Sum());
			Assert.Equal(20, a.DotProd(b));
			Assert.Equal(2.5, a.Mean());
			// Deviations from 2.5 are -1.5, -0.5, 0.5, 1.5, whose squares sum to 5; dividing by n
			// - 1 = 3 gives the variance 5/3.
			Assert.Equal(Math.Sqrt(5.0 / 3), a.StdDev(), 12);
			Assert.Equal(30, a.SumOfSquares());
			c.Normalize(a, 1, 2);
			// Normalize subtracts 1 and then divides by 2, so 4 becomes 1.5.
			Assert.Equal(1.5, c.Values[3]);
			a.Product(out double p);
			Assert.Equal(24, p);
			b.Max(out double m, out int i);
			// The maximum 4 is at index 0.
			Assert.Equal((4.0, 0), (m, i));
		}

		[Fact]
		public void ComplexVectorArithmeticAndSum()
		{
			TVec a = new TVec(), b = new TVec();
			// Values are given as re, im pairs: a = [1+2i, 3-i] and b = [i, 2].
			a.SetIt(true, 1, 2, 3, -1);
			b.SetIt(true, 0, 1, 2, 0);
			a.Mul(b);
			Assert.Equal(2, a.Length);
			// (1+2i)*i = -2+i and (3-i)*2 = 6-2i, which sum to 4-i.
			Assert.Equal(new TCplx(-2, 1), a.CValues[0]);
			Assert.Equal(new TCplx(6, -2), a.CValues[1]);
			a.Sum(out TCplx s);
			Assert.Equal(new TCplx(4, -1), s);
			a.Abs();
			Assert.False(a.Complex);
			// Abs turns the vector real; |6-2i| = sqrt 40.
			Assert.Equal(Math.Sqrt(40), a[1], 12);
		}

		[Fact]
		public void SubRangeLimitsOperationsUntilFullRange()
		{
			TVec a = Vec(1, 2, 3, 4, 5);
			// The subrange covers indexes 1 to 3 (2, 3, 4), so Mul(10) and Sum act only there: 20
			// + 30 + 40 = 90.
			a.SetSubRange(1, 3);
			a.Mul(10);
			Assert.Equal(90, a.Sum());
			a.SetSubRange();
			Assert.Equal(5, a.Length);
			// Calling SetSubRange with no arguments restores the full length, and the elements
			// outside the range kept their values.
			Assert.Equal(new double[] { 1, 20, 30, 40, 5 }, new[] { a[0], a[1], a[2], a[3], a[4] });
		}

		[Fact]
		public void MatrixProductWithTransposedOperand()
		{
			TMtx a = new TMtx(), b = new TMtx(), c = new TMtx();
			a.SetIt(3, 2, false, 1, 2, 3, 4, 5, 6);
			b.SetIt(3, 2, false, 1, 0, 0, 1, 1, 1);
			// a' is 2x3, times the 3x2 b gives 2x2: [0,0] = 1*1 + 3*0 + 5*1 = 6, and [1,1] = 2*0 +
			// 4*1 + 6*1 = 10.
			c.Mul(a, b, TMtxOperation.opTrans, TMtxOperation.opNone);
			Assert.Equal((2, 2), (c.Rows, c.Cols));
			Assert.Equal(new double[] { 6, 8, 8, 10 }, new[] { c[0, 0], c[0, 1], c[1, 0], c[1, 1] });
		}

		[Fact]
		public void SortIndexIsReadBackAsIntegersAndGathersBack()
		{
			TVec a = Vec(3, 1, 2), orig = Vec(3, 1, 2), idx = new TVec(), back = new TVec();
			// idx receives the original position of each sorted value: 1 was at 1, 2 at 2 and 3 at
			// 0; IValues reads those positions as integers.
			a.SortAscend(idx);
			Assert.Equal(new double[] { 1, 2, 3 }, new[] { a[0], a[1], a[2] });
			Assert.Equal(new[] { 1, 2, 0 }, new[] { idx.IValues[0], idx.IValues[1], idx.IValues[2] });
			// back[i] = orig[idx[i]], which gives the sorted order again.
			back.GatherByIndex(orig, idx);
			Assert.Equal(new double[] { 1, 2, 3 }, new[] { back[0], back[1], back[2] });
		}
	}
}
