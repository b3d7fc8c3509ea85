using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace JalraVik
{
	public partial class TVec
	{
		public TVec()
		{
		}

		protected TVec(SerializationInfo Info, StreamingContext Context)
		{
			Alloc(Info.GetInt32("Length"), Info.GetBoolean("Complex"));
			FValues = (double[])Info.GetValue("Values", typeof(double[]));
		}

		public virtual void GetObjectData(SerializationInfo Info, StreamingContext Context)
		{
			double[] v = null;
			JalraVik.Units.MtxVec.Enlist(this, ref v);
			Info.AddValue("Length", fLength);
			Info.AddValue("Complex", FComplex);
			Info.AddValue("Values", v);
		}

		public double this[int Indx]
		{
			get { return Values[Indx]; }
			set { Values[Indx] = value; }
		}

		/// <summary>
		/// Sets Length, keeping Complex.
		/// </summary>
		public void Size(int ALength)
		{
			Alloc(ALength, FComplex);
		}

		public void Size(int ALength, bool AComplex)
		{
			Alloc(ALength, AComplex);
		}

		/// <summary>
		/// Changes Length and keeps the values that fit; new elements are zero.
		/// </summary>
		public void Resize(int ALength, bool ZeroIt)
		{
			ResizeStorage(ALength);
		}

		/// <summary>
		/// Sets complexity and the values: (Re, Im) pairs when AComplex.
		/// </summary>
		public void SetIt(bool AComplex, params double[] AValues)
		{
			Alloc(AComplex ? AValues.Length / 2 : AValues.Length, AComplex);
			Array.Copy(AValues, FValues, AValues.Length);
		}

		/// <summary>
		/// Copies Len elements of Src, starting at SrcIndex, to this vector starting at Index.
		/// The vector is not resized.
		/// </summary>
		public void Copy(TMtxVec Src, int SrcIndex, int Index, int Len)
		{
			if (Src == this)
			{
				TVec t = new TVec();
				t.Copy(Src);
				Src = t;
			}
			CopyElems(Src, SrcIndex, Index, Len);
		}

		public void CopyFromArray(double[] Src, int SrcIndex, int Index, int Len)
		{
			for (int i = 0; i < Len; i++) PutRe(Index + i, Src[SrcIndex + i]);
		}

		/// <summary>
		/// this[i] = Offset + i*Step.
		/// </summary>
		public void Ramp(double Offset, double Step)
		{
			for (int i = 0; i < fLength; i++) PutCplx(i, Offset + i * Step, 0);
		}

		/// <summary>
		/// Running sum in place.
		/// </summary>
		public void CumSum()
		{
			CumSum(0, -1);
		}

		/// <summary>
		/// Running sum over Len elements starting at Index; Len &lt; 0 runs to the end.
		/// </summary>
		public void CumSum(int Index, int Len)
		{
			if (Len < 0) Len = fLength - Index;
			for (int i = Index + 1; i < Index + Len; i++)
				PutCplx(i, GetRe(i) + GetRe(i - 1), GetIm(i) + GetIm(i - 1));
		}

		public void CumSum(TVec Src)
		{
			Copy(Src);
			CumSum();
		}

		public void CumSum(TVec Src, int SrcIndex, int Index, int Len)
		{
			Copy(Src, SrcIndex, Index, Len);
			CumSum(Index, Len);
		}

		/// <summary>
		/// In place: this[i] = this[i+Lag] - this[i]; Length shrinks by Lag.
		/// </summary>
		public void Difference(int Lag)
		{
			Difference(this, Lag);
		}

		public void Difference(TVec Src, int Lag)
		{
			TVec t = new TVec();
			t.Size(Src.fLength - Lag, Src.FComplex);
			for (int i = 0; i < t.fLength; i++) t.PutCplx(i, Src.GetRe(i + Lag) - Src.GetRe(i), Src.GetIm(i + Lag) - Src.GetIm(i));
			Copy(t);
		}

		/// <summary>
		/// this[Index+i] = Src[SrcIndex+i+1] - Src[SrcIndex+i]: the Len-1 differences of Len
		/// elements of Src.
		/// </summary>
		public void Difference(TVec Src, int SrcIndex, int Index, int Len)
		{
			for (int i = 0; i < Len - 1; i++) PutRe(Index + i, Src.GetRe(SrcIndex + i + 1) - Src.GetRe(SrcIndex + i));
		}

		public void Reverse()
		{
			Reverse(this);
		}

		public void Reverse(TVec Src)
		{
			TCplx[] c = new TCplx[Src.fLength];
			for (int i = 0; i < c.Length; i++) c[i] = Src.GetCplx(c.Length - 1 - i);
			SizeAs(Src, Src.FComplex);
			for (int i = 0; i < c.Length; i++) PutCplx(i, c[i].Re, c[i].Im);
		}

		/// <summary>
		/// Circular shift: element i moves to i+Offset (modulo Length).
		/// </summary>
		public void Rotate(int Offset)
		{
			int n = fLength;
			if (n == 0) return;
			TCplx[] c = new TCplx[n];
			for (int i = 0; i < n; i++) c[(((i + Offset) % n) + n) % n] = GetCplx(i);
			for (int i = 0; i < n; i++) PutCplx(i, c[i].Re, c[i].Im);
		}

		/// <summary>
		/// Shift: element i moves to i+Offset; vacated elements become zero.
		/// </summary>
		public void Shift(int Offset)
		{
			int n = fLength;
			TCplx[] c = new TCplx[n];
			for (int i = 0; i < n; i++) if (i + Offset >= 0 && i + Offset < n) c[i + Offset] = GetCplx(i);
			for (int i = 0; i < n; i++) PutCplx(i, c[i].Re, c[i].Im);
		}

		/// <summary>
		/// Sorts in ascending order.
		/// </summary>
		public void SortAscend()
		{
			SortBy(null, false);
		}

		/// <summary>
		/// Sorts in ascending order and writes into SortIndex, as integers (IValues), the
		/// original position of each sorted element.
		/// </summary>
		public void SortAscend(TVec SortIndex)
		{
			SortBy(SortIndex, false);
		}

		public void SortDescend(TVec SortIndex)
		{
			SortBy(SortIndex, true);
		}

		private void SortBy(TVec SortIndex, bool Descend)
		{
			int n = fLength;
			int[] idx = new int[n];
			double[] v = new double[n];
			for (int i = 0; i < n; i++) { idx[i] = i; v[i] = GetRe(i); }
			Comparison<int> cmp = (a, b) =>
			{
				int r = Descend ? v[b].CompareTo(v[a]) : v[a].CompareTo(v[b]);
				return r != 0 ? r : a.CompareTo(b);
			};
			Array.Sort(idx, cmp);
			TCplx[] c = new TCplx[n];
			for (int i = 0; i < n; i++) c[i] = GetCplx(idx[i]);
			for (int i = 0; i < n; i++) PutCplx(i, c[i].Re, c[i].Im);
			if (SortIndex != null) SortIndex.PutIndexes(idx, idx.Length);
		}

		/// <summary>
		/// Sizes this vector to Count and stores AIndexes both as integers (IValues) and as
		/// values.
		/// </summary>
		internal void PutIndexes(int[] AIndexes, int Count)
		{
			Alloc(Count, false);
			IsInteger = true;
			for (int i = 0; i < Count; i++)
			{
				FIValues[FOffset + i] = AIndexes[i];
				FValues[FOffset + i] = AIndexes[i];
			}
		}

		/// <summary>
		/// this[i] = Src[Indexes.IValues[i]].
		/// </summary>
		public void GatherByIndex(TMtxVec Src, TVec Indexes)
		{
			TCplx[] c = new TCplx[Indexes.fLength];
			for (int i = 0; i < c.Length; i++) c[i] = Src.GetCplx(Indexes.FIValues[Indexes.FOffset + i]);
			Alloc(c.Length, Src.FComplex);
			for (int i = 0; i < c.Length; i++) PutCplx(i, c[i].Re, c[i].Im);
		}

		private static bool Compare(double x, string Op, double Value)
		{
			switch (Op.Trim())
			{
				case "<": return x < Value;
				case "<=": return x <= Value;
				case ">": return x > Value;
				case ">=": return x >= Value;
				case "=": case "==": return x == Value;
				case "<>": case "!=": return x != Value;
			}
			throw new EMtxVecInvalidArgument("Unknown compare operator " + Op);
		}

		/// <summary>
		/// Stores in this vector the indexes of the elements of Src for which "Src[i] Op Value"
		/// holds (Op: &lt;, &lt;=, &gt;, &gt;=, =, &lt;&gt;), and returns their count.
		/// </summary>
		public int FindIndexes(TMtxVec Src, string Op, double Value)
		{
			List<int> l = new List<int>();
			for (int i = 0; i < Src.fLength; i++) if (Compare(Src.GetRe(i), Op, Value)) l.Add(i);
			PutIndexes(l.ToArray(), l.Count);
			return l.Count;
		}

		/// <summary>
		/// Gathers into this vector the elements of Src for which "Src[i] Op Value" holds.
		/// Indexes, when not null, gets their positions. Returns their count.
		/// </summary>
		public int FindAndGather(TMtxVec Src, string Op, double Value, TVec Indexes)
		{
			TVec idx = Indexes ?? new TVec();
			int Result = idx.FindIndexes(Src, Op, Value);
			GatherByIndex(Src, idx);
			return Result;
		}

		/// <summary>
		/// Replaces the elements within Tol of Value (or equal to it) by NewValue.
		/// </summary>
		public void Replace(double Value, double NewValue, double Tol)
		{
			for (int i = 0; i < fLength; i++)
			{
				double x = GetRe(i);
				if (x == Value || System.Math.Abs(x - Value) <= Tol) PutRe(i, NewValue);
			}
		}

		/// <summary>
		/// Joins the given vectors into this one.
		/// </summary>
		public void Concat(params TVec[] Src)
		{
			int n = 0;
			bool cplx = false;
			foreach (TVec v in Src) { n += v.fLength; cplx |= v.FComplex; }
			TVec t = new TVec();
			t.Size(n, cplx);
			n = 0;
			foreach (TVec v in Src) { t.CopyElems(v, 0, n, v.fLength); n += v.fLength; }
			Copy(t);
		}

		/// <summary>
		/// Splits this vector into the given vectors, each taking as many elements as its
		/// current Length.
		/// </summary>
		public void Split(TVec[] Dst)
		{
			int n = 0;
			foreach (TVec v in Dst)
			{
				v.Size(v.fLength, FComplex);
				v.CopyElems(this, n, 0, v.fLength);
				n += v.fLength;
			}
		}

		/// <summary>
		/// Z scores of Src: (Src - mean) / standard deviation.
		/// </summary>
		public void ZScore(TVec Src)
		{
			Normalize(Src, Src.Mean(), Src.StdDev());
		}

		/// <summary>
		/// Normally distributed random values with the given mean and standard deviation.
		/// </summary>
		public void RandGauss(double AMean, double AStdDev)
		{
			for (int i = 0; i < fLength; i++)
			{
				double u1 = 1.0 - FRandom.NextDouble(), u2 = FRandom.NextDouble();
				PutRe(i, AMean + AStdDev * System.Math.Sqrt(-2.0 * System.Math.Log(u1)) * System.Math.Cos(2 * System.Math.PI * u2));
			}
		}

		/// <summary>
		/// Diagonal k of Mtx (k &gt; 0 above, k &lt; 0 below the main diagonal).
		/// </summary>
		public void Diag(TMtx Mtx, int k)
		{
			int r0 = k < 0 ? -k : 0, c0 = k > 0 ? k : 0;
			int n = System.Math.Max(0, System.Math.Min(Mtx.Rows - r0, Mtx.Cols - c0));
			Size(n, Mtx.FComplex);
			for (int i = 0; i < n; i++)
			{
				TCplx c = Mtx.GetCplx((r0 + i) * Mtx.Cols + c0 + i);
				PutCplx(i, c.Re, c.Im);
			}
		}

		public void Diag(TMtx Mtx)
		{
			Diag(Mtx, 0);
		}

		public void GetCol(TMtx Mtx, int Col)
		{
			Size(Mtx.Rows, Mtx.FComplex);
			for (int i = 0; i < fLength; i++)
			{
				TCplx c = Mtx.GetCplx(i * Mtx.Cols + Col);
				PutCplx(i, c.Re, c.Im);
			}
		}

		public void GetRow(TMtx Mtx, int Row)
		{
			Size(Mtx.Cols, Mtx.FComplex);
			CopyElems(Mtx, Row * Mtx.Cols, 0, Mtx.Cols);
		}

		/// <summary>
		/// Copies Len elements of row Row of Mtx, starting at column Col, to this vector
		/// starting at Index.
		/// </summary>
		public void GetRow(TMtx Mtx, int Row, int Col, int Index, int Len)
		{
			CopyElems(Mtx, Row * Mtx.Cols + Col, Index, Len);
		}

		/// <summary>
		/// this = Mtx * Vec (matrix times column vector).
		/// </summary>
		public void TensorProd(TMtx Mtx, TVec Vec)
		{
			TensorProd(Mtx, Vec, TMtxType.mtGeneral, TMtxOperation.opNone);
		}

		/// <summary>
		/// this = op(Mtx) * Vec.
		/// </summary>
		public void TensorProd(TMtx Mtx, TVec Vec, TMtxType MtxType, TMtxOperation Operation)
		{
			bool tr = Operation != TMtxOperation.opNone;
			int n = tr ? Mtx.Cols : Mtx.Rows, m = tr ? Mtx.Rows : Mtx.Cols;
			if (Vec.fLength != m) throw new EMtxVecException("TensorProd: dimensions do not match.");
			bool cplx = Mtx.FComplex || Vec.FComplex;
			System.Numerics.Complex[] r = new System.Numerics.Complex[n];
			for (int i = 0; i < n; i++)
				for (int j = 0; j < m; j++)
				{
					System.Numerics.Complex a = tr ? Mtx.C(j * Mtx.Cols + i) : Mtx.C(i * Mtx.Cols + j);
					if (Operation == TMtxOperation.opHerm) a = System.Numerics.Complex.Conjugate(a);
					r[i] += a * Vec.C(j);
				}
			Size(n, cplx);
			for (int i = 0; i < n; i++) PutC(i, r[i]);
		}

		/// <summary>
		/// Convolution of Vec with Filter: this[i] = sum over j of Vec[i-j]*Filter[j], Length
		/// Vec.Length + Filter.Length - 1.
		/// </summary>
		public void Convolve(TVec Vec, TVec Filter)
		{
			double[] r = new double[Vec.fLength + Filter.fLength - 1];
			for (int i = 0; i < Vec.fLength; i++)
				for (int j = 0; j < Filter.fLength; j++) r[i + j] += Vec.GetRe(i) * Filter.GetRe(j);
			Size(r.Length, false);
			for (int i = 0; i < r.Length; i++) PutRe(i, r[i]);
		}

		/// <summary>
		/// Biased autocorrelation of Vec for lags 0..Lags-1: sum of Vec[i]*Vec[i+k] divided by
		/// Vec.Length.
		/// </summary>
		public void AutoCorrBiased(TVec Vec, int Lags)
		{
			int n = Vec.fLength;
			double[] r = new double[Lags];
			for (int k = 0; k < Lags; k++)
				for (int i = 0; i + k < n; i++) r[k] += Vec.GetRe(i) * Vec.GetRe(i + k);
			Size(Lags, false);
			for (int k = 0; k < Lags; k++) PutRe(k, r[k] / n);
		}

		/// <summary>
		/// Cross-correlation for lags k = 0..HiLag+LoLag: this[k] = sum over i of
		/// Vec1[i]*Vec2[i+k-LoLag].
		/// </summary>
		public void CrossCorr(TVec Vec1, TVec Vec2, int HiLag, int LoLag)
		{
			double[] r = new double[HiLag + LoLag + 1];
			for (int k = 0; k < r.Length; k++)
				for (int i = 0; i < Vec1.fLength; i++)
				{
					int j = i + k - LoLag;
					if (j >= 0 && j < Vec2.fLength) r[k] += Vec1.GetRe(i) * Vec2.GetRe(j);
				}
			Size(r.Length, false);
			for (int k = 0; k < r.Length; k++) PutRe(k, r[k]);
		}

		/// <summary>
		/// Inverse of Difference, Init.Length times: with Init[j] as the value before the first
		/// element, for j from the last to the first, each element becomes the running sum.
		/// Length does not change.
		/// </summary>
		public void Integrate(TVec Init)
		{
			for (int j = Init.fLength - 1; j >= 0; j--)
			{
				double s = Init.GetRe(j);
				for (int i = 0; i < fLength; i++)
				{
					s += GetRe(i);
					PutRe(i, s);
				}
			}
		}

		public void Integrate(TVec Vec, TVec Init)
		{
			Copy(Vec);
			Integrate(Init);
		}
	}
}
