/*
 * Arithmetic, math functions and reductions run over the window that FOffset and fLength mark in
 * the TMtxVecBase storage, reading and writing elements through GetRe, GetIm, PutRe and PutCplx.
 * Most public methods only pass a real and a complex lambda to Apply, ApplyFrom or Apply2, and
 * return this so calls can be chained, as in v.Add(1).Mul(2). Which lambda runs depends on the
 * FComplex flag of the object being written. Forms that take a source first size this object like
 * it through SizeAs. Reductions read real parts, and TDenseMtxVec adds random filling and copying
 * from a TVecInt.
 */
using System;
using System.Text;
using NComplex = System.Numerics.Complex;

namespace JalraVik
{
	/// <summary>
	/// Element-wise arithmetic, functions and reductions shared by vectors and matrices. All of
	/// them act on the current window (see SetSubRange). Offset forms take (Vec, VecIndex,
	/// Index, Len): Len elements from Vec starting at VecIndex combine with this object's
	/// elements starting at Index.
	/// </summary>
	public partial class TMtxVec
	{
		/// <summary>
		/// Read and written only through IsInteger; nothing in this file checks it before doing
		/// arithmetic.
		/// </summary>
		private bool FIsInteger;

		public TMtxVec()
		{
		}

		/// <summary>
		/// True when the elements are complex. Changing it keeps Length; the real parts stay.
		/// </summary>
		public bool Complex
		{
			get { return FComplex; }
			// The real parts are saved before Alloc because the double count changes (3 elements:
			// 3 doubles real, 6 complex), and Alloc then gives new zeroed storage. Going real to
			// complex, each element becomes (re, 0). On a sub range Alloc throws, since the kind
			// differs.
			set
			{
				// Leaving early keeps the storage when the kind is already the requested one.
				if (value == FComplex) return;
				double[] re = new double[fLength];
				for (int i = 0; i < fLength; i++) re[i] = GetRe(i);
				Alloc(fLength, value);
				for (int i = 0; i < fLength; i++) PutCplx(i, re[i], 0);
			}
		}

		/// <summary>
		/// Marks the object as holding integers in IValues.
		/// </summary>
		public bool IsInteger
		{
			get { return FIsInteger; }
			set { FIsInteger = value; }
		}

		public TSample1DAccess Values
		{
			get { return new TSample1DAccess(this); }
		}

		public TSample1DAccess Values1D
		{
			get { return new TSample1DAccess(this); }
		}

		public TCplx1DAccess CValues
		{
			get { return new TCplx1DAccess(this); }
		}

		/// <summary>
		/// The elements as text, one per item: "[1, 2]" or "[1+2i, 3-4i]".
		/// </summary>
		public string ComplexValues
		{
			// Invariant culture, so the decimal separator is always '.'. The imaginary format
			// always writes a sign, so (1, -4) gives "1-4i" and (1, 2) gives "1+2i". An empty
			// window gives "[]".
			get
			{
				StringBuilder sb = new StringBuilder("[");
				for (int i = 0; i < fLength; i++)
				{
					if (i > 0) sb.Append(", ");
					sb.Append(GetRe(i).ToString("G6", System.Globalization.CultureInfo.InvariantCulture));
					if (FComplex)
						sb.Append(GetIm(i).ToString("+0.#####;-0.#####", System.Globalization.CultureInfo.InvariantCulture)).Append('i');
				}
				return sb.Append(']').ToString();
			}
		}

		public double get_DefaultArray(int Indx)
		{
			return Values[Indx];
		}

		public void set_DefaultArray(int Indx, double Value)
		{
			Values[Indx] = Value;
		}

		/// <summary>
		/// Sizes this object like Src: same length and complexity (and for matrices the same
		/// rows and columns).
		/// </summary>
		public void Size(TMtxVecBase Src)
		{
			SizeAs(Src, Src.FComplex);
		}

		/// <summary>
		/// Alloc keeps the values only when the double count is unchanged; any other size gives
		/// zeroed storage. A sub-ranged target must already match Src.
		/// </summary>
		internal virtual void SizeAs(TMtxVecBase Src, bool AComplex)
		{
			Alloc(Src.fLength, AComplex);
		}

		/// <summary>
		/// Limits all following operations to Len elements starting at Index of the full
		/// storage, until SetFullRange (or SetSubRange without arguments).
		/// </summary>
		public virtual void SetSubRange(int Index, int Len)
		{
			// Resetting first means Index counts from the start of the full storage, not the
			// current window, and the bounds are checked against the full length. With 10
			// elements, SetSubRange(2,5) then SetSubRange(6,4) gives offset 6. If the check
			// throws, the window stays full.
			SetFullRange();
			if (Index < 0 || Len < 0 || Index + Len > fLength) throw new EMtxVecException("SetSubRange: range out of bounds.");
			FOffset = Index;
			fLength = Len;
			FSubRanged = true;
		}

		public void SetSubRange()
		{
			SetFullRange();
		}

		/// <summary>
		/// Limits the window to elements BeginIndex..EndIndex, both included.
		/// </summary>
		public void SetSubIndex(int BeginIndex, int EndIndex)
		{
			// Both ends are included, so SetSubIndex(2,4) becomes SetSubRange(2,3).
			SetSubRange(BeginIndex, EndIndex - BeginIndex + 1);
		}

		public virtual void SetFullRange()
		{
			// Alloc and ResizeStorage keep FFullLength equal to the allocated length, so restoring
			// it here is correct.
			if (!FSubRanged) return;
			FOffset = 0;
			fLength = FFullLength;
			FSubRanged = false;
		}

		public void Assign(TMtxVec Src)
		{
			Copy(Src);
		}

		public void Copy(TMtxVec Src)
		{
			if (Src == this) return;
			// A sub-ranged target accepts the copy only if Src has the same length and kind;
			// otherwise Alloc throws.
			SizeAs(Src, Src.FComplex);
			CopyElems(Src, 0, 0, fLength);
		}

		/// <summary>
		/// Same kind: one block copy of raw doubles, with offsets scaled by 2 for complex. For
		/// complex data with FOffset 1, Index 2 and Len 3, copying starts at double 6 and moves 6
		/// doubles. Mixed kinds go element by element: a real target keeps only Re, and a complex
		/// target from real data gets Im 0.
		/// </summary>
		internal void CopyElems(TMtxVecBase Src, int SrcIndex, int Index, int Len)
		{
			int w = FComplex ? 2 : 1;
			if (Src.FComplex == FComplex)
				Array.Copy(Src.FValues, (Src.FOffset + SrcIndex) * w, FValues, (FOffset + Index) * w, Len * w);
			else
				for (int i = 0; i < Len; i++) PutCplx(Index + i, Src.GetRe(SrcIndex + i), Src.GetIm(SrcIndex + i));
		}

		#region element-wise engine

		/// <summary>
		/// A real object yields an imaginary part of 0 here.
		/// </summary>
		internal NComplex C(int i)
		{
			return new NComplex(GetRe(i), GetIm(i));
		}

		internal void PutC(int i, NComplex Value)
		{
			PutCplx(i, Value.Real, Value.Imaginary);
		}

		/// <summary>
		/// A negative Len means to the end of the window: fLength 8, Index 3, Len -1 covers 5
		/// elements. Real elements are updated directly in FValues at FOffset+i.
		/// </summary>
		internal void Apply(int Index, int Len, Func<double, double> F, Func<NComplex, NComplex> CF)
		{
			if (Len < 0) Len = fLength - Index;
			for (int i = Index; i < Index + Len; i++)
				if (FComplex) PutC(i, CF(C(i)));
				else FValues[FOffset + i] = F(FValues[FOffset + i]);
		}

		internal void Apply(Func<double, double> F, Func<NComplex, NComplex> CF)
		{
			Apply(0, fLength, F, CF);
		}

		/// <summary>
		/// Src == this works in place. Otherwise this object takes Src's length and kind, so the
		/// branch taken matches Src.
		/// </summary>
		internal void ApplyFrom(TMtxVec Src, Func<double, double> F, Func<NComplex, NComplex> CF)
		{
			if (Src != this) SizeAs(Src, Src.FComplex);
			for (int i = 0; i < fLength; i++)
				if (FComplex) PutC(i, CF(Src.C(i)));
				else PutRe(i, F(Src.GetRe(i)));
		}

		/// <summary>
		/// There is no length or bounds check here. A complex target reads A and B as complex (real
		/// operands give Im 0). A real target uses only real parts, so the imaginary parts of
		/// complex operands are dropped.
		/// </summary>
		internal void Apply2(TMtxVec A, int AIndex, TMtxVec B, int BIndex, int Index, int Len, Func<double, double, double> F, Func<NComplex, NComplex, NComplex> CF)
		{
			for (int i = 0; i < Len; i++)
				if (FComplex) PutC(Index + i, CF(A.C(AIndex + i), B.C(BIndex + i)));
				else PutRe(Index + i, F(A.GetRe(AIndex + i), B.GetRe(BIndex + i)));
		}

		/// <summary>
		/// The result becomes complex if either operand is. When this is one of the operands it
		/// keeps its own kind, so real this = this + complex B keeps only B's real parts.
		/// </summary>
		internal void Apply2(TMtxVec A, TMtxVec B, Func<double, double, double> F, Func<NComplex, NComplex, NComplex> CF)
		{
			if (A.fLength != B.fLength) throw new EMtxVecException("Vector lengths do not match.");
			if (A != this && B != this) SizeAs(A, A.FComplex || B.FComplex);
			Apply2(A, 0, B, 0, 0, fLength, F, CF);
		}

		internal void Apply2(TMtxVec Vec, Func<double, double, double> F, Func<NComplex, NComplex, NComplex> CF)
		{
			if (Vec.fLength != fLength) throw new EMtxVecException("Vector lengths do not match.");
			Apply2(this, 0, Vec, 0, 0, fLength, F, CF);
		}

		#endregion

		#region arithmetic

		public TMtxVec Add(double Value) { Apply(x => x + Value, x => x + Value); return this; }
		public TMtxVec Add(TMtxVec Vec) { Apply2(Vec, (a, b) => a + b, (a, b) => a + b); return this; }
		public TMtxVec Add(TMtxVec A, TMtxVec B) { Apply2(A, B, (a, b) => a + b, (a, b) => a + b); return this; }
		public TMtxVec Add(TMtxVec Vec, double Value) { ApplyFrom(Vec, x => x + Value, x => x + Value); return this; }
		/// <summary>
		/// Offset form: this[Index+i] = this[Index+i] + Vec[VecIndex+i] for i below Len; Vec's
		/// length is not checked.
		/// </summary>
		public TMtxVec Add(TMtxVec Vec, int VecIndex, int Index, int Len) { Apply2(this, Index, Vec, VecIndex, Index, Len, (a, b) => a + b, (a, b) => a + b); return this; }
		public TMtxVec Add(TMtxVec A, TMtxVec B, int AIndex, int BIndex, int Index, int Len) { Apply2(A, AIndex, B, BIndex, Index, Len, (a, b) => a + b, (a, b) => a + b); return this; }

		public TMtxVec Sub(double Value) { Apply(x => x - Value, x => x - Value); return this; }
		public TMtxVec Sub(TMtxVec Vec) { Apply2(Vec, (a, b) => a - b, (a, b) => a - b); return this; }
		public TMtxVec Sub(TMtxVec A, TMtxVec B) { Apply2(A, B, (a, b) => a - b, (a, b) => a - b); return this; }
		public TMtxVec Sub(TMtxVec Vec, int VecIndex, int Index, int Len) { Apply2(this, Index, Vec, VecIndex, Index, Len, (a, b) => a - b, (a, b) => a - b); return this; }
		public TMtxVec Sub(TMtxVec A, TMtxVec B, int AIndex, int BIndex, int Index, int Len) { Apply2(A, AIndex, B, BIndex, Index, Len, (a, b) => a - b, (a, b) => a - b); return this; }

		/// <summary>
		/// this = Value - this.
		/// </summary>
		public TMtxVec SubFrom(double Value) { Apply(x => Value - x, x => Value - x); return this; }

		public TMtxVec Mul(double Value) { Apply(x => x * Value, x => x * Value); return this; }
		/// <summary>
		/// On a real object only Value.Re is used. Set Complex first for a true complex product.
		/// </summary>
		public TMtxVec Mul(TCplx Value) { NComplex c = new NComplex(Value.Re, Value.Im); Apply(x => x * Value.Re, x => x * c); return this; }
		/// <summary>
		/// As with Apply, Len -1 runs from Index to the end of the window.
		/// </summary>
		public TMtxVec Mul(double Value, int Index, int Len) { Apply(Index, Len, x => x * Value, x => x * Value); return this; }
		public TMtxVec Mul(TMtxVec Vec) { Apply2(Vec, (a, b) => a * b, (a, b) => a * b); return this; }
		public TMtxVec Mul(TMtxVec A, TMtxVec B) { Apply2(A, B, (a, b) => a * b, (a, b) => a * b); return this; }
		public TMtxVec Mul(TMtxVec Vec, int VecIndex, int Index, int Len) { Apply2(this, Index, Vec, VecIndex, Index, Len, (a, b) => a * b, (a, b) => a * b); return this; }

		public TMtxVec Scale(double Factor) { Mul(Factor); return this; }

		/// <summary>
		/// Real division follows IEEE doubles: 1/0 gives infinity and 0/0 gives NaN, with no
		/// exception.
		/// </summary>
		public TMtxVec Divide(TMtxVec Vec) { Apply2(Vec, (a, b) => a / b, (a, b) => a / b); return this; }
		public TMtxVec Divide(TMtxVec Num, TMtxVec Den) { Apply2(Num, Den, (a, b) => a / b, (a, b) => a / b); return this; }

		/// <summary>
		/// this = this + Factor*Vec.
		/// </summary>
		public TMtxVec AddScaled(TMtxVec Vec, double Factor) { Apply2(Vec, (a, b) => a + Factor * b, (a, b) => a + Factor * b); return this; }
		public TMtxVec AddScaled(TMtxVec Vec, double Factor, int VecIndex, int Index, int Len) { Apply2(this, Index, Vec, VecIndex, Index, Len, (a, b) => a + Factor * b, (a, b) => a + Factor * b); return this; }

		/// <summary>
		/// this = (Vec - Offset) / Factor.
		/// </summary>
		public TMtxVec Normalize(TMtxVec Vec, double Offset, double Factor) { ApplyFrom(Vec, x => (x - Offset) / Factor, x => (x - Offset) / Factor); return this; }

		/// <summary>
		/// this = Vec - Offset.
		/// </summary>
		public TMtxVec Normalize(TMtxVec Vec, double Offset) { ApplyFrom(Vec, x => x - Offset, x => x - Offset); return this; }

		/// <summary>
		/// On a complex object each element becomes (Value, 0), since the double converts to a
		/// complex with zero imaginary part.
		/// </summary>
		public TMtxVec SetVal(double Value) { Apply(x => Value, x => Value); return this; }
		public TMtxVec SetVal(double Value, int Index, int Len) { Apply(Index, Len, x => Value, x => Value); return this; }
		public TMtxVec SetZero() { SetVal(0); return this; }
		public TMtxVec SetZero(int Index, int Len) { SetVal(0, Index, Len); return this; }

		#endregion

		#region functions

		public TMtxVec Sqr() { Apply(x => x * x, x => x * x); return this; }
		public TMtxVec Sqr(TMtxVec Src) { ApplyFrom(Src, x => x * x, x => x * x); return this; }
		/// <summary>
		/// On real data a negative element gives NaN, not a complex root; the same holds for Ln,
		/// where 0 gives negative infinity. Make the object complex first to get complex results.
		/// </summary>
		public TMtxVec Sqrt() { Apply(System.Math.Sqrt, NComplex.Sqrt); return this; }
		public TMtxVec Sqrt(TMtxVec Src) { ApplyFrom(Src, System.Math.Sqrt, NComplex.Sqrt); return this; }
		public TMtxVec Ln() { Apply(System.Math.Log, NComplex.Log); return this; }
		public TMtxVec Ln(TMtxVec Src) { ApplyFrom(Src, System.Math.Log, NComplex.Log); return this; }
		public TMtxVec Exp() { Apply(System.Math.Exp, NComplex.Exp); return this; }
		public TMtxVec Exp(TMtxVec Src) { ApplyFrom(Src, System.Math.Exp, NComplex.Exp); return this; }
		public TMtxVec Inv() { Apply(x => 1.0 / x, x => 1.0 / x); return this; }
		public TMtxVec Inv(TMtxVec Src) { ApplyFrom(Src, x => 1.0 / x, x => 1.0 / x); return this; }
		public TMtxVec Power(double Exponent) { Apply(x => System.Math.Pow(x, Exponent), x => NComplex.Pow(x, Exponent)); return this; }
		/// <summary>
		/// Uses the same Pow path as Power, with the integer widened to double.
		/// </summary>
		public TMtxVec IntPower(int Exponent) { Power(Exponent); return this; }
		public TMtxVec IntPower(TMtxVec Src, int Exponent) { ApplyFrom(Src, x => System.Math.Pow(x, Exponent), x => NComplex.Pow(x, Exponent)); return this; }
		/// <summary>
		/// Math.Round without a mode rounds halves to even: 2.5 becomes 2 and 3.5 becomes 4.
		/// </summary>
		public TMtxVec Round() { Apply(x => System.Math.Round(x), x => new NComplex(System.Math.Round(x.Real), System.Math.Round(x.Imaginary))); return this; }
		public TMtxVec Ceil() { Apply(System.Math.Ceiling, x => new NComplex(System.Math.Ceiling(x.Real), System.Math.Ceiling(x.Imaginary))); return this; }
		public TMtxVec Trunc() { Apply(System.Math.Truncate, x => new NComplex(System.Math.Truncate(x.Real), System.Math.Truncate(x.Imaginary))); return this; }
		/// <summary>
		/// A real Src is simply copied, since conjugation has no effect there.
		/// </summary>
		public TMtxVec Conj(TMtxVec Src) { ApplyFrom(Src, x => x, NComplex.Conjugate); return this; }

		/// <summary>
		/// Changes the sign of each element: x becomes -x.
		/// </summary>
		public TMtxVec Sign() { Apply(x => -x, x => -x); return this; }
		public TMtxVec Sign(TMtxVec Src) { ApplyFrom(Src, x => -x, x => -x); return this; }
		/// <summary>
		/// The first operand is ignored: this[Index+i] = -Src[SrcIndex+i].
		/// </summary>
		public TMtxVec Sign(TMtxVec Src, int SrcIndex, int Index, int Len) { Apply2(this, Index, Src, SrcIndex, Index, Len, (a, b) => -b, (a, b) => -b); return this; }

		/// <summary>
		/// Absolute values; a complex object becomes real, holding the magnitudes.
		/// </summary>
		public void Abs()
		{
			Abs(this);
		}

		/// <summary>
		/// Magnitudes are gathered before SizeAs because Src may be this, and switching to real
		/// reallocates and zeroes the storage. Element (3,4) becomes 5. On a complex sub range
		/// Alloc throws.
		/// </summary>
		public void Abs(TMtxVec Src)
		{
			double[] m = new double[Src.fLength];
			for (int i = 0; i < m.Length; i++) m[i] = Src.FComplex ? Src.C(i).Magnitude : System.Math.Abs(Src.GetRe(i));
			SizeAs(Src, false);
			for (int i = 0; i < m.Length; i++) PutRe(i, m[i]);
		}

		/// <summary>
		/// Real parts of Src.
		/// </summary>
		public void RealPart(TMtxVec Src)
		{
			// Buffered for the same reason as Abs: Src may be this object.
			double[] m = new double[Src.fLength];
			for (int i = 0; i < m.Length; i++) m[i] = Src.GetRe(i);
			SizeAs(Src, false);
			for (int i = 0; i < m.Length; i++) PutRe(i, m[i]);
		}

		#endregion

		#region reductions

		/// <summary>
		/// Only real parts are summed; Sum(out TCplx) also sums the imaginary parts. An empty
		/// window gives 0.
		/// </summary>
		public double Sum()
		{
			double Result = 0;
			for (int i = 0; i < fLength; i++) Result += GetRe(i);
			return Result;
		}

		public void Sum(out TCplx Result)
		{
			Result = new TCplx(0, 0);
			for (int i = 0; i < fLength; i++)
			{
				Result.Re += GetRe(i);
				Result.Im += GetIm(i);
			}
		}

		/// <summary>
		/// An empty window gives 0/0, which is NaN.
		/// </summary>
		public double Mean()
		{
			return Sum() / fLength;
		}

		/// <summary>
		/// Index is relative to the window. Len 0 gives NaN.
		/// </summary>
		public double Mean(int Index, int Len)
		{
			double s = 0;
			for (int i = Index; i < Index + Len; i++) s += GetRe(i);
			return s / Len;
		}

		/// <summary>
		/// Sample standard deviation (divides by Length - 1).
		/// </summary>
		public double StdDev()
		{
			return StdDev(Mean());
		}

		/// <summary>
		/// With [1,2,3] and mean 2, s = 2, divided by 2 is 1, so the result is 1. A single element
		/// gives 0/0, which is NaN.
		/// </summary>
		public double StdDev(double AMean)
		{
			double s = 0;
			for (int i = 0; i < fLength; i++) s += (GetRe(i) - AMean) * (GetRe(i) - AMean);
			return System.Math.Sqrt(s / (fLength - 1));
		}

		/// <summary>
		/// An empty window returns positive infinity. NaN elements never pass the comparison, so
		/// they are skipped.
		/// </summary>
		public double Min()
		{
			double Result = double.PositiveInfinity;
			for (int i = 0; i < fLength; i++) if (GetRe(i) < Result) Result = GetRe(i);
			return Result;
		}

		public double Max()
		{
			double Result = double.NegativeInfinity;
			for (int i = 0; i < fLength; i++) if (GetRe(i) > Result) Result = GetRe(i);
			return Result;
		}

		/// <summary>
		/// Largest element and the index of its first occurrence.
		/// </summary>
		public void Max(out double AMax, out int AIndex)
		{
			// Strict > keeps the first of equal maxima. An empty or all-NaN window leaves AIndex
			// at -1.
			AMax = double.NegativeInfinity;
			AIndex = -1;
			for (int i = 0; i < fLength; i++)
				if (GetRe(i) > AMax) { AMax = GetRe(i); AIndex = i; }
		}

		/// <summary>
		/// Complex element with the largest magnitude.
		/// </summary>
		public TCplx Maxc()
		{
			// Ties keep the lowest index, because only a strictly larger magnitude moves k.
			int k = 0;
			for (int i = 1; i < fLength; i++) if (C(i).Magnitude > C(k).Magnitude) k = i;
			return GetCplx(k);
		}

		/// <summary>
		/// Complex element with the smallest magnitude.
		/// </summary>
		public TCplx Minc()
		{
			int k = 0;
			for (int i = 1; i < fLength; i++) if (C(i).Magnitude < C(k).Magnitude) k = i;
			return GetCplx(k);
		}

		public double SumOfSquares()
		{
			return SumOfSquares(0, fLength);
		}

		/// <summary>
		/// Adds |z|², so a real x adds x² and (3,4) adds 25.
		/// </summary>
		public double SumOfSquares(int Index, int Len)
		{
			double Result = 0;
			for (int i = Index; i < Index + Len; i++) Result += GetRe(i) * GetRe(i) + GetIm(i) * GetIm(i);
			return Result;
		}

		public double NormL2()
		{
			return System.Math.Sqrt(SumOfSquares());
		}

		/// <summary>
		/// For [3,4]: 25/2 = 12.5, so the result is about 3.5355.
		/// </summary>
		public double RMS()
		{
			return System.Math.Sqrt(SumOfSquares() / fLength);
		}

		/// <summary>
		/// An empty window gives 1.
		/// </summary>
		public void Product(out double Result)
		{
			Result = 1;
			for (int i = 0; i < fLength; i++) Result *= GetRe(i);
		}

		/// <summary>
		/// A sorted copy is used, so the object keeps its order. For [5,1,3,2], sorted [1,2,3,5], h
		/// = 2 and the length is even, so the result is 0.5*(2+3) = 2.5.
		/// </summary>
		public double Median()
		{
			double[] s = new double[fLength];
			for (int i = 0; i < fLength; i++) s[i] = GetRe(i);
			Array.Sort(s);
			int h = fLength / 2;
			return (fLength % 2 == 1) ? s[h] : 0.5 * (s[h - 1] + s[h]);
		}

		/// <summary>
		/// Sum of this[i]*Vec[i] (no conjugation).
		/// </summary>
		public double DotProd(TMtxVec Vec)
		{
			// Only real parts take part; imaginary parts are ignored.
			if (Vec.fLength != fLength) throw new EMtxVecException("DotProd: vector lengths do not match.");
			return DotProd(Vec, 0, 0, fLength);
		}

		public double DotProd(TMtxVec Vec, int VecIndex, int Index, int Len)
		{
			double Result = 0;
			for (int i = 0; i < Len; i++) Result += GetRe(Index + i) * Vec.GetRe(VecIndex + i);
			return Result;
		}

		#endregion
	}

	public partial class TDenseMtxVec
	{
		/// <summary>
		/// One generator is shared by all instances, so each fill continues the sequence left by
		/// the previous one.
		/// </summary>
		internal static readonly Random FRandom = new Random();

		public TDenseMtxVec()
		{
		}

		/// <summary>
		/// Uniformly distributed random values in [0, 1).
		/// </summary>
		public void RandUniform()
		{
			// On a complex object only real parts are set, and imaginary parts keep their values.
			for (int i = 0; i < fLength; i++) PutRe(i, FRandom.NextDouble());
		}

		/// <summary>
		/// Copies the integers of Src into this object as real values.
		/// </summary>
		public void Copy(TVecInt Src)
		{
			// The integer elements are read from Src's window (starting at Src.FOffset) and stored
			// as exact doubles.
			SizeAs(Src, false);
			for (int i = 0; i < fLength; i++) PutRe(i, Src.FIValues[Src.FOffset + i]);
		}
	}
}
