using System;

namespace JalraVik.Units
{
	/// <summary>
	/// Unit MtxVec: the object pool of temporary vectors and matrices, and access to their data
	/// as plain arrays.
	/// CreateIt takes objects from the pool and FreeIt gives them back and nulls the references.
	/// Enlist copies an object's values (its current window; complex data as Re, Im pairs) into
	/// an array; DismissIt with the object writes the array back into it, without the object only
	/// drops the array. Both null the array reference.
	/// </summary>
	public static class MtxVec
	{
		internal static readonly TVecCache VecCache = new TVecCache();
		internal static readonly TMtxCache MtxCache = new TMtxCache();

		/// <summary>
		/// The pool of the objects of type T: matrices or vectors.
		/// </summary>
		static TAbstractMtxVecCache Cache<T>() { return typeof(T) == typeof(TMtx) ? (TAbstractMtxVecCache)MtxCache : VecCache; }

		public static void CreateIt<T>(out T a) where T : TMtxVec { a = (T)Cache<T>().Get(); }
		public static void CreateIt<T>(out T a, out T b) where T : TMtxVec { CreateIt(out a); CreateIt(out b); }
		public static void CreateIt<T>(out T a, out T b, out T c) where T : TMtxVec { CreateIt(out a, out b); CreateIt(out c); }
		public static void CreateIt<T>(out T a, out T b, out T c, out T d) where T : TMtxVec { CreateIt(out a, out b, out c); CreateIt(out d); }

		public static void FreeIt<T>(ref T a) where T : TMtxVec
		{
			if (a != null) Cache<T>().Put(a);
			a = null;
		}
		public static void FreeIt<T>(ref T a, ref T b) where T : TMtxVec { FreeIt(ref a); FreeIt(ref b); }
		public static void FreeIt<T>(ref T a, ref T b, ref T c) where T : TMtxVec { FreeIt(ref a, ref b); FreeIt(ref c); }
		public static void FreeIt<T>(ref T a, ref T b, ref T c, ref T d) where T : TMtxVec { FreeIt(ref a, ref b, ref c); FreeIt(ref d); }

		static int RawStart(TMtxVec a) { return a.FComplex ? 2 * a.FOffset : a.FOffset; }
		static int RawLength(TMtxVec a) { return a.FComplex ? 2 * a.fLength : a.fLength; }

		public static void Enlist(TMtxVec a, ref double[] pa)
		{
			pa = new double[RawLength(a)];
			Array.Copy(a.FValues, RawStart(a), pa, 0, pa.Length);
		}
		public static void Enlist(TMtxVec a, TMtxVec b, ref double[] pa, ref double[] pb) { Enlist(a, ref pa); Enlist(b, ref pb); }
		public static void Enlist(TMtxVec a, TMtxVec b, TMtxVec c, ref double[] pa, ref double[] pb, ref double[] pc) { Enlist(a, b, ref pa, ref pb); Enlist(c, ref pc); }
		public static void Enlist(TMtxVec a, TMtxVec b, TMtxVec c, TMtxVec d, ref double[] pa, ref double[] pb, ref double[] pc, ref double[] pd) { Enlist(a, b, c, ref pa, ref pb, ref pc); Enlist(d, ref pd); }

		public static void DismissIt(ref double[] pa) { pa = null; }
		public static void DismissIt(ref double[] pa, ref double[] pb) { pa = null; pb = null; }
		public static void DismissIt(ref double[] pa, ref double[] pb, ref double[] pc) { pa = null; pb = null; pc = null; }

		public static void DismissIt(TMtxVec a, ref double[] pa)
		{
			Array.Copy(pa, 0, a.FValues, RawStart(a), Math.Min(pa.Length, RawLength(a)));
			pa = null;
		}
		public static void DismissIt(TMtxVec a, TMtxVec b, ref double[] pa, ref double[] pb) { DismissIt(a, ref pa); DismissIt(b, ref pb); }
		public static void DismissIt(TMtxVec a, TMtxVec b, TMtxVec c, ref double[] pa, ref double[] pb, ref double[] pc) { DismissIt(a, b, ref pa, ref pb); DismissIt(c, ref pc); }

		/// <summary>The mean of the vector's values.</summary>
		public static double Mean(TVec a) { return a.Mean(); }
		/// <summary>The smallest of the vector's values.</summary>
		public static double Min(TVec a) { return a.Min(); }
	}
}
