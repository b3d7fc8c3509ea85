/*
 * Checks an np chart with varying sample sizes and the standard error at the middle of a normal
 * plot. It also checks that every stepwise model keeps the same two regressors, each against a
 * value worked out by formula.
 */
using System;
using JalraVik;
using Xunit;
using Zalveria.Stats;
using Zalveria.Stats.Units;

namespace ZalveriaStats.Tests
{
    public partial class StatsJobTests
    {
        [Fact]
        public void NPChartWithSampleSizes()
        {
            // p = 36/820; CL = n p, UCL = n p + z(0.997) sqrt(n p (1 - p)).
            TVec d = V(4, 6, 3, 5, 7, 2, 4, 5), draw = new TVec(), cl = new TVec(), ucl = new TVec(), lcl = new TVec();
            // Defects sum to 36 over 820 items, so the first centre line is 100 × 36/820 = 4.3902.
            StatControlCharts.QCNPChart(d, V(100, 120, 90, 110, 100, 95, 105, 100), draw, cl, ucl, lcl, 0.997);
            // The plotted points are the defect counts themselves.
            Assert.Equal(A(d), A(draw));
            Assert.Equal(4.390243902439024, cl.Values[0], 10);
            Assert.Equal(10.01984478969218, ucl.Values[0], 8);
        }

        [Fact]
        public void NormalPlotStdErrOfTheMiddlePoint()
        {
            // p = 0.5, z = 0: sqrt(p(1-p)/n) / (slope * phi(0)).
            TVec x = new TVec(), y = new TVec(), se = new TVec();
            double minX, maxX, minY, maxY;
            StatProbPlots.StatNormalPlot(V(3.2, 1.7, 4.8, 2.5, 6.1, 3.9, 2.2, 5.4, 3.0), x, y, out minX, out maxX, out minY, out maxY, se, false);
            Assert.Equal(0.73793307, se.Values[4], 7);
        }

        [Fact]
        public void StepwiseModelsKeepA1AndA3()
        {
            // y = 2 + 3 a1 - 2 a3 + 0.1 sin(2i); least squares on a1, a3 alone gives these B.
            double[] a = new double[80], y = new double[20];
            for (int i = 0; i < 20; i++)
            {
                // A is filled row by row as 20 rows of 4 columns; y depends only on columns 0 and
                // 2.
                a[4 * i] = i; a[4 * i + 1] = i % 5; a[4 * i + 2] = i * 7 % 11; a[4 * i + 3] = i * i % 6;
                y[i] = 2 + 3 * a[4 * i] - 2 * a[4 * i + 2] + 0.1 * Math.Sin(2 * i);
            }
            foreach (TStepwiseModel model in Enum.GetValues(typeof(TStepwiseModel)))
            {
                TMtxStepwiseReg reg = new TMtxStepwiseReg();
                reg.A = M(20, 4, a);
                reg.Y = V(y);
                reg.Model = model;
                reg.Recalc();
                double[] b = A(reg.RegressResult.B);
                // B holds the intercept plus one coefficient per column, so 5 values. Columns 1
                // and 3 (b[2] and b[4]) stay out of the model at 0.
                Assert.Equal(5, b.Length);
                Assert.Equal(2.01465546, b[0], 6);
                Assert.Equal(2.99933538, b[1], 6);
                Assert.Equal(-2.00153643, b[3], 6);
                Assert.Equal(0.0, b[2]);
                Assert.Equal(0.0, b[4]);
            }
        }
    }
}
