using System;
using System.Collections;
using Borland.Delphi;

namespace JalraVik
{
	/// <summary>
	/// Compares two list items: negative when Item1 sorts first, zero when equal, positive otherwise.
	/// </summary>
	public delegate int TListSortCompare(object Item1, object Item2);

	public partial class TList
	{
		internal ArrayList FList = new ArrayList();

		[System.Runtime.CompilerServices.IndexerName("Items")]
		public object this[int Index]
		{
			get { return FList[Index]; }
			set { FList[Index] = value; }
		}

		public int Add(object Item)
		{
			return FList.Add(Item);
		}

		/// <summary>
		/// Orders the items with the Compare delegate, through a TListSortComparer.
		/// </summary>
		public void Sort(TListSortCompare Compare)
		{
			FList.Sort(new TListSortComparer(Compare));
		}
	}

	partial class TListSortComparer
	{
		internal TListSortCompare FCompare;

		public int Compare(object x, object y)
		{
			return FCompare(x, y);
		}
	}

	/// <summary>
	/// The same comparer under its other name (the o_Class factory builds it).
	/// </summary>
	internal partial class o: TListSortComparer
	{
		public o(TListSortCompare Compare) : base(Compare)
		{
		}
	}

	public partial class TObjectList
	{
		/// <summary>
		/// Whether the list owns the objects it holds, as the constructor was told.
		/// </summary>
		public bool OwnsObjects = true;

		public TObjectList()
		{
		}

		public TObjectList(bool AOwnsObjects)
		{
			OwnsObjects = AOwnsObjects;
		}
	}

	public partial class TMtxList
	{
		/// <summary>
		/// Frees the matrices the list holds.
		/// </summary>
		public void Dispose()
		{
			foreach (object Item in FList) TObjectHelper.Free(Item);
			FList.Clear();
		}
	}

	public partial class TVecList
	{
		/// <summary>
		/// Frees the vectors the list holds.
		/// </summary>
		public void Dispose()
		{
			foreach (object Item in FList) TObjectHelper.Free(Item);
			FList.Clear();
		}
	}
}

namespace JalraVik
{
	/// <summary>
	/// A list of strings; the optimisation routines write their progress into it line by line
	/// (their Verbose argument).
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("JalraVik.MtxStrings")]
	public class TStrings
	{
		internal System.Collections.Generic.List<string> FStrings = new System.Collections.Generic.List<string>();

		public int Count
		{
			get { return FStrings.Count; }
		}

		[System.Runtime.CompilerServices.IndexerName("Strings")]
		public string this[int Index]
		{
			get { return FStrings[Index]; }
			set { FStrings[Index] = value; }
		}

		public virtual int Add(string S)
		{
			FStrings.Add(S);
			return FStrings.Count - 1;
		}

		public virtual void Clear()
		{
			FStrings.Clear();
		}
	}
}
