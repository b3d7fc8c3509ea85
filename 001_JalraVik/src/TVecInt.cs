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

		public TIValues1DAccess IValues
		{
			get
			{
				TIValues1DAccess Result = new TIValues1DAccess(this);
				Result.Values = FIValues;
				Result.Offset = FOffset;
				return Result;
			}
		}

		/// <summary>
		/// Sets Length; every precision is stored as 32-bit integers.
		/// </summary>
		public void Size(int ALength, TIntPrecision APrecision)
		{
			Alloc(ALength, false);
			if (FIValues.Length != ALength) FIValues = new int[ALength];
		}

		public void Destroy()
		{
			Dispose();
		}
	}
}
