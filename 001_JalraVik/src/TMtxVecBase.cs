using System;

namespace JalraVik
{
	/// <summary>
	/// Storage shared by all vector and matrix objects. Real data is one double per element;
	/// complex data is interleaved (Re, Im) pairs. FOffset and fLength give the window (in
	/// elements) that all operations act on: the full storage, or a sub range set by
	/// SetSubRange. FIValues is the integer array read and written through IValues.
	/// </summary>
	public abstract partial class TMtxVecBase
	{
		internal double[] FValues = new double[0];
		internal int[] FIValues = new int[0];
		internal bool FComplex;
		internal int fLength;
		internal int FOffset;
		internal bool FSubRanged;
		internal int FFullLength;

		/// <summary>
		/// Number of elements in the current window. Setting it resizes and keeps the values
		/// that fit.
		/// </summary>
		public int Length
		{
			get { return fLength; }
			set { ResizeStorage(value); }
		}

		internal virtual void ResizeStorage(int ALength)
		{
			if (FSubRanged)
			{
				if (ALength == fLength) return;
				throw new EMtxVecException("Can not resize a sub range.");
			}
			int w = FComplex ? 2 : 1;
			double[] v = new double[ALength * w];
			Array.Copy(FValues, v, System.Math.Min(v.Length, FValues.Length));
			FValues = v;
			if (FIValues.Length < ALength) Array.Resize(ref FIValues, ALength);
			fLength = ALength;
			FFullLength = ALength;
			FOffset = 0;
		}

		/// <summary>
		/// Sizes the storage to ALength elements of the given kind. A different size gets new,
		/// zeroed storage; the same size keeps the values. Inside a sub range only the same
		/// size is allowed.
		/// </summary>
		internal void Alloc(int ALength, bool AComplex)
		{
			if (FSubRanged)
			{
				if (ALength == fLength && AComplex == FComplex) return;
				throw new EMtxVecException("Can not resize a sub range.");
			}
			int n = AComplex ? 2 * ALength : ALength;
			if (FValues.Length != n) FValues = new double[n];
			if (FIValues.Length < ALength) FIValues = new int[ALength];
			FComplex = AComplex;
			fLength = ALength;
			FFullLength = ALength;
			FOffset = 0;
		}

		internal int RawIndex(int indx)
		{
			int w = FComplex ? 2 : 1;
			if (indx < 0 || indx >= fLength * w) throw new IndexOutOfRangeException("Index " + indx + " out of range.");
			return FOffset * w + indx;
		}

		internal double GetRe(int i)
		{
			return FComplex ? FValues[2 * (FOffset + i)] : FValues[FOffset + i];
		}

		internal double GetIm(int i)
		{
			return FComplex ? FValues[2 * (FOffset + i) + 1] : 0;
		}

		internal TCplx GetCplx(int i)
		{
			return new TCplx(GetRe(i), GetIm(i));
		}

		internal void PutRe(int i, double Value)
		{
			if (FComplex) FValues[2 * (FOffset + i)] = Value;
			else FValues[FOffset + i] = Value;
		}

		internal void PutCplx(int i, double ARe, double AIm)
		{
			if (FComplex)
			{
				FValues[2 * (FOffset + i)] = ARe;
				FValues[2 * (FOffset + i) + 1] = AIm;
			}
			else FValues[FOffset + i] = ARe;
		}

		/// <summary>
		/// Integer view of the window: the indexes written by SortAscend, FindIndexes and the
		/// like, read by GatherByIndex (and the elements of a TVecInt).
		/// </summary>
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

		public virtual void Destroy()
		{
			Dispose();
		}

		public void Dispose()
		{
			FValues = new double[0];
			FIValues = new int[0];
			fLength = 0;
			FFullLength = 0;
			FOffset = 0;
			FSubRanged = false;
		}
	}
}
