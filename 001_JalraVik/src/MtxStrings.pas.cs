/*
 * Declares list types and a comparer implementing IComparer that keeps the TListSortCompare passed
 * to its constructor.
 */
using System;
using System.Collections.Generic;
using Borland.Delphi;
using Borland.Delphi.System;

namespace JalraVik
{
	public partial class TList
	{
	}

    partial class TListSortComparer
        : System.Collections.IComparer
	{
        public /* constructor */ TListSortComparer(TListSortCompare Compare)
			
		{
			this.FCompare = Compare;
		}
	}

    public partial class TObjectList
        : TList
	{
	}
}
