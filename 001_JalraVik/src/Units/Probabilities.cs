/*
 * Provides density, cumulative and inverse cumulative functions for the distributions that
 * TDistribution names, mostly as thin wrappers over MathNet.Numerics distributions and special
 * functions. Each vector overload passes its scalar twin to Map, which sizes Res like the input
 * and applies the function element by element. Inverses with no closed form go through Inverse,
 * which doubles an upper bound until it brackets p and then solves with Brent's method. Discrete
 * inverses go through DiscreteInverse, which starts from a normal approximation and steps to the
 * exact integer. No state is kept between calls.
 */
using System;
using Borland.Delphi;
using MathNet.Numerics;
using MathNet.Numerics.Distributions;

namespace JalraVik
{
	/// <summary>
	/// Probability distributions, as the fitting and goodness of fit routines name them.
	/// </summary>
	[TUnitName("JalraVik.Probabilities")]
	public enum TDistribution
	{
		dtBeta, dtCauchy, dtChiSquare, dtErlang, dtExponent, dtF, dtGamma, dtLaplace, dtLogNormal, dtMaxwell,
		dtNormal, dtRayleigh, dtStudent, dtTriangular, dtUniform, dtWeibull
	}
}

namespace JalraVik.Units
{
	/// <summary>
	/// Unit Probabilities: probability density (PDF), cumulative distribution (CDF) and inverse
	/// cumulative distribution (CDFInv) functions. Each has a scalar form and, where called, a
	/// vector form that writes the result for every element of X into Res.
	/// Parameters: Normal(mu, sigma), Student(nu), ChiSquare(nu), F(nu1, nu2), Beta(a, b),
	/// Cauchy(location m, scale b), Gamma(shape a, scale b), Erlang(k, rate lambda), Exp(mean mu),
	/// Laplace(m, b), LogNormal(mu, sigma of ln x), Logistic(m, b), Maxwell(a), Rayleigh(b),
	/// Triangular(low a, high b, mode c), Uniform(a, b), Weibull(a, shape b) with
	/// CDF = 1 - exp(-a*x^b), Binom(n, p), NegBinom(r, p) counting failures before r successes,
	/// Poisson(lambda).
	/// </summary>
	public static class Probabilities
	{
		/// <summary>
		/// Res is resized to X's shape before the loop, so Res.Values has X.Length slots to write
		/// into.
		/// </summary>
		private static void Map(TDenseMtxVec X, TDenseMtxVec Res, Func<double, double> F)
		{
			Res.Size(X);
			for (int i = 0; i < X.Length; i++)
				Res.Values[i] = F(X.Values[i]);
		}

		/// <summary>
		/// Smallest x in [Low, High) (High doubled until it brackets) where the increasing CDF reaches p.
		/// </summary>
		private static double Inverse(Func<double, double> CDF, double p, double Low, double High)
		{
			// Returns before any call to CDF. For every caller, CDF(Low) is at most p, so Low is
			// the answer when p is zero or less.
			if (p <= 0) return Low;
			// Inverse serves the Student and F inverses. Their CDFs stay below 1 at every finite
			// x, so the doubling loop below would not end for p >= 1.
			if (p >= 1) return double.PositiveInfinity;
			while (CDF(High) < p) High *= 2;
			// Brent's method needs a sign change, which holds because CDF(Low) - p <= 0 <=
			// CDF(High) - p. It stops at an accuracy of 1e-13 or after 200 iterations.
			return MathNet.Numerics.RootFinding.Brent.FindRoot(x => CDF(x) - p, Low, High, 1e-13, 200);
		}

		/// <summary>
		/// Smallest integer k with CDF(k) >= p, searched from a start near the answer.
		/// </summary>
		private static double DiscreteInverse(Func<int, double> CDF, double p, double Mean, double StdDev)
		{
			if (p >= 1) return double.PositiveInfinity;
			// The start is mean + sd * z, truncated to an integer and clamped at 0. The floor of
			// 1e-300 keeps p = 0 away from the infinite normal quantile. Example: Poisson with
			// lambda 4 and p = 0.5 gives z = 0, so k = 4. CDF(3) is about 0.433, below p, so k
			// does not step down. CDF(4) is about 0.629, so 4 is returned.
			int k = Math.Max(0, (int)(Mean + StdDev * Normal.InvCDF(0, 1, Math.Max(p, 1e-300))));
			while (k > 0 && CDF(k - 1) >= p) k--;
			while (CDF(k) < p) k++;
			// The result is returned as a double so the same return type can also carry +infinity.
			return k;
		}

		public static double Erf(double x) { return SpecialFunctions.Erf(x); }
		public static double ErfInv(double x) { return SpecialFunctions.ErfInv(x); }

		/// <summary>
		/// MathNet takes the parameters before x, so the argument order is changed here.
		/// </summary>
		public static double NormalCDF(double x, double mu, double sigma) { return Normal.CDF(mu, sigma, x); }
		public static void NormalCDF(TDenseMtxVec X, double mu, double sigma, TDenseMtxVec Res) { Map(X, Res, x => NormalCDF(x, mu, sigma)); }
		public static double NormalCDFInv(double p, double mu, double sigma) { return Normal.InvCDF(mu, sigma, p); }
		public static void NormalCDFInv(TDenseMtxVec P, double mu, double sigma, TDenseMtxVec Res) { Map(P, Res, p => NormalCDFInv(p, mu, sigma)); }

		/// <summary>
		/// Standard Student t, with location 0 and scale 1.
		/// </summary>
		public static double StudentPDF(double t, double nu) { return StudentT.PDF(0, 1, nu, t); }
		public static void StudentPDF(TDenseMtxVec X, double nu, TDenseMtxVec Res) { Map(X, Res, x => StudentPDF(x, nu)); }
		public static double StudentCDF(double t, double nu) { return StudentT.CDF(0, 1, nu, t); }
		public static double StudentCDFInv(double p, double nu)
		{
			// The t distribution is symmetric, so the lower half mirrors the upper. This leaves
			// Inverse with p >= 0.5, where CDF(0) = 0.5 <= p makes 0 a valid lower bracket.
			if (p < 0.5) return -StudentCDFInv(1 - p, nu);
			return Inverse(t => StudentCDF(t, nu), p, 0, 8);
		}

		/// <summary>
		/// Chi-square CDF equals the regularized lower gamma P(nu/2, x/2).
		/// </summary>
		public static double ChiSquareCDF(double x, double nu) { return x <= 0 ? 0 : SpecialFunctions.GammaLowerRegularized(0.5 * nu, 0.5 * x); }
		public static void ChiSquareCDF(TDenseMtxVec X, double nu, TDenseMtxVec Res) { Map(X, Res, x => ChiSquareCDF(x, nu)); }
		/// <summary>
		/// Chi-square with nu degrees of freedom is a gamma distribution with shape nu/2 and scale
		/// 2.
		/// </summary>
		public static double ChiSquareCDFInv(double p, double nu) { return GammaCDFInv(p, 0.5 * nu, 2); }

		public static double FPDF(double x, double nu1, double nu2) { return x < 0 ? 0 : FisherSnedecor.PDF(nu1, nu2, x); }
		public static void FPDF(TDenseMtxVec X, double nu1, double nu2, TDenseMtxVec Res) { Map(X, Res, x => FPDF(x, nu1, nu2)); }
		public static double FCDF(double x, double nu1, double nu2)
		{
			// F CDF is the regularized incomplete beta I_z(nu1/2, nu2/2) with z = nu1*x/(nu1*x +
			// nu2), so z stays in (0, 1) for x > 0.
			return x <= 0 ? 0 : SpecialFunctions.BetaRegularized(0.5 * nu1, 0.5 * nu2, nu1 * x / (nu1 * x + nu2));
		}
		public static double FCDFInv(double p, double nu1, double nu2) { return Inverse(x => FCDF(x, nu1, nu2), p, 0, 4); }
		/// <summary>
		/// Degrees of freedom are paired element by element. Res is sized like Nu1, and Nu2 must
		/// hold at least Nu1.Length values.
		/// </summary>
		public static void FCDFInv(double p, TDenseMtxVec Nu1, TDenseMtxVec Nu2, TDenseMtxVec Res)
		{
			Res.Size(Nu1);
			for (int i = 0; i < Nu1.Length; i++)
				Res.Values[i] = FCDFInv(p, Nu1.Values[i], Nu2.Values[i]);
		}

		public static double BetaPDF(double x, double a, double b) { return x < 0 || x > 1 ? 0 : Beta.PDF(a, b, x); }
		public static void BetaPDF(TDenseMtxVec X, double a, double b, TDenseMtxVec Res) { Map(X, Res, x => BetaPDF(x, a, b)); }
		public static double BetaCDF(double x, double a, double b) { return x <= 0 ? 0 : x >= 1 ? 1 : SpecialFunctions.BetaRegularized(a, b, x); }
		public static void BetaCDF(TDenseMtxVec X, double a, double b, TDenseMtxVec Res) { Map(X, Res, x => BetaCDF(x, a, b)); }

		/// <summary>
		/// Here b is a scale, while MathNet's Gamma takes a rate, hence 1/b.
		/// </summary>
		public static double GammaPDF(double x, double a, double b) { return x < 0 ? 0 : Gamma.PDF(a, 1 / b, x); }
		public static void GammaPDF(TDenseMtxVec X, double a, double b, TDenseMtxVec Res) { Map(X, Res, x => GammaPDF(x, a, b)); }
		public static double GammaCDF(double x, double a, double b) { return x <= 0 ? 0 : SpecialFunctions.GammaLowerRegularized(a, x / b); }
		public static void GammaCDF(TDenseMtxVec X, double a, double b, TDenseMtxVec Res) { Map(X, Res, x => GammaCDF(x, a, b)); }
		public static double GammaCDFInv(double p, double a, double b)
		{
			// GammaLowerRegularizedInv gives the quantile of the unit-scale gamma, which is then
			// scaled by b.
			return p >= 1 ? double.PositiveInfinity : b * SpecialFunctions.GammaLowerRegularizedInv(a, p);
		}

		/// <summary>
		/// Erlang is a gamma distribution with shape k and scale 1/lambda.
		/// </summary>
		public static double ErlangCDF(double x, double k, double lambda) { return GammaCDF(x, k, 1 / lambda); }
		public static void ErlangCDF(TDenseMtxVec X, double k, double lambda, TDenseMtxVec Res) { Map(X, Res, x => ErlangCDF(x, k, lambda)); }

		public static double CauchyPDF(double x, double m, double b) { return Cauchy.PDF(m, b, x); }
		public static void CauchyPDF(TDenseMtxVec X, double m, double b, TDenseMtxVec Res) { Map(X, Res, x => CauchyPDF(x, m, b)); }

		/// <summary>
		/// The parameter mu is the mean, so the rate is 1/mu.
		/// </summary>
		public static double ExpCDF(double x, double mu) { return x <= 0 ? 0 : 1 - Math.Exp(-x / mu); }
		public static void ExpCDF(TDenseMtxVec X, double mu, TDenseMtxVec Res) { Map(X, Res, x => ExpCDF(x, mu)); }

		public static double LaplaceCDF(double x, double m, double b)
		{
			// Both branches give 0.5 at x = m. Each branch uses the exponential tail on its own
			// side of m.
			return x < m ? 0.5 * Math.Exp((x - m) / b) : 1 - 0.5 * Math.Exp(-(x - m) / b);
		}
		public static void LaplaceCDF(TDenseMtxVec X, double m, double b, TDenseMtxVec Res) { Map(X, Res, x => LaplaceCDF(x, m, b)); }

		public static double LogNormalCDF(double x, double mu, double sigma) { return x <= 0 ? 0 : NormalCDF(Math.Log(x), mu, sigma); }
		public static void LogNormalCDF(TDenseMtxVec X, double mu, double sigma, TDenseMtxVec Res) { Map(X, Res, x => LogNormalCDF(x, mu, sigma)); }

		/// <summary>
		/// This is the logit quantile. In double arithmetic p = 0 gives -infinity and p = 1 gives
		/// +infinity.
		/// </summary>
		public static double LogisticCDFInv(double p, double m, double b) { return m + b * Math.Log(p / (1 - p)); }
		public static void LogisticCDFInv(TDenseMtxVec P, double m, double b, TDenseMtxVec Res) { Map(P, Res, p => LogisticCDFInv(p, m, b)); }

		/// <summary>
		/// Maxwell CDF is P(3/2, x^2/(2a^2)).
		/// </summary>
		public static double MaxwellCDF(double x, double a) { return x <= 0 ? 0 : SpecialFunctions.GammaLowerRegularized(1.5, x * x / (2 * a * a)); }
		public static void MaxwellCDF(TDenseMtxVec X, double a, TDenseMtxVec Res) { Map(X, Res, x => MaxwellCDF(x, a)); }
		/// <summary>
		/// Inverts the CDF above. If q is the unit-scale gamma(1.5) quantile of p, then x^2/(2a^2)
		/// = q, so x = a*sqrt(2q).
		/// </summary>
		public static double MaxwellCDFInv(double p, double a) { return a * Math.Sqrt(2 * GammaCDFInv(p, 1.5, 1)); }
		public static void MaxwellCDFInv(TDenseMtxVec P, double a, TDenseMtxVec Res) { Map(P, Res, p => MaxwellCDFInv(p, a)); }

		public static double RayleighCDF(double x, double b) { return x <= 0 ? 0 : 1 - Math.Exp(-x * x / (2 * b * b)); }
		public static void RayleighCDF(TDenseMtxVec X, double b, TDenseMtxVec Res) { Map(X, Res, x => RayleighCDF(x, b)); }

		public static double TriangularPDF(double x, double a, double b, double c)
		{
			if (x < a || x > b) return 0;
			// The density rises linearly from a to the mode c, falls linearly from c to b, and
			// peaks at 2/(b-a). Example: a=0, b=2, c=1 gives 2*0.5/(2*1) = 0.5 at x = 0.5.
			return x < c ? 2 * (x - a) / ((b - a) * (c - a)) : x > c ? 2 * (b - x) / ((b - a) * (b - c)) : 2 / (b - a);
		}
		public static void TriangularPDF(TDenseMtxVec X, double a, double b, double c, TDenseMtxVec Res) { Map(X, Res, x => TriangularPDF(x, a, b, c)); }

		public static double UniformCDF(double x, double a, double b) { return x <= a ? 0 : x >= b ? 1 : (x - a) / (b - a); }
		public static void UniformCDF(TDenseMtxVec X, double a, double b, TDenseMtxVec Res) { Map(X, Res, x => UniformCDF(x, a, b)); }

		/// <summary>
		/// Derivative of the Weibull CDF 1 - exp(-a*x^b).
		/// </summary>
		public static double WeibullPDF(double x, double a, double b) { return x < 0 ? 0 : a * b * Math.Pow(x, b - 1) * Math.Exp(-a * Math.Pow(x, b)); }
		public static void WeibullPDF(TDenseMtxVec X, double a, double b, TDenseMtxVec Res) { Map(X, Res, x => WeibullPDF(x, a, b)); }
		public static double WeibullCDF(double x, double a, double b) { return x <= 0 ? 0 : 1 - Math.Exp(-a * Math.Pow(x, b)); }
		public static void WeibullCDF(TDenseMtxVec X, double a, double b, TDenseMtxVec Res) { Map(X, Res, x => WeibullCDF(x, a, b)); }

		public static double BinomCDF(int k, int n, double p)
		{
			// Binomial CDF is I_{1-p}(n-k, k+1). Handling k >= n first keeps the beta's first
			// argument positive.
			return k < 0 ? 0 : k >= n ? 1 : SpecialFunctions.BetaRegularized(n - k, k + 1, 1 - p);
		}

		public static double NegBinomCDFInv(double y, double r, double p)
		{
			// Failures before the r-th success: CDF(k) = I_p(r, k+1). The search starts from the
			// mean r(1-p)/p and standard deviation sqrt(r(1-p))/p.
			return DiscreteInverse(k => SpecialFunctions.BetaRegularized(r, k + 1, p), y, r * (1 - p) / p, Math.Sqrt(r * (1 - p)) / p);
		}

		public static double PoissonCDFInv(double y, double lambda)
		{
			// Poisson CDF(k) is the regularized upper gamma Q(k+1, lambda). The mean and variance
			// are both lambda, hence the start point.
			return DiscreteInverse(k => SpecialFunctions.GammaUpperRegularized(k + 1, lambda), y, lambda, Math.Sqrt(lambda));
		}
	}
}
