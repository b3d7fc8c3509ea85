using System;
using Borland.Delphi;

namespace JalraVik
{
	/// <summary>
	/// Integer vector. Its elements are read and written through IValues.
	/// </summary>
	[TUnitName("JalraVik.MtxVecInt")]
	public class TVecInt : TMtxVecBase
	{
		public TVecInt()
		{
		}

		/// <summary>
		/// Sets Length; every precision is stored as 32-bit integers.
		/// </summary>
		public void Size(int ALength, TIntPrecision APrecision)
		{
			Alloc(ALength, false);
			if (FIValues.Length != ALength) FIValues = new int[ALength];
		}
	}
}
