/*
 * Checks distribution functions against table values, the Simplex and Marquardt optimisers on
 * problems with known minima, and seeded random streams.
 */
using System;
using JalraVik;
using JalraVik.Units;
using Xunit;

namespace JalraVik.Tests
{
	public class ProbabilityTests
	{
		[Fact]
		public void NormalAndStudentAtTableValues()
		{
			// 1.96 is the standard normal 97.5 % point, and Student's t with 10 degrees of freedom
			// gives ±2.228 at 0.975 and 0.025.
			Assert.Equal(0.9750021, Probabilities.NormalCDF(1.96, 0, 1), 6);
			Assert.Equal(1.959964, Probabilities.NormalCDFInv(0.975, 0, 1), 5);
			Assert.Equal(2.228139, Probabilities.StudentCDFInv(0.975, 10), 5);
			Assert.Equal(-2.228139, Probabilities.StudentCDFInv(0.025, 10), 5);
		}

		[Fact]
		public void BinomCDFAtWorkedValue()
		{
			// P(X <= 2) for n = 4, p = 0.5 is (1 + 4 + 6) / 16.
			Assert.Equal(0.6875, Probabilities.BinomCDF(2, 4, 0.5), 12);
		}

		static double Quadratic(TVec p, double[] c, params object[] o)
		{
			// The minimum is 0 at (1, -2).
			return (p[0] - 1) * (p[0] - 1) + 2 * (p[1] + 2) * (p[1] + 2);
		}

		// Line a*x + b through y = 2x + 1 at x = 0..4: sum of squared residuals, its gradient and
		// Gauss-Newton Hessian.
		static double LineSSE(TVec p, double[] c, params object[] o)
		{
			double s = 0;
			for (int x = 0; x < 5; x++) s += Math.Pow(2 * x + 1 - (p[0] * x + p[1]), 2);
			return s;
		}

		/// <summary>
		/// With residuals r = 2x + 1 - (a*x + b) for x = 0..4, g gains -sum r*x and -sum r, and h
		/// gains [[30,10],[10,5]]; both leave out the same factor 2, which does not change the
		/// Gauss-Newton step.
		/// </summary>
		static void LineGradHess(TRealFunction f, TVec p, double[] c, object[] o, TVec g, TMtx h)
		{
			for (int x = 0; x < 5; x++)
			{
				double r = 2 * x + 1 - (p[0] * x + p[1]);
				g[0] -= r * x;
				g[1] -= r;
				h.Values[0, 0] += x * x;
				h.Values[0, 1] += x;
				h.Values[1, 0] += x;
				h.Values[1, 1] += 1;
			}
		}

		[Fact]
		public void SimplexAndMarquardtFindMinimum()
		{
			double[] p = { 0, 0 };
			double fmin;
			TOptStopReason stop;
			Optimization.Simplex(Quadratic, ref p, new double[0], new object[0], out fmin, out stop);
			Assert.Equal(1, p[0], 3);
			Assert.Equal(-2, p[1], 3);
			p = new double[] { 0, 0 };
			// Starts from (0, 0) and must reach the exact line a = 2, b = 1, where the residuals
			// are all zero.
			Optimization.Marquardt(LineSSE, LineGradHess, ref p, new double[0], new object[0], out fmin, null, out stop, 100, 1e-12, 1e-10, 0.01);
			Assert.Equal(2, p[0], 6);
			Assert.Equal(1, p[1], 6);
		}

		static TVec Uniform(int seed, int n)
		{
			TRandomGenerator g = new TRandomGenerator();
			g.StreamCount = 1;
			// One MRG32k3a stream is seeded, so the same seed reproduces the same draws.
			g.Init(TBasicRandomGenerator.brgMRG32k3a, seed);
			TVec v = new TVec();
			v.Size(n);
			g[0].RandomUniform(v, 0, 1);
			g.Free();
			return v;
		}

		[Fact]
		public void SameSeedGivesSameStreamAndUniformMeanIsMiddle()
		{
			TVec a = Uniform(42, 5), b = Uniform(42, 5), c = Uniform(43, 5);
			for (int i = 0; i < 5; i++) Assert.Equal(a[i], b[i]);
			Assert.NotEqual(a[0], c[0]);
			// The mean of 100000 uniform draws on [0, 1] must round to 0.5 at two decimals.
			Assert.Equal(0.5, Uniform(7, 100000).Mean(), 2);
		}
	}
}
