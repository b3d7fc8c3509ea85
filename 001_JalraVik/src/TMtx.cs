using System;
using System.Runtime.Serialization;
using NComplex = System.Numerics.Complex;

namespace JalraVik
{
	/// <summary>
	/// Matrix storage is row-major: element (i, j) is element i*Cols + j of the window.
	/// </summary>
	public partial class TMtx
	{
		private int FRows;
		private int FCols;
		private int FFullRows, FFullCols;

		public TMtx()
		{
		}

		protected TMtx(SerializationInfo Info, StreamingContext Context)
		{
			Size(Info.GetInt32("Rows"), Info.GetInt32("Cols"), Info.GetBoolean("Complex"));
			FValues = (double[])Info.GetValue("Values", typeof(double[]));
		}

		public virtual void GetObjectData(SerializationInfo Info, StreamingContext Context)
		{
			double[] v = null;
			JalraVik.Units.MtxVec.Enlist(this, ref v);
			Info.AddValue("Rows", FRows);
			Info.AddValue("Cols", FCols);
			Info.AddValue("Complex", FComplex);
			Info.AddValue("Values", v);
		}

		/// <summary>
		/// Number of rows. Setting it resizes the matrix (values are not kept).
		/// </summary>
		public int Rows
		{
			get { return FRows; }
			set { Size(value, FCols, FComplex); }
		}

		public int Cols
		{
			get { return FCols; }
			set { Size(FRows, value, FComplex); }
		}

		public new TSample2DAccess Values
		{
			get { return new TSample2DAccess(this); }
		}

		public double this[int Row, int Col]
		{
			get { return Values[Row, Col]; }
			set { Values[Row, Col] = value; }
		}

		public double get_DefArray(int Row, int Col)
		{
			return Values[Row, Col];
		}

		public void set_DefArray(int Row, int Col, double Value)
		{
			Values[Row, Col] = Value;
		}

		internal int CheckedElem(int Row, int Col)
		{
			if (Row < 0 || Row >= FRows || Col < 0 || Col >= FCols) throw new IndexOutOfRangeException("Matrix index (" + Row + ", " + Col + ") out of range.");
			return Row * FCols + Col;
		}

		internal int ElemIndex(int Row, int Col)
		{
			int k = FOffset + CheckedElem(Row, Col);
			return FComplex ? 2 * k : k;
		}

		internal NComplex C(int Row, int Col)
		{
			return C(Row * FCols + Col);
		}

		public void Size(int ARows, int ACols)
		{
			Size(ARows, ACols, FComplex);
		}

		public void Size(int ARows, int ACols, bool AComplex)
		{
			Alloc(ARows * ACols, AComplex);
			FRows = ARows;
			FCols = ACols;
		}

		/// <summary>
		/// As Size(ARows, ACols, AComplex); the matrix is zero afterwards when ZeroIt is true.
		/// </summary>
		public void Size(int ARows, int ACols, bool AComplex, bool ZeroIt)
		{
			Size(ARows, ACols, AComplex);
			if (ZeroIt) SetZero();
		}

		internal override void SizeAs(TMtxVecBase Src, bool AComplex)
		{
			TMtx m = Src as TMtx;
			if (m != null) Size(m.FRows, m.FCols, AComplex);
			else Size(Src.fLength, 1, AComplex);
		}

		internal override void ResizeStorage(int ALength)
		{
			base.ResizeStorage(ALength);
			FRows = ALength;
			FCols = 1;
		}

		/// <summary>
		/// Changes the size and keeps each element (i, j) that still fits; new ones are zero.
		/// </summary>
		public void Resize(int ARows, int ACols)
		{
			TMtx t = new TMtx();
			t.Size(ARows, ACols, FComplex);
			for (int i = 0; i < System.Math.Min(ARows, FRows); i++)
				for (int j = 0; j < System.Math.Min(ACols, FCols); j++) t.PutC(i * ACols + j, C(i, j));
			Copy(t);
		}

		/// <summary>
		/// A sub range of a matrix is a row vector of Len elements of the row-major storage.
		/// </summary>
		public override void SetSubRange(int Index, int Len)
		{
			SetFullRange();
			FFullRows = FRows;
			FFullCols = FCols;
			base.SetSubRange(Index, Len);
			FRows = 1;
			FCols = Len;
		}

		public override void SetFullRange()
		{
			if (!FSubRanged) return;
			base.SetFullRange();
			FRows = FFullRows;
			FCols = FFullCols;
		}

		public void SetIt(int ARows, int ACols, bool AComplex, params double[] AValues)
		{
			Size(ARows, ACols, AComplex);
			Array.Copy(AValues, FValues, System.Math.Min(AValues.Length, FValues.Length));
		}

		/// <summary>
		/// Copies the RowCount x ColCount block of Src at (SrcRow, SrcCol) to (DstRow, DstCol)
		/// of this matrix, which is not resized. With Transpose the block is written transposed.
		/// </summary>
		public void Copy(TMtx Src, int SrcRow, int SrcCol, int DstRow, int DstCol, int RowCount, int ColCount, bool Transpose)
		{
			NComplex[,] b = new NComplex[RowCount, ColCount];
			for (int i = 0; i < RowCount; i++)
				for (int j = 0; j < ColCount; j++) b[i, j] = Src.C(SrcRow + i, SrcCol + j);
			for (int i = 0; i < RowCount; i++)
				for (int j = 0; j < ColCount; j++)
					if (Transpose) PutC((DstRow + j) * FCols + DstCol + i, b[i, j]);
					else PutC((DstRow + i) * FCols + DstCol + j, b[i, j]);
		}

		public void Copy(TMtx Src, int SrcRow, int SrcCol, int DstRow, int DstCol, int RowCount, int ColCount)
		{
			Copy(Src, SrcRow, SrcCol, DstRow, DstCol, RowCount, ColCount, false);
		}

		/// <summary>
		/// Identity-like matrix: ones on the main diagonal, zeros elsewhere.
		/// </summary>
		public void Eye(int ARows, int ACols, bool AComplex)
		{
			Size(ARows, ACols, AComplex);
			SetZero();
			for (int i = 0; i < System.Math.Min(ARows, ACols); i++) PutCplx(i * ACols + i, 1, 0);
		}

		public void Eye(int ARows, int ACols)
		{
			Eye(ARows, ACols, false);
		}

		/// <summary>
		/// Writes Vec on diagonal k (k &gt; 0 above, k &lt; 0 below the main one) of a square
		/// matrix of size Vec.Length + |k|. A matrix of another size is first sized to it and
		/// zeroed; one of that size keeps its other elements.
		/// </summary>
		public void Diag(TVec Vec, int k)
		{
			int n = Vec.fLength + System.Math.Abs(k);
			if (FRows != n || FCols != n || FComplex != Vec.FComplex)
			{
				Size(n, n, Vec.FComplex);
				SetZero();
			}
			for (int i = 0; i < Vec.fLength; i++)
				PutC((k < 0 ? i - k : i) * n + (k > 0 ? i + k : i), Vec.C(i));
		}

		/// <summary>
		/// Sum of the diagonal elements.
		/// </summary>
		public TCplx Trace()
		{
			NComplex s = 0;
			for (int i = 0; i < System.Math.Min(FRows, FCols); i++) s += C(i, i);
			return new TCplx(s.Real, s.Imaginary);
		}

		public void Transp()
		{
			Transp(this);
		}

		public void Transp(TMtx Src)
		{
			TMtx t = new TMtx();
			t.Size(Src.FCols, Src.FRows, Src.FComplex);
			for (int i = 0; i < Src.FRows; i++)
				for (int j = 0; j < Src.FCols; j++) t.PutC(j * Src.FRows + i, Src.C(i, j));
			Copy(t);
		}

		/// <summary>
		/// Element-wise product with Src.
		/// </summary>
		public void MulElem(TMtx Src)
		{
			Apply2(Src, (a, b) => a * b, (a, b) => a * b);
		}

		/// <summary>
		/// Matrix product this = A*B.
		/// </summary>
		public void Mul(TMtx A, TMtx B)
		{
			Mul(A, B, TMtxOperation.opNone, TMtxOperation.opNone);
		}

		/// <summary>
		/// Matrix product this = op(A)*op(B), op transposing (opTrans) or conjugate
		/// transposing (opHerm) its operand.
		/// </summary>
		public void Mul(TMtx A, TMtx B, TMtxOperation OpA, TMtxOperation OpB)
		{
			bool ta = OpA != TMtxOperation.opNone, tb = OpB != TMtxOperation.opNone;
			int n = ta ? A.FCols : A.FRows, k = ta ? A.FRows : A.FCols;
			int kb = tb ? B.FCols : B.FRows, m = tb ? B.FRows : B.FCols;
			if (k != kb) throw new EMtxVecException("Mul: matrix dimensions do not match.");
			bool cplx = A.FComplex || B.FComplex;
			NComplex[] r = new NComplex[n * m];
			for (int i = 0; i < n; i++)
				for (int p = 0; p < k; p++)
				{
					NComplex a = ta ? A.C(p, i) : A.C(i, p);
					if (OpA == TMtxOperation.opHerm) a = NComplex.Conjugate(a);
					if (a == NComplex.Zero) continue;
					for (int j = 0; j < m; j++)
					{
						NComplex b = tb ? B.C(j, p) : B.C(p, j);
						if (OpB == TMtxOperation.opHerm) b = NComplex.Conjugate(b);
						r[i * m + j] += a * b;
					}
				}
			Size(n, m, cplx);
			for (int i = 0; i < r.Length; i++) PutC(i, r[i]);
		}

		/// <summary>
		/// Matrix product; the matrix types only describe the operands (a triangular operand
		/// is read with zeros outside its TriangleForm triangle).
		/// </summary>
		public void Mul(TMtx A, TMtx B, TMtxType TypeA, TMtxType TypeB, TMtxOperation OpA, TMtxOperation OpB)
		{
			Mul(TypeA == TMtxType.mtTriangle ? A.Triangle() : A, TypeB == TMtxType.mtTriangle ? B.Triangle() : B, OpA, OpB);
		}

		/// <summary>
		/// Copy with zeros outside the TriangleForm triangle (ones on the diagonal when
		/// TriangleUnit).
		/// </summary>
		internal TMtx Triangle()
		{
			TMtx t = new TMtx();
			t.Copy(this);
			for (int i = 0; i < FRows; i++)
				for (int j = 0; j < FCols; j++)
					if (TriangleForm == TTriangleForm.tfLower ? j > i : j < i) t.PutCplx(i * FCols + j, 0, 0);
					else if (i == j && TriangleUnit) t.PutCplx(i * FCols + j, 1, 0);
			return t;
		}

		/// <summary>
		/// Outer product this = Vec1 * Vec2' (a Vec1.Length x Vec2.Length matrix).
		/// </summary>
		public void TensorProd(TVec Vec1, TVec Vec2)
		{
			Size(Vec1.fLength, Vec2.fLength, Vec1.FComplex || Vec2.FComplex);
			for (int i = 0; i < FRows; i++)
				for (int j = 0; j < FCols; j++) PutC(i * FCols + j, Vec1.C(i) * Vec2.C(j));
		}

		public void SetRow(TMtxVec Vec, int Row)
		{
			CopyElems(Vec, 0, Row * FCols, FCols);
		}

		public void SetCol(TMtxVec Vec, int Col)
		{
			for (int i = 0; i < FRows; i++) PutC(i * FCols + Col, Vec.C(i));
		}

		private void ColStats(TVec Dst, bool ByRow, Func<double[], double> F)
		{
			int n = ByRow ? FRows : FCols, m = ByRow ? FCols : FRows;
			Dst.Size(n, false);
			double[] a = new double[m];
			for (int i = 0; i < n; i++)
			{
				for (int j = 0; j < m; j++) a[j] = ByRow ? GetRe(i * FCols + j) : GetRe(j * FCols + i);
				Dst.PutRe(i, F(a));
			}
		}

		private static double SumOf(double[] a)
		{
			double s = 0;
			foreach (double x in a) s += x;
			return s;
		}

		private static double StdDevOf(double[] a)
		{
			double m = SumOf(a) / a.Length, s = 0;
			foreach (double x in a) s += (x - m) * (x - m);
			return System.Math.Sqrt(s / (a.Length - 1));
		}

		public void SumCols(TVec Dst) { ColStats(Dst, false, SumOf); }
		public void MeanCols(TVec Dst) { ColStats(Dst, false, a => SumOf(a) / a.Length); }
		public void MeanRows(TVec Dst) { ColStats(Dst, true, a => SumOf(a) / a.Length); }
		public void StdDevCols(TVec Dst) { ColStats(Dst, false, StdDevOf); }
		public void StdDevRows(TVec Dst) { ColStats(Dst, true, StdDevOf); }

		/// <summary>
		/// Column z scores of Src: each column minus its mean, divided by its standard deviation.
		/// </summary>
		public void ZScore(TMtx Src)
		{
			TVec m = new TVec(), s = new TVec();
			Src.MeanCols(m);
			Src.StdDevCols(s);
			Copy(Src);
			for (int i = 0; i < FRows; i++)
				for (int j = 0; j < FCols; j++) PutRe(i * FCols + j, (GetRe(i * FCols + j) - m.GetRe(j)) / s.GetRe(j));
		}

		/// <summary>
		/// this = [A B]: the columns of B right of the columns of A.
		/// </summary>
		public void ConcatHorz(TMtx A, TMtx B)
		{
			if (A.FRows != B.FRows) throw new EMtxVecException("ConcatHorz: row counts do not match.");
			TMtx t = new TMtx();
			t.Size(A.FRows, A.FCols + B.FCols, A.FComplex || B.FComplex);
			t.Copy(A, 0, 0, 0, 0, A.FRows, A.FCols);
			t.Copy(B, 0, 0, 0, A.FCols, B.FRows, B.FCols);
			Copy(t);
		}

		/// <summary>
		/// Writes the given matrices side by side into this matrix from (DestRow, DestCol) on;
		/// this matrix is not resized.
		/// </summary>
		public void ConcatHorz(int DestRow, int DestCol, params TMtx[] Src)
		{
			foreach (TMtx m in Src)
			{
				Copy(m, 0, 0, DestRow, DestCol, m.FRows, m.FCols);
				DestCol += m.FCols;
			}
		}

		/// <summary>
		/// this = [A; B]: the rows of B below the rows of A.
		/// </summary>
		public void ConcatVert(TMtx A, TMtx B)
		{
			if (A.FCols != B.FCols) throw new EMtxVecException("ConcatVert: column counts do not match.");
			TMtx t = new TMtx();
			t.Size(A.FRows + B.FRows, A.FCols, A.FComplex || B.FComplex);
			t.Copy(A, 0, 0, 0, 0, A.FRows, A.FCols);
			t.Copy(B, 0, 0, A.FRows, 0, B.FRows, B.FCols);
			Copy(t);
		}
	}
}
