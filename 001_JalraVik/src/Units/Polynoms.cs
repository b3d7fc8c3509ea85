using System;
using Borland.Delphi;
using MathNet.Numerics.LinearAlgebra;

namespace JalraVik
{
	/// <summary>
	/// Piecewise polynomial. Piece i covers [Breaks[i], Breaks[i+1]] and holds the coefficients
	/// Coeffs[i] (highest power first) of a polynomial in (x - Breaks[i]). Values left of the first
	/// or right of the last break are evaluated on the first or last piece.
	/// </summary>
	[TUnitName("JalraVik.Polynoms")]
	public class TPiecePoly
	{
		public double[] Breaks = new double[0];
		public double[][] Coeffs = new double[0][];

		/// <summary>
		/// When true, the values passed to Evaluate(TVec, TVec) are in ascending order, so the
		/// search for the piece goes on from the piece of the value before.
		/// </summary>
		public bool ValuesSorted { get; set; }

		private int FindPiece(double x, int From)
		{
			int i = Math.Max(From, 0);
			int last = Coeffs.Length - 1;
			if (!ValuesSorted || From < 0)
			{
				int j = Array.BinarySearch(Breaks, x);
				i = j >= 0 ? j : ~j - 1;
			}
			else
				while (i < last && x >= Breaks[i + 1]) i++;
			return Math.Max(0, Math.Min(i, last));
		}

		private double EvaluatePiece(int i, double x)
		{
			double y = 0;
			foreach (double c in Coeffs[i]) y = y * (x - Breaks[i]) + c;
			return y;
		}

		public void Evaluate(TVec X, TVec Y)
		{
			if (Coeffs.Length == 0) Units.Math387.ERaise("TPiecePoly.Evaluate: no pieces");
			double[] y = new double[X.Length];
			int piece = -1;
			for (int k = 0; k < X.Length; k++)
			{
				piece = FindPiece(X.Values[k], piece);
				y[k] = EvaluatePiece(piece, X.Values[k]);
			}
			Y.SetIt(false, y);
		}

		public void Evaluate(double X, ref double Y)
		{
			if (Coeffs.Length == 0) Units.Math387.ERaise("TPiecePoly.Evaluate: no pieces");
			Y = EvaluatePiece(FindPiece(X, -1), X);
		}

		public void Destroy()
		{
			Breaks = new double[0];
			Coeffs = new double[0][];
		}
	}
}

namespace JalraVik.Units
{
	/// <summary>
	/// Unit Polynoms: interpolation and roots of polynomials.
	/// </summary>
	public static class Polynoms
	{
		/// <summary>
		/// Piecewise linear interpolation through the points (X[i], Y[i]); X must be ascending.
		/// </summary>
		public static void Linear1D(TVec X, TVec Y, TPiecePoly PP)
		{
			if (X.Length != Y.Length || X.Length < 2) Math387.ERaise("Linear1D: X.Length <> Y.Length or fewer than 2 points");
			int n = X.Length;
			PP.Breaks = new double[n];
			PP.Coeffs = new double[n - 1][];
			for (int i = 0; i < n; i++) PP.Breaks[i] = X.Values[i];
			for (int i = 0; i < n - 1; i++)
				PP.Coeffs[i] = new double[] { (Y.Values[i + 1] - Y.Values[i]) / (X.Values[i + 1] - X.Values[i]), Y.Values[i] };
		}

		/// <summary>
		/// Complex roots of the polynomial with coefficients Coeffs (highest power first), found as
		/// the eigenvalues of its companion matrix.
		/// </summary>
		public static void PolyRoots(TVec Roots, TVec Coeffs)
		{
			int first = 0;
			while (first < Coeffs.Length && Coeffs.Values[first] == 0) first++;
			int n = Coeffs.Length - first - 1;
			Roots.Size(Math.Max(n, 0), true);
			if (n < 1) return;
			Matrix<double> C = Matrix<double>.Build.Dense(n, n);
			for (int j = 0; j < n; j++) C[0, j] = -Coeffs.Values[first + 1 + j] / Coeffs.Values[first];
			for (int i = 1; i < n; i++) C[i, i - 1] = 1;
			var ev = C.Evd().EigenValues;
			for (int i = 0; i < n; i++) Roots.CValues[i] = new TCplx(ev[i].Real, ev[i].Imaginary);
		}
	}
}
