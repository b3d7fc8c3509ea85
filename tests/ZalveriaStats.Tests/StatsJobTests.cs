using System;
using JalraVik;
using JalraVik.Units;
using Xunit;
using Zalveria.Stats;
using Zalveria.Stats.Units;

namespace ZalveriaStats.Tests
{
    /// <summary>One short test a job of 002, on data whose answer is worked out by hand.</summary>
    public partial class StatsJobTests
    {
        static TVec V(params double[] a)
        {
            TVec v = new TVec();
            v.SetIt(false, a);
            return v;
        }

        static double[] A(TVec v)
        {
            double[] a = new double[v.Length];
            for (int i = 0; i < a.Length; i++) a[i] = v.Values[i];
            return a;
        }

        static TMtx M(int rows, int cols, params double[] a)
        {
            TMtx m = new TMtx();
            m.SetIt(rows, cols, false, a);
            return m;
        }

        [Fact]
        public void DescriptiveStatistics()
        {
            // n = 9, P = 0.25: rank (n+1)P = 2.5, halfway between 2 and 3.
            Assert.Equal(2.5, Statistics.Percentile(V(9, 1, 8, 2, 7, 3, 6, 4, 5), 0.25, TPercentileMethod.pctMethodNPlus), 12);
            // EDF average: nP = 2 whole gives the mean of the 2nd and 3rd values, nP = 1.2 the 2nd.
            Assert.Equal(2.5, Statistics.Percentile(V(4, 1, 3, 2), 0.5, TPercentileMethod.pctMethodEDFAve), 12);
            Assert.Equal(2, Statistics.Percentile(V(4, 1, 3, 2), 0.3, TPercentileMethod.pctMethodEDFAve), 12);

            TVec counts = new TVec(), bins = new TVec();
            Statistics.Histogram(V(0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10), 5, counts, bins);
            Assert.Equal(new double[] { 2, 2, 2, 2, 3 }, A(counts));   // 10 joins the last bin
            Assert.Equal(new double[] { 0, 2, 4, 6, 8, 10 }, A(bins));
            // Given centres 1, 3, ..., 9: the edges fall halfway, 8 to 10 is the last bin.
            Statistics.Histogram(V(0.5, 1.5, 2.5, 3.5, 4.5, 5.5, 6.5, 7.5, 8.5, 9.5, 10), V(1, 3, 5, 7, 9), counts);
            Assert.Equal(new double[] { 2, 2, 2, 2, 3 }, A(counts));

            TMtx r = new TMtx();
            Statistics.CorrCoef(V(1, 2, 3, 4), V(1, 3, 2, 4), r);
            Assert.Equal(0.8, r[0, 1], 10);   // Sxy = 4, Sxx = Syy = 5
            Assert.Equal(1.0, r[0, 0], 10);
            // Matrices are taken as their elements: the same pair of samples, divided by n = 4.
            Statistics.Covariance(M(2, 2, 1, 2, 3, 4), M(2, 2, 1, 3, 2, 4), r);
            Assert.Equal(1.0, r[0, 1], 10);
            Assert.Equal(1.25, r[0, 0], 10);
        }

        [Fact]
        public void PercentileOutsideZeroOneRaises()
        {
            Exception e = Assert.ThrowsAny<Exception>(() => Statistics.Percentile(V(1, 2, 3), 1.5, TPercentileMethod.pctMethodNPlus));
            Assert.Contains("Percentile", e.Message);
        }

        [Fact]
        public void DistributionFits()
        {
            double mu, sigma;
            Statistics.NormalFit(V(2, 4, 4, 4, 5, 5, 7, 9), out mu, out sigma);
            Assert.Equal(5, mu, 12);
            Assert.Equal(Math.Sqrt(32.0 / 7), sigma, 10);

            // Gamma MLE through Simplex: the maximum satisfies A*B = mean and
            // ln(A) - digamma(A) = ln(mean) - mean(ln x).
            TVec x = V(1.2, 0.4, 2.5, 3.1, 0.9, 1.7, 5.2, 0.6, 2.2, 1.4);
            double a, b;
            Statistics.GammaFit(x, out a, out b, 2000, 1e-12);
            double mean = 1.92, meanLn = 0;
            for (int i = 0; i < x.Length; i++) meanLn += Math.Log(x.Values[i]) / x.Length;
            Assert.Equal(mean, a * b, 3);
            Assert.Equal(Math.Log(mean) - meanLn, Math.Log(a) - Digamma(a), 3);

            // Quantiles of Student's t with 20 degrees of freedom: the moments start at 22, the
            // likelihood (scipy) is largest at 36.
            TVec t = new TVec();
            t.Size(80);
            for (int i = 0; i < 80; i++) t.Values[i] = Probabilities.StudentCDFInv((i + 0.5) / 80, 20);
            int nu;
            Statistics.StudentFit(t, out nu);
            Assert.Equal(36, nu);

            // t(10) and F(5, 12) quantiles: the likelihood's best (scipy) is 14 and 5, 13. StudentFit's
            // start 11 lies where the whole-number likelihood is flat; FFit's best must not be rounded up.
            t.Size(60);
            for (int i = 0; i < 60; i++) t.Values[i] = Probabilities.StudentCDFInv((i + 0.5) / 60, 10);
            Statistics.StudentFit(t, out nu);
            Assert.Equal(14, nu);
            t.Size(80);
            for (int i = 0; i < 80; i++) t.Values[i] = Probabilities.FCDFInv((i + 0.5) / 80, 5, 12);
            int nu2;
            Statistics.FFit(t, out nu, out nu2);
            Assert.Equal(new[] { 5, 13 }, new[] { nu, nu2 });
        }

        static double Digamma(double x)
        {
            double r = 0;
            for (; x < 6; x++) r -= 1 / x;
            double f = 1 / (x * x);
            return r + Math.Log(x) - 0.5 / x - f * (1.0 / 12 - f * (1.0 / 120 - f / 252));
        }

        [Fact]
        public void TTestAgainstAMean()
        {
            THypothesisResult h = THypothesisResult.hrNan;
            double signif = 0;
            double[] ci = new double[2];
            // mean 3, s = sqrt(2.5): t = 3 / (s / sqrt 5) = 4.2426 against 0, p = 0.0132 (4 dof).
            double t = Statistics.tTest(V(1, 2, 3, 4, 5), 0, ref h, ref signif, ref ci, THypothesisType.htTwoTailed, 0.05);
            Assert.Equal(4.24264, t, 4);
            Assert.Equal(0.0132, signif, 3);
            Assert.Equal(THypothesisResult.hrReject, h);
            Statistics.tTest(V(1, 2, 3, 4, 5), 3, ref h, ref signif, ref ci, THypothesisType.htTwoTailed, 0.05);
            Assert.Equal(THypothesisResult.hrNotReject, h);
        }

        // Signif as scipy.stats.shapiro (Royston's AS R94) gives it; the test reports the smaller tail.
        [Theory]
        [InlineData(new[] { 4.6, 4.9, 5.0, 5.2, 5.6, 5.7, 5.7, 5.8, 5.8, 6.0, 6.2, 6.3 }, 1 - 0.5337804, THypothesisResult.hrNotReject)]
        [InlineData(new double[] { 1, 1, 1, 1, 1, 2, 2, 2, 3, 5, 12, 40 }, 1.93167e-5, THypothesisResult.hrReject)]
        [InlineData(new double[] { 1, 2, 2, 3, 3, 3, 4, 9 }, 0.0110324, THypothesisResult.hrReject)]   // n < 12: polynomials in n
        [InlineData(new[] { 5.7, 4.6, 6.3, 5.0, 5.8, 4.9, 6.0, 5.2, 5.8, 5.6, 6.2, 5.7 }, 1 - 0.5337804, THypothesisResult.hrNotReject)]   // unsorted
        public void ShapiroWilksOnNormalAndSkewedSamples(double[] sample, double signif, THypothesisResult expected)
        {
            THypothesisResult h;
            double p;
            Statistics.ShapiroWilks(V(sample), out h, out p);
            Assert.Equal(expected, h);
            Assert.Equal(signif, p, 5);
        }

        // Lilliefors p by Monte Carlo (about 0.254 and 5e-5 from 100000 simulations); the estimate
        // counts the simulated statistics above D.
        [Theory]
        [InlineData(new[] { 4.6, 4.9, 5.0, 5.2, 5.6, 5.7, 5.7, 5.8, 5.8, 6.0, 6.2, 6.3 }, 0.2, 0.31, THypothesisResult.hrNotReject)]
        [InlineData(new double[] { 1, 1, 1, 1, 1, 2, 2, 2, 3, 5, 12, 40 }, 0, 0.01, THypothesisResult.hrReject)]
        public void LillieTestOnNormalAndSkewedSamples(double[] sample, double low, double high, THypothesisResult expected)
        {
            THypothesisResult h;
            double p;
            Statistics.GOFLillieTest(V(sample), out h, out p);
            Assert.Equal(expected, h);
            Assert.InRange(p, low, high);
        }

        [Fact]
        public void MetaclassesBuildTheirOwnClass()
        {
            // Through the parent's metaclass type every factory still builds the stepwise component.
            TMtxMulLinReg.__Class meta = TMtxStepwiseReg.__Class.Instance;
            using (System.ComponentModel.Container c = new System.ComponentModel.Container())
                Assert.IsType<TMtxStepwiseReg>(meta.ObjectFactory(c));
            Assert.IsType<TMtxStepwiseReg>(meta.ObjectFactory());
            Assert.IsType<TMtxMulLinReg>(TMtxMulLinReg.__Class.Instance.ObjectFactory());
            Assert.IsType<TMtxAnova>(((TMtxComponent.__Class)TMtxAnova.__Class.Instance).ObjectFactory((System.ComponentModel.Component)null));
        }

        [Fact]
        public void MulLinRegressFindsTheLine()
        {
            // y = 1 + 2*x1 + 3*x2 exactly.
            TMtx a = M(5, 2, 0, 1, 1, 0, 2, 2, 3, 1, 4, 3);
            TVec y = V(4, 3, 11, 10, 18), b = new TVec(), ycalc = new TVec();
            Regress.MulLinRegress(y, a, b, true, ycalc);
            Assert.Equal(1, b.Values[0], 8);
            Assert.Equal(2, b.Values[1], 8);
            Assert.Equal(3, b.Values[2], 8);
            Assert.Equal(18, ycalc.Values[4], 8);
        }

        [Fact]
        public void MulLinRegComponentFillsStatistics()
        {
            // y = 1 + 2x + e, e orthogonal to 1 and x: B = (1, 2), SSE = 0.04, SST = 40.04.
            TMtxMulLinReg reg = new TMtxMulLinReg();
            reg.A = M(5, 1, 0, 1, 2, 3, 4);
            reg.Y = V(1.1, 2.9, 5, 6.9, 9.1);
            reg.Recalc();
            Assert.Equal(1, reg.RegressResult.B.Values[0], 8);
            Assert.Equal(2, reg.RegressResult.B.Values[1], 8);
            Assert.Equal(0.04, reg.RegressStatistics.SSE, 8);
            Assert.Equal(1 - 0.04 / 40.04, reg.RegressStatistics.R2, 8);
            Assert.Equal(3, reg.RegressStatistics.dfE);
            Assert.Equal(Math.Sqrt(0.04 / 3 / 10), reg.RegressResult.BStdDev.Values[1], 8);   // sqrt(s^2 / Sxx)
            Assert.Equal(-0.1, reg.RegressResult.Residuals.Values[3], 8);
            Assert.True(reg.RegressResult.BLower.Values[1] < 2 && reg.RegressResult.BUpper.Values[1] > 2);
            Assert.Equal(0.05, new TMtxLogistReg().Alpha);   // the declared default, left out when saved
        }

        [Fact]
        public void NonLinRegComponentDefaultFit()
        {
            // y = 2 exp(x / 2) exactly; the default method (quasi-Newton) with numerical derivatives.
            TMtxNonLinReg reg = new TMtxNonLinReg();
            reg.RegressFunction += (b, x) => b.Values[0] * Math.Exp(b.Values[1] * x);
            reg.X = V(0, 1, 2, 3, 4);
            reg.Y = V(2, 2 * Math.Exp(0.5), 2 * Math.E, 2 * Math.Exp(1.5), 2 * Math.Exp(2));
            reg.B = V(1, 0.1);
            reg.Recalc();
            Assert.Equal(2, reg.B.Values[0], 4);
            Assert.Equal(0.5, reg.B.Values[1], 4);
        }

        [Fact]
        public void Anova1GivesKnownF()
        {
            // Groups (columns) 1..3, 4..6, 7..9: SS between 54 (2 dof), within 6 (6 dof), F = 27,
            // p = (1 + 2F/6)^-3 = 0.001.
            double p;
            TANOVA1Result r = Regress.ANOVA1(M(3, 3, 1, 4, 7, 2, 5, 8, 3, 6, 9), out p);
            Assert.Equal(27, r.FDist, 8);
            Assert.Equal(54, r.SS1, 8);
            Assert.Equal(6, r.Deg2);
            Assert.Equal(0.001, p, 6);
        }

        [Fact]
        public void PcaOfCorrelatedPair()
        {
            // Correlation 0.8: eigenvalues 1.8 and 0.2, 90 % and 10 % of the variance.
            TMtx pc = new TMtx(), scores = new TMtx();
            TVec eig = new TVec(), pct = new TVec();
            Statistics.PCA(M(4, 2, 1, 1, 2, 3, 3, 2, 4, 4), pc, scores, eig, pct, TPCAMode.PCACorrMat);
            Assert.Equal(1.8, eig.Values[0], 8);
            Assert.Equal(0.2, eig.Values[1], 8);
            Assert.Equal(90, pct.Values[0], 6);
            Assert.Equal(Math.Sqrt(0.5), Math.Abs(pc.Values[0, 0]), 8);

            // Standardised columns (s = sqrt(5/3)): dropping the second component leaves
            // ((x - y) / 2, (y - x) / 2) per row.
            double q = Math.Sqrt(5.0 / 3);
            TMtx res = new TMtx();
            Statistics.PCAResiduals(M(4, 2, -1.5 / q, -1.5 / q, -0.5 / q, 0.5 / q, 0.5 / q, -0.5 / q, 1.5 / q, 1.5 / q), 1, res);
            Assert.Equal(-0.5 / q, res.Values[1, 0], 8);
            Assert.Equal(0.5 / q, res.Values[1, 1], 8);
            Assert.Equal(0, res.Values[3, 0], 8);
        }

        [Fact]
        public void MDScaleMetricRecoversPointsOnALine()
        {
            // Points 0, 3, 7: one dimension, centred coordinates -10/3, -1/3, 11/3.
            TMtx y = new TMtx();
            TVec eig = new TVec();
            Statistics.MDScaleMetric(M(3, 3, 0, 3, 7, 3, 0, 4, 7, 4, 0), y, eig, 1);
            Assert.Equal(100.0 / 9 + 1.0 / 9 + 121.0 / 9, eig.Values[0], 8);
            Assert.Equal(3, Math.Abs(y.Values[1, 0] - y.Values[0, 0]), 8);
            Assert.Equal(4, Math.Abs(y.Values[2, 0] - y.Values[1, 0]), 8);

            // The same points as similarities x_i*x_j: the component turns them back into |x_i - x_j|.
            TMtxMDScaling mds = new TMtxMDScaling();
            mds.Data = M(3, 3, 0, 0, 0, 0, 9, 21, 0, 21, 49);
            mds.DataFormat = TMDDataFormat.mdFormatSimilarities;
            mds.Recalc();
            Assert.Equal(new double[] { 0, 4, 7 }, new[] { mds.D[1, 1], mds.D[1, 2], mds.D[2, 0] });
            Assert.Equal(4, Math.Abs(mds.Y.Values[2, 0] - mds.Y.Values[1, 0]), 8);
        }

        [Fact]
        public void BinaryTestOnTwoByTwoTable()
        {
            TMtxBinaryTest test = new TMtxBinaryTest();
            test.Test1Table.T1 = 40; test.Test1Table.T0 = 10; test.Test1Table.F1 = 5; test.Test1Table.F0 = 45;
            test.Recalc();
            Assert.Equal(0.8, test.Test1Table.Se1, 12);
            Assert.Equal(0.9, test.Test1Table.Sp1, 12);
            Assert.Equal(40.0 / 45, test.Test1Table.Se2, 12);   // T1 over the column total T1 + F1
            double lo, hi;
            // Score interval for 0.8 of 50 at alpha 0.05 (z = 1.96).
            test.Test1Table.GetSe1CI(out lo, out hi);
            Assert.Equal(0.6696, lo, 3);
            Assert.Equal(0.8876, hi, 3);
        }

        [Fact]
        public void RandomNormalWithSeed()
        {
            TVec a = new TVec(), b = new TVec();
            a.Size(20000); b.Size(20000);
            StatRandom.RandomNormal(10, 2, a, 17);
            StatRandom.RandomNormal(10, 2, b, 17);
            Assert.Equal(A(a), A(b));
            double mu, sigma;
            Statistics.NormalFit(a, out mu, out sigma);
            Assert.InRange(mu, 9.95, 10.05);
            Assert.InRange(sigma, 1.95, 2.05);
        }

        [Fact]
        public void RandomFAndGenParetoWithSeed()
        {
            // F(10, 10) has mean 10/8; the generalized Pareto with shape 0 is the exponential, mean sigma.
            TVec f = new TVec(), gp = new TVec();
            f.Size(20000); gp.Size(20000);
            StatRandom.RandomF(10, 10, f, 17);
            Assert.InRange(f.Mean(), 1.2, 1.3);
            StatRandom.RandomGenPareto(0, 0, 2, gp, 17);
            Assert.InRange(gp.Mean(), 1.95, 2.05);
            // The logistic location may be negative: the mean is the location.
            StatRandom.RandomLogistic(-3, 1, gp, 17);
            Assert.InRange(gp.Mean(), -3.05, -2.95);
        }

        [Fact]
        public void SingleExpForecast()
        {
            // Alpha 0.5: levels 0, 5, 7.5 from 0, 10, 10; beyond them the last level repeats.
            TVec yhat = new TVec();
            StatTimeSerAnalysis.SingleExpForecast(V(0, 10, 10, 10), yhat, 0.5, 6, 0);
            Assert.Equal(new double[] { 0, 5, 7.5, 7.5, 7.5 }, A(yhat));
        }

        [Fact]
        public void XChartLimits()
        {
            // Subgroups of 2 with s = sqrt 2 each: CL = mean of row means, limits +-k*sbar/(sqrt(n)*c4),
            // c4(2) = sqrt(2/pi), k = z(0.9985) = 2.96774.
            TVec draw = new TVec();
            double cl, ucl, lcl;
            StatControlCharts.QCXChart(M(3, 2, 1, 3, 2, 4, 3, 5), draw, out cl, out ucl, out lcl, 0.997);
            Assert.Equal(new double[] { 2, 3, 4 }, A(draw));
            Assert.Equal(3, cl, 10);
            Assert.Equal(3 + 2.96774 * Math.Sqrt(Math.PI / 2), ucl, 3);
            Assert.Equal(3 - 2.96774 * Math.Sqrt(Math.PI / 2), lcl, 3);
        }

        [Fact]
        public void NormalProbabilityPlot()
        {
            // Data = 10 + 2z at the plotting positions 1/8, 3/8, 5/8, 7/8: the y values are the z's.
            TVec x = new TVec(), y = new TVec();
            double minX, maxX, minY, maxY;
            StatProbPlots.StatNormalPlot(V(7.6993012392, 9.3627212721, 10.6372787279, 12.3006987608), x, y, out minX, out maxX, out minY, out maxY, null, true);
            Assert.Equal(-0.318639, y.Values[1], 5);
            Assert.Equal(7.6993012392, minX, 9);
            Assert.Equal(-1.150349, minY, 5);
            Assert.Equal(1.150349, maxY, 5);
        }
    }
}
