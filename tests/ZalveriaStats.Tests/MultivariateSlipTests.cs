using System;
using JalraVik;
using Xunit;
using Zalveria.Stats.Units;

namespace ZalveriaStats.Tests
{
    public partial class StatsJobTests
    {
        [Fact]
        public void VarimaxRotationWithNormalisation()
        {
            TMtx y = new TMtx(), r = new TMtx();
            Statistics.OrthogonalRotation(M(4, 2, .8, .3, .7, .4, .3, .8, .2, .7), y, r, 1, true, 1.49011611938477E-08, 200);
            Assert.Equal(0.99857791, Math.Abs(r[0, 0]), 3);
            Assert.Equal(0.81485588, Math.Abs(y[0, 0]), 3);   // (L R) row 0, back in the rows' own lengths
            Assert.Equal(0.25692392, Math.Abs(y[0, 1]), 3);
            // Orthomax with Gamma 2 by plane rotations: the angle that maximises
            // sum(y^4) - Gamma / n (sum y^2)^2 over the n = 4 rows is 0.04911.
            Statistics.OrthogonalRotation(M(4, 2, .8, .3, .7, .4, .3, .8, .2, .7), y, r, 2, false, 1e-10, 200);
            Assert.Equal(0.81376280, y[0, 0], 1e-5);
            Assert.Equal(0.26036532, y[0, 1], 1e-5);
        }

        [Fact]
        public void PcaResidualsInDataUnitsAndChebychevDistance()
        {
            // Residual = X - (mean + (Z V1 V1') * std), one correlation component kept.
            TMtx res = new TMtx();
            Statistics.PCAResiduals(M(6, 3, 2.5, 2.4, 1.2, 0.5, 0.7, 0.3, 2.2, 2.9, 1.1, 1.9, 2.2, 0.8, 3.1, 3.0, 1.6, 2.3, 2.7, 0.9), 1, res);
            Assert.Equal(new[] { 0.09691992, -0.21681726, 0.06085567 }, new[] { res[0, 0], res[0, 1], res[0, 2] }, (a, b) => Math.Abs(a - b) < 1e-6);

            TMtx d = new TMtx();
            Statistics.PairwiseDistance(M(5, 2, 0, 0, 3, 0, 0, 4, 3, 4, 1, 1), d, 2, Zalveria.Stats.TPWDistMethod.pwdistChebychev);
            Assert.Equal(4, d[0, 3]);   // max(3, 4)
            Assert.Equal(4, d[3, 0]);
        }

        [Fact]
        public void ArimaForecastInDataUnitsWithDrift()
        {
            // d = 1, AR(1) 0.2 on the differences (mean m = 7.3 / 19): each step adds m + 0.2^k (1.2 - m).
            TVec f = new TVec(), sd = new TVec();
            StatTimeSerAnalysis.ARIMAForecast(V(2.1, 2.9, 3.4, 2.8, 3.9, 4.6, 4.1, 5.0, 5.8, 5.2, 6.1, 6.9, 6.3, 7.2, 7.8, 7.1, 8.3, 8.9, 8.2, 9.4), V(0.2), new TVec(), 1, 3, f, sd);
            Assert.Equal(new[] { 0.68935716, 1.07681031, 1.3748485 }, A(sd), (a, b) => Math.Abs(a - b) < 1e-6);
            double m = 7.3 / 19, y1 = 9.4 + m + 0.2 * (1.2 - m);
            Assert.Equal(y1, f[0], 6);
            Assert.Equal(y1 + m + 0.04 * (1.2 - m), f[1], 6);
        }

        [Fact]
        public void ShortenFilterReportsTheLagOfItsFilter()
        {
            // AR(2) 1.6, -0.7 over 200 values: the lag-1 coefficient 0.94 calls for the two-lag filter.
            TVec x = new TVec(), s = new TVec(), filter = new TVec();
            int tau;
            x.Size(200);
            for (int t = 0; t < 200; t++) x.Values[t] = Math.Sin(t * t) + (t > 0 ? 1.6 * x.Values[t - 1] : 0) - (t > 1 ? 0.7 * x.Values[t - 2] : 0);
            StatTimeSerAnalysis.ShortenFilter(x, s, out tau, filter);
            Assert.Equal(2, tau);
            Assert.Equal(198, s.Length);
            Assert.Equal(new[] { 1, -1.6168056, 0.7130977 }, A(filter), (a, b) => Math.Abs(a - b) < 1e-4);

            // AR(1) 0.99 over 50 values: one pass at lag 1, filter 1, -lambda.
            x.Size(50);
            for (int t = 0; t < 50; t++) x.Values[t] = Math.Sin(t * t) + (t > 0 ? 0.99 * x.Values[t - 1] : 0);
            StatTimeSerAnalysis.ShortenFilter(x, s, out tau, filter);
            Assert.Equal(1, tau);
            Assert.Equal(new[] { 1, -0.9860195 }, A(filter), (a, b) => Math.Abs(a - b) < 1e-4);
        }
    }
}
