using System;

namespace JalraVik.Units
{
	/// <summary>
	/// Unit Math387: basic constants, scalar and complex routines, and the library's error raising.
	/// </summary>
	public static class Math387
	{
		public const double PI = Math.PI;
		public const double SQRT2 = 1.4142135623730950488;
		/// <summary>Sqrt(2*PI).</summary>
		public const double SQRT2PI = 2.5066282746310005024;
		public const double LN2 = 0.69314718055994530942;
		public static readonly double NAN = double.NaN;
		public static readonly double INF = double.PositiveInfinity;
		public static readonly TCplx C_ONE = new TCplx { Re = 1, Im = 0 };

		/// <summary>
		/// Raises the library's exception with the given message.
		/// </summary>
		public static void ERaise(string Msg)
		{
			throw new EMtxVecException(Msg);
		}

		public static bool IsNan(double X) { return double.IsNaN(X); }
		public static bool IsInf(double X) { return double.IsInfinity(X); }
		public static bool IsNanInf(double X) { return double.IsNaN(X) || double.IsInfinity(X); }

		public static int Min(int A, int B) { return A < B ? A : B; }
		public static int Max(int A, int B) { return A > B ? A : B; }
		public static double Min(double A, double B) { return A < B ? A : B; }
		public static double Max(double A, double B) { return A > B ? A : B; }

		public static double Sqr(double X) { return X * X; }

		/// <summary>
		/// X to the whole power N (N may be negative).
		/// </summary>
		public static double IntPower(double X, int N)
		{
			double Result = 1;
			for (int i = Math.Abs(N); i > 0; i--) Result *= X;
			return N < 0 ? 1 / Result : Result;
		}

		public static double Power(double Base, double Exponent) { return Math.Pow(Base, Exponent); }
		/// <summary>2 to the power X.</summary>
		public static double Exp2(double X) { return Math.Pow(2, X); }
		public static double Log10(double X) { return Math.Log10(X); }
		public static double Tanh(double X) { return Math.Tanh(X); }
		public static double ArcTan2(double Y, double X) { return Math.Atan2(Y, X); }
		/// <summary>-1, 0 or 1 after the sign of X.</summary>
		public static int Sgn(double X) { return Math.Sign(X); }
		/// <summary>The smallest whole number not below X.</summary>
		public static int Ceil(double X) { return (int)Math.Ceiling(X); }
		/// <summary>The largest whole number not above X.</summary>
		public static int Floor(double X) { return (int)Math.Floor(X); }

		/// <summary>
		/// The whole part of X (rounded toward zero); its fractional part goes to Frac.
		/// </summary>
		public static double TruncAndFrac(double X, out double Frac)
		{
			double Result = Math.Truncate(X);
			Frac = X - Result;
			return Result;
		}

		/// <summary>
		/// True when A and B differ by no more than a relative tolerance of 1E-12 (absolute
		/// near zero), so values that differ only by rounding count as equal.
		/// </summary>
		public static bool Equal(double A, double B)
		{
			return Math.Abs(A - B) <= 1E-12 * Math.Max(1, Math.Max(Math.Abs(A), Math.Abs(B)));
		}

		/// <summary>The gamma function.</summary>
		public static double Gamma(double X) { return MathNet.Numerics.SpecialFunctions.Gamma(X); }

		public static TCplx CSub(TCplx A, TCplx B) { return new TCplx { Re = A.Re - B.Re, Im = A.Im - B.Im }; }

		public static TCplx CDiv(TCplx A, TCplx B)
		{
			double d = B.Re * B.Re + B.Im * B.Im;
			return new TCplx { Re = (A.Re * B.Re + A.Im * B.Im) / d, Im = (A.Im * B.Re - A.Re * B.Im) / d };
		}
	}
}
