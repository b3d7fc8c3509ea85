using System;
using Borland.Delphi;
using JalraVik.Units;

namespace JalraVik
{
	/// <summary>
	/// Basic uniform generator: L'Ecuyer's combined multiple recursive generator MRG32k3a, or the
	/// multiplicative lagged Fibonacci generator with lags 63 and 31 on 64-bit integers.
	/// </summary>
	[TUnitName("JalraVik.RndGenerators")]
	public enum TBasicRandomGenerator { brgMRG32k3a, brgMLFG6331_64 }

	/// <summary>
	/// Method for Gaussian numbers: brgmICDF maps each uniform number through the inverse normal CDF.
	/// </summary>
	[TUnitName("JalraVik.RndGenerators")]
	public enum TGaussRandMethod { brgmICDF }

	/// <summary>
	/// Method for Poisson numbers: brgmSmall multiplies uniform numbers (in steps of lambda &lt;= 30).
	/// </summary>
	[TUnitName("JalraVik.RndGenerators")]
	public enum TPoissonRandMethod { brgmSmall }

	/// <summary>
	/// How the seeds of the streams are drawn from the seed given to Init: by the SplitMix64
	/// sequence or by an MLFG 63,31 generator.
	/// </summary>
	[TUnitName("JalraVik.RndGenerators")]
	public enum TRngStreamIndependence { brgiSplitMix64, brgiMLFG6331_64 }

	/// <summary>
	/// One random stream of a TRandomGenerator. The Random* methods fill Dst (all its Length
	/// elements) with numbers of the distribution; the same seed gives the same numbers.
	/// </summary>
	[TUnitName("JalraVik.RndGenerators")]
	public class TRandomStream
	{
		private const long m1 = 4294967087, m2 = 4294944443;
		private readonly TBasicRandomGenerator FGenerator;
		private readonly long[] s1 = new long[3], s2 = new long[3];
		private readonly ulong[] lf = new ulong[63];
		private int lfPos;

		internal TRandomStream(TBasicRandomGenerator Generator, Func<ulong> Seeds)
		{
			FGenerator = Generator;
			for (int i = 0; i < 3; i++)
			{
				s1[i] = 1 + (long)(Seeds() % (m1 - 1));
				s2[i] = 1 + (long)(Seeds() % (m2 - 1));
			}
			for (int i = 0; i < lf.Length; i++) lf[i] = Seeds() | 1;
		}

		/// <summary>
		/// Next uniform number in (0, 1).
		/// </summary>
		internal double Uniform()
		{
			if (FGenerator == TBasicRandomGenerator.brgMLFG6331_64)
			{
				ulong x = lf[lfPos] * lf[(lfPos + 32) % 63];
				lf[lfPos] = x;
				lfPos = (lfPos + 1) % 63;
				return ((x >> 11) + 0.5) / 9007199254740992.0;
			}
			long p1 = (1403580 * s1[1] - 810728 * s1[0]) % m1;
			if (p1 < 0) p1 += m1;
			s1[0] = s1[1]; s1[1] = s1[2]; s1[2] = p1;
			long p2 = (527612 * s2[2] - 1370589 * s2[0]) % m2;
			if (p2 < 0) p2 += m2;
			s2[0] = s2[1]; s2[1] = s2[2]; s2[2] = p2;
			return (p1 > p2 ? p1 - p2 : p1 - p2 + m1) / (m1 + 1.0);
		}

		private double Gamma(double Alpha)
		{
			if (Alpha < 1) return Gamma(Alpha + 1) * Math.Pow(Uniform(), 1 / Alpha);
			double d = Alpha - 1.0 / 3, c = 1 / Math.Sqrt(9 * d);
			while (true)
			{
				double z = Probabilities.NormalCDFInv(Uniform(), 0, 1), v = Math.Pow(1 + c * z, 3);
				if (v > 0 && Math.Log(Uniform()) < 0.5 * z * z + d - d * v + d * Math.Log(v)) return d * v;
			}
		}

		private int Poisson(double Lambda)
		{
			int k = 0;
			for (; Lambda > 0; Lambda -= 30)
			{
				double limit = Math.Exp(-Math.Min(Lambda, 30)), p = Uniform();
				while (p > limit)
				{
					k++;
					p *= Uniform();
				}
			}
			return k;
		}

		private void Fill(TDenseMtxVec Dst, Func<double> F)
		{
			for (int i = 0; i < Dst.Length; i++) Dst.Values[i] = F();
		}

		private void Fill(TVecInt Dst, Func<int> F)
		{
			for (int i = 0; i < Dst.Length; i++) Dst.IValues[i] = F();
		}

		public void RandomUniform(TDenseMtxVec Dst, double a, double b) { Fill(Dst, () => a + (b - a) * Uniform()); }

		public void RandomGaussian(TDenseMtxVec Dst, double mu, double sigma, TGaussRandMethod Method)
		{
			Fill(Dst, () => Probabilities.NormalCDFInv(Uniform(), mu, sigma));
		}

		/// <summary>
		/// Beta(p, q) numbers, displaced by a and scaled by beta.
		/// </summary>
		public void RandomBeta(TDenseMtxVec Dst, double p, double q, double a, double beta)
		{
			Fill(Dst, () =>
			{
				double x = Gamma(p);
				return a + beta * x / (x + Gamma(q));
			});
		}

		/// <summary>
		/// Gamma numbers of shape alpha, displaced by a and scaled by beta.
		/// </summary>
		public void RandomGamma(TDenseMtxVec Dst, double alpha, double a, double beta) { Fill(Dst, () => a + beta * Gamma(alpha)); }

		public void RandomCauchy(TDenseMtxVec Dst, double a, double b) { Fill(Dst, () => a + b * Math.Tan(Math.PI * (Uniform() - 0.5))); }

		public void RandomExponential(TDenseMtxVec Dst, double a, double beta) { Fill(Dst, () => a - beta * Math.Log(Uniform())); }

		/// <summary>
		/// Gumbel (largest extreme value) numbers of location a and scale b.
		/// </summary>
		public void RandomGumbel(TDenseMtxVec Dst, double a, double b) { Fill(Dst, () => a - b * Math.Log(-Math.Log(Uniform()))); }

		public void RandomLaplace(TDenseMtxVec Dst, double a, double b)
		{
			Fill(Dst, () =>
			{
				double u = Uniform() - 0.5;
				return a - b * Math.Sign(u) * Math.Log(1 - 2 * Math.Abs(u));
			});
		}

		/// <summary>
		/// Rayleigh numbers a + beta*sqrt(-ln u).
		/// </summary>
		public void RandomRayleigh(TDenseMtxVec Dst, double a, double beta) { Fill(Dst, () => a + beta * Math.Sqrt(-Math.Log(Uniform()))); }

		/// <summary>
		/// Weibull numbers of shape alpha, displaced by a and scaled by beta.
		/// </summary>
		public void RandomWeibull(TDenseMtxVec Dst, double alpha, double a, double beta)
		{
			Fill(Dst, () => a + beta * Math.Pow(-Math.Log(Uniform()), 1 / alpha));
		}

		/// <summary>
		/// Number of successes in n trials of probability p.
		/// </summary>
		public void RandomBinomial(TVecInt Dst, int n, double p)
		{
			Fill(Dst, () =>
			{
				int k = 0;
				for (int i = 0; i < n; i++) if (Uniform() < p) k++;
				return k;
			});
		}

		/// <summary>
		/// Number of marked items among N drawn without replacement from M items of which K are marked.
		/// </summary>
		public void RandomHypergeometric(TVecInt Dst, int M, int K, int N)
		{
			if (K > M || N > M) Math387.ERaise("RandomHypergeometric: K > M or N > M");
			Fill(Dst, () =>
			{
				int k = 0;
				for (int i = 0; i < N; i++) if (Uniform() * (M - i) < K - k) k++;
				return k;
			});
		}

		/// <summary>
		/// Number of failures before the r-th success, success probability p (a Poisson number
		/// whose mean is Gamma(r) distributed).
		/// </summary>
		public void RandomNegbinomial(TVecInt Dst, double r, double p) { Fill(Dst, () => Poisson(Gamma(r) * (1 - p) / p)); }

		public void RandomPoisson(TVecInt Dst, double Lambda, TPoissonRandMethod Method) { Fill(Dst, () => Poisson(Lambda)); }
	}

	/// <summary>
	/// Random number generator with StreamCount streams. Init seeds the streams: the streams get
	/// their seeds in turn from a seeding sequence started with Seed (see StreamIndependence).
	/// </summary>
	[TUnitName("JalraVik.RndGenerators")]
	public class TRandomGenerator
	{
		private TRandomStream[] FStreams = new TRandomStream[0];

		public int StreamCount { get; set; } = 1;

		public TRngStreamIndependence StreamIndependence { get; set; }

		public TRandomStream this[int Index]
		{
			get { return FStreams[Index]; }
		}

		public void Init(TBasicRandomGenerator Generator, int Seed)
		{
			ulong state = (ulong)(uint)Seed;
			Func<ulong> splitMix = () =>
			{
				ulong z = state += 0x9E3779B97F4A7C15;
				z = (z ^ (z >> 30)) * 0xBF58476D1CE4E5B9;
				z = (z ^ (z >> 27)) * 0x94D049BB133111EB;
				return z ^ (z >> 31);
			};
			Func<ulong> seeds = splitMix;
			if (StreamIndependence == TRngStreamIndependence.brgiMLFG6331_64)
			{
				TRandomStream mlfg = new TRandomStream(TBasicRandomGenerator.brgMLFG6331_64, splitMix);
				seeds = () => (ulong)(mlfg.Uniform() * 18446744073709551615.0);
			}
			FStreams = new TRandomStream[StreamCount];
			for (int i = 0; i < StreamCount; i++) FStreams[i] = new TRandomStream(Generator, seeds);
		}

		public void Free()
		{
			FStreams = new TRandomStream[0];
		}
	}
}
