using System;

namespace JalraVik
{
	// Bodies of the element access classes. Each reads and writes the owner's storage through
	// the owner's current window (see TMtxVecBase.FOffset and fLength).

	public partial class TSample1DAccess
	{
		internal TMtxVecBase FOwner;

		public TSample1DAccess(TMtxVecBase AOwner)
		{
			FOwner = AOwner;
		}

		/// <summary>
		/// Raw sample indx of the owner's window. A complex owner stores (Re, Im) pairs, so its
		/// window holds 2*Length samples.
		/// </summary>
		public double this[int indx]
		{
			get { return FOwner.FValues[FOwner.RawIndex(indx)]; }
			set { FOwner.FValues[FOwner.RawIndex(indx)] = value; }
		}
	}

	public partial class TSample2DAccess
	{
		internal TMtx FOwner;

		public TSample2DAccess(TMtx AOwner)
		{
			FOwner = AOwner;
		}

		/// <summary>
		/// Element (row, col) of a real matrix; of a complex matrix its real part.
		/// </summary>
		public double this[int row, int col]
		{
			get { return FOwner.FValues[FOwner.ElemIndex(row, col)]; }
			set { FOwner.FValues[FOwner.ElemIndex(row, col)] = value; }
		}
	}

	public partial class TCplx1DAccess
	{
		internal TMtxVecBase FOwner;

		public TCplx1DAccess(TMtxVecBase AOwner)
		{
			FOwner = AOwner;
		}

		public TCplx this[int indx]
		{
			get { return FOwner.GetCplx(indx); }
			set { FOwner.PutCplx(indx, value.Re, value.Im); }
		}
	}

	public partial class TCplx2DAccess
	{
		internal TMtx FOwner;

		public TCplx2DAccess(TMtx AOwner)
		{
			FOwner = AOwner;
		}
	}
}
