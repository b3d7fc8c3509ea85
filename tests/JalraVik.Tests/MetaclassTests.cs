/*
 * Tests Delphi-style class support: metaclass singletons whose Create builds instances,
 * ClassParent and ClassType links, an integer view over a vector's storage, TList sorting through
 * a delegate, and the C-style parser's symbol table. Access builds an integer view over an
 * 8-element array, reading from offset 3, whose owner vector has its length and complex flag set
 * directly.
 */
using System;
using Borland.Delphi;
using JalraVik;
using Xunit;

namespace JalraVik.Tests
{
	public class MetaclassTests
	{
		static TIValues1DAccess Access(int length, bool complex)
		{
			TVec owner = new TVec();
			owner.fLength = length;
			owner.FComplex = complex;
			// The view is created through the metaclass factory with the owner vector as its
			// argument; the owner's length limits valid indexes.
			TIValues1DAccess a = (TIValues1DAccess)TIValues1DAccess.TIValues1DAccess_Class.Instance.Create(owner);
			a.Values = new int[] { 0, 1, 2, 30, 40, 50, 60, 70 };
			// With Offset 3, a[k] maps to Values[k + 3], so a[0] is 30 and a[3] is 60.
			a.Offset = 3;
			return a;
		}

		[Fact]
		public void IValuesAccessReadsAndWritesRelativeToOffset()
		{
			TIValues1DAccess a = Access(4, false);
			Assert.Equal(30, a[0]);
			Assert.Equal(60, a[3]);
			a[1] = 41;
			// Writing a[1] changes Values[4].
			Assert.Equal(41, a.Values[4]);
		}

		/// <summary>
		/// Indexes -1 and 4 lie outside the owner length of 4, and even index 0 is refused when the
		/// owner is complex; reads and writes both throw EAssertionFailed.
		/// </summary>
		[Theory]
		[InlineData(-1, false)]
		[InlineData(4, false)]
		[InlineData(0, true)]
		public void IValuesAccessRejectsIndexOutsideOwnerLengthOrComplexOwner(int index, bool complex)
		{
			TIValues1DAccess a = Access(4, complex);
			Assert.Throws<Borland.Delphi.System.EAssertionFailed>(() => a[index]);
			Assert.Throws<Borland.Delphi.System.EAssertionFailed>(() => a[index] = 1);
		}

		[Fact]
		public void SortComparerOrdersListThroughDelegate()
		{
			TList list = new TList();
			list.Add("ccc"); list.Add("a"); list.Add("bb");
			// Sorts by string length, so "a", "bb", "ccc" come out in that order.
			list.Sort((x, y) => ((string)x).Length - ((string)y).Length);
			Assert.Equal(new object[] { "a", "bb", "ccc" }, new object[] { list[0], list[1], list[2] });
			// The comparer negates CompareTo, so comparing 1 with 2 gives a positive value.
			System.Collections.IComparer c = (System.Collections.IComparer)o.o_Class.Instance.Create((x, y) => -((int)x).CompareTo((int)y));
			Assert.True(c.Compare(1, 2) > 0);
		}

		[Fact]
		public void MetaclassFactoriesCreateTheirClassesAndLinkParents()
		{
			Assert.IsType<TVec>(TVec.TVec_Class.Instance.Create());
			Assert.IsType<TMtx>(TMtx.TMtx_Class.Instance.Create());
			// The TMtxVecBase factory gives null instead of an instance.
			Assert.Null(TMtxVecBase.TMtxVecBase_Class.Instance.Create());
			EMtxVecException.EMtxVecException_Class range = EMtxVecRangeError.EMtxVecRangeError_Class.Instance;
			Assert.IsType<EMtxVecRangeError>(EMtxVecRangeError.EMtxVecRangeError_Class.Instance.Create("bad"));
			// Through the base-typed variable, Create yields exactly EMtxVecException (IsType
			// checks the exact type), while the same instance called through its own type gives
			// EMtxVecRangeError.
			Assert.IsType<EMtxVecException>(range.Create("bad"));
			Assert.False(((TObjectList)TObjectList.TObjectList_Class.Instance.Create(false)).OwnsObjects);
			// TVec's parent metaclass is the TDenseMtxVec singleton.
			Assert.Same(TDenseMtxVec.TDenseMtxVec_Class.Instance, TObjectHelper.ClassParent(TVec.TVec_Class.Instance));
			Assert.Same(TIValues1DAccess.TIValues1DAccess_Class.Instance, Access(1, false).ClassType());
		}

		[Fact]
		public void CStyleParserReplacesPascalSymbols()
		{
			TCStyleParser p = new TCStyleParser();
			// The Pascal spellings "mod" and "<>" are absent from the symbol table.
			Assert.False(p.Symbols.ContainsKey("mod"));
			Assert.False(p.Symbols.ContainsKey("<>"));
			Assert.Equal(30, p.Symbols["%"].Level);
			// "%" sits at level 30, and 7 % 3 gives 1.
			Assert.Equal(1, p.Symbols["%"].Func(new double[] { 7, 3 }));
			Assert.Equal(120, p.Symbols["fact"].Func(new double[] { 5 }));
			// "!" on 0 gives 1, and "fact" of 5 gives 120.
			Assert.Equal(1, p.Symbols["!"].Func(new double[] { 0 }));
			// "=" returns its second operand, 2, while "==" gives 0 for unequal operands.
			Assert.Equal(2, p.Symbols["="].Func(new double[] { 1, 2 }));
			Assert.Equal(0, p.Symbols["=="].Func(new double[] { 1, 2 }));
		}
	}
}
