using System;
using System.Linq;
using JalraVik;
using Xunit;
using Zalveria.Stats;
using Zalveria.Stats.Units;

namespace ZalveriaStats.Tests
{
    public partial class StatsJobTests
    {
        // Expected values from scipy/numpy and the textbook formulas.
        [Fact]
        public void TestsRanksAndBartlettGiveTheRightValues()
        {
            TVec data = V(3, 1, 2, 5), rks = new TVec();
            Statistics.Ranks(data, rks);
            Assert.Equal(new double[] { 3, 1, 2, 4 }, A(rks));
            Assert.Equal(new double[] { 3, 1, 2, 5 }, A(data));

            // One value of each column in every interval [i/5, (i+1)/5).
            TMtx lhc = new TMtx();
            Statistics.LatinHyperCubeDesign(lhc, 5, 2, true, TLHCImprove.lhcImproveMinDist, 4);
            for (int j = 0; j < 2; j++)
                Assert.Equal(new double[] { 0, 1, 2, 3, 4 }, Enumerable.Range(0, 5).Select(i => Math.Floor(5 * lhc[i, j])).OrderBy(c => c));

            THypothesisResult h;
            double p;
            double[] ci;
            TVec x = V(5.1, 4.9, 5.6, 5.8, 6.0, 5.3, 5.5, 6.2, 4.7, 5.9), y2 = V(4.6, 5.05, 4.4, 5.35, 4.8, 5.25, 4.1, 4.95, 5.15, 4.5);
            Statistics.MannWhitneyTest(x, y2, out h, out p, out ci, THypothesisType.htTwoTailed, 0.05, false);
            Assert.Equal(0.006841455757864427, p, 1e-6);
            Statistics.MannWhitneyTest(x, y2, out h, out p, out ci);
            Assert.Equal(0.00815097159350269, p, 1e-6);

            // The Shapiro and Anderson-Darling tests order the data themselves.
            Assert.Equal(0.9813504693587828, Statistics.ShapiroFrancia(x, out h, out p, THypothesisType.htRightTailed), 1e-6);
            Assert.Equal(0.9785, p, 1e-4);
            // Three values: weights -sqrt(1/2), 0, sqrt(1/2), W = 4.5 / (42 / 9).
            Assert.Equal(27.0 / 28, Statistics.ShapiroWilks(V(4, 1, 2), out h, out p), 10);

            Assert.Equal(1.7408343824850472, Statistics.AndersonDarling(V(5.8, 1.2, 1.2, 1.3, 1.3, 1.4, 1.5, 1.6, 2.0, 2.2, 3.5, 1.1), TDistribution.dtNormal, out h, out p), 1e-6);
            Assert.Equal(0.000186, p, 0.01);

            Assert.Equal(2.042302680766412, Statistics.GrubbsTest(V(5.1, 4.9, 5.6, 5.8, 6.0, 5.3, 5.5, 6.2, 4.7, 7.0), out h, out p, out ci), 1e-6);
            Assert.Equal(0.19462488702564845, p, 1e-6);
            // Mean 5.61 plus and minus the critical G times s = 0.6806.
            Assert.Equal(4.0514473880863955, ci[0], 1e-6);
            Assert.Equal(7.168552611913605, ci[1], 1e-6);
            Statistics.GrubbsTest(V(5.1, 4.9, 5.6, 5.8, 6.0, 5.3, 5.5, 6.2, 4.7, 7.0), out h, out p, out ci, THypothesisType.htRightTailed);
            Assert.Equal(4.12895847935974, ci[0], 1e-6);
            Assert.Equal(7.09104152064026, ci[1], 1e-6);

            TMtx x1 = M(6, 2, 2.1, 3.0, 2.5, 3.4, 1.9, 2.8, 2.8, 3.9, 2.2, 3.1, 2.6, 3.3), x2 = M(5, 2, 1.6, 2.6, 1.8, 2.9, 1.5, 2.2, 2.0, 2.7, 1.7, 2.5);
            double v;
            Assert.Equal(13.487091530609815, Statistics.HotellingT2Two(x1, x2, out p, out h, out v), 1e-6);
            Assert.Equal(0.025658832235825272, p, 1e-6);
            // Unequal covariances: T2 ~ v p/(v-p+1) F(p, v-p+1), v = 8.37 taken as 8.
            Statistics.HotellingT2Two(x1, x2, out p, out h, out v, null, false);
            Assert.Equal(0.02494764311885831, p, 1e-6);
            Assert.Equal(12.39864864864867, Statistics.HotellingT2One(x1, V(2, 3), out p, out h), 1e-6);
            Assert.Equal(0.08258648317466281, p, 1e-6);
            // Equal means: the one difference d = x - y, T2 = n mean(d)^2 / var(d) = 6 * 0.81 / 0.016.
            Assert.Equal(303.75, Statistics.HotellingT2One(x1, null, out p, out h), 1e-6);
            // Box's M, one variable, n = 5 each: C^2 > D = 0, F = df2 M / (df1 (df2 / (1 - C + 2 / df2) - M)).
            int df1, df2;
            Statistics.MBoxTest(M(5, 1, 2.1, 2.5, 1.9, 2.8, 2.2), M(5, 1, 1.6, 1.8, 1.5, 2.6, 1.0), out p, out h, out df1, out df2);
            Assert.Equal(0.35612232938996036, p, 1e-6);

            // Kolmogorov-Smirnov of {1, 2, 4} against {8}: every value of the first lies below the second.
            Assert.Equal(1, Statistics.GOFKolmogorov(V(1, 2, 4), V(8), out h, out p), 1e-12);

            // Steps test the last 3 and the last 2 eigenvalues equal: p 6.767e-5 and 0.12527.
            TVec signif = new TVec();
            int numDim;
            Statistics.BarlettTest(M(6, 3, 2.5, 2.4, 1.2, 0.5, 0.7, 0.3, 2.2, 2.9, 1.1, 1.9, 2.2, 0.8, 3.1, 3.0, 1.6, 2.3, 2.7, 0.9), out numDim, signif);
            Assert.Equal(2, signif.Length);
            Assert.Equal(6.766977423400267e-05, signif[0], 1e-6);
            Assert.Equal(0.12527356193174333, signif[1], 1e-6);
            Assert.Equal(1, numDim);
        }

        // Expected values from scipy.stats (spearmanr, binomtest, kstest).
        [Fact]
        public void RightTailedAndKolmogorovTestsGiveTheRightValues()
        {
            THypothesisResult h = THypothesisResult.hrNan;
            double rs, p = 0;
            double[] ci = new double[2];
            Statistics.SpearmanRankCorr(V(1, 2, 3, 4, 5, 6, 7, 8, 9, 10), V(2, 1, 4, 3, 6, 5, 8, 7, 10, 9), out rs, out h, out p, ref ci, THypothesisType.htRightTailed, 0.05);
            Assert.Equal(2.7420264992568414e-05, p, 1e-9);
            // 7 of 10 above the median: P(X >= 7) for X ~ B(10, 0.5).
            Statistics.SignTest(V(1, 2, 3, 4, 5, 6, 7, -1, -2, -3), 0, ref h, ref p, ref ci, THypothesisType.htRightTailed, 0.05);
            Assert.Equal(0.171875, p, 1e-9);

            // A reference CDF given on a grid gives the statistic of the standard normal.
            TVec data = V(-1.2, -0.4, 0.1, 0.5, 1.3, 2.0), cdfx = new TVec(), cdfy = new TVec();
            cdfx.Size(1001);
            cdfx.Ramp(-5, 0.01);
            JalraVik.Units.Probabilities.NormalCDF(cdfx, 0, 1, cdfy);
            Assert.Equal(0.23653284874772307, Statistics.GOFKolmogorov(data, out h, out p), 1e-9);
            Assert.Equal(0.23653284874772307, Statistics.GOFKolmogorov(data, out h, out p, cdfx, cdfy), 1e-5);

            // Two samples of 50000 each, half of them apart (D = 0.5): their sizes' product overflows an int.
            TVec a = new TVec(), b = new TVec();
            a.Size(50000); b.Size(50000);
            a.Ramp(0, 1); b.Ramp(25000, 1);
            Assert.Equal(0.5, Statistics.GOFKolmogorov(a, b, out h, out p), 1e-9);
            Assert.Equal(THypothesisResult.hrReject, h);
            Assert.Equal(0, p, 1e-9);
            // Mann-Whitney on the same samples: U = 312500000 (scipy).
            Assert.Equal(312500000, Statistics.MannWhitneyTest(a, b, out h, out p, out ci), 1e-3);
            Assert.Equal(THypothesisResult.hrReject, h);
        }
    }
}
