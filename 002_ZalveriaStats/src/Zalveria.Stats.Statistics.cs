/*
 * Runs statistical tests on a real-valued sample vector or matrix: a binned chi-square
 * goodness-of-fit test, a normality test from the largest gap between empirical and normal CDF,
 * two Shapiro-type normality tests, a skewness-kurtosis test, an outlier test, a dispatcher to
 * Anderson-Darling helpers, an eigenvalue-equality test and a principal-component split. The tests
 * share one pattern: report complex data through ERaise, allocate work vectors with
 * MtxVec.CreateIt and release them in a finally block, preset the statistic and significance to
 * NaN and hRes to hrNan, then set hRes to hrReject or hrNotReject once the numbers are known. Most
 * of them catch any exception and raise it again through ERaise with the method name in front of
 * the message. These methods read and write no fields; they work on their arguments and local work
 * vectors.
 */
using System;
using Borland.Delphi;
using JalraVik;
using JalraVik.Units;
namespace Zalveria.Stats
{
    namespace Units
    {
        using Zalveria.Stats;
        public sealed partial class Statistics
        {
            /// <summary>
            /// Tests whether Data follows Distribution by binning it. It fits the distribution's
            /// parameters to Data, builds a NumBins histogram, turns the fitted CDF at the bin
            /// edges into expected counts, and hands observed and expected counts with the reduced
            /// degrees of freedom to the count-based GOFChi2Test overload, which fills hRes and
            /// Signif. There is no catch here, so exceptions from fitting or binning reach the
            /// caller unchanged after the finally block frees the work vectors.
            /// </summary>
            public static void GOFChi2Test
            (
                JalraVik.TVec Data,
                JalraVik.TDistribution Distribution,
                int NumBins,
                out Zalveria.Stats.THypothesisResult hRes,
                out double Signif,
                THypothesisType hType = THypothesisType.htTwoTailed,
                double Alpha = 0.05
            )
            {
                int DoF;
                // Parm holds the fitted parameters in the order each fit returns them; df takes
                // the integer result of the chi-square fit and the first Erlang parameter. A
                // distribution not listed in the switches leaves Parm at zero and df at 0.
                double[] Parm = new double[2];
                int df = default;
                if (Data.Complex)
                {
                    JalraVik.Units.Math387.ERaise("GOFChi2Test: Data.Complex");
                }
                JalraVik.TVec Freq, CDF, BinEdge;
                JalraVik.Units.MtxVec.CreateIt(out Freq, out CDF, out BinEdge);
                try
                {
                    // First pass: estimate the parameters from the raw data. Each case here must
                    // match the case of the same family in the CDF switch below, which reads the
                    // same Parm slots and df.
                    switch (Distribution)
                    {
                        case JalraVik.TDistribution.dtBeta:
                            BetaFit(Data, out Parm[0], out Parm[1], 500, 0.00000001);
                            break;
                        case JalraVik.TDistribution.dtChiSquare:
                            ChiSquareFit(Data, out df);
                            break;
                        case JalraVik.TDistribution.dtErlang:
                            ErlangFit(Data, out df, out Parm[1]);
                            break;
                        case JalraVik.TDistribution.dtExponent:
                            ExponentFit(Data, out Parm[0]);
                            break;
                        case JalraVik.TDistribution.dtGamma:
                            GammaFit(Data, out Parm[0], out Parm[1], 500, 0.00000001);
                            break;
                        case JalraVik.TDistribution.dtLaplace:
                            LaplaceFit(Data, out Parm[0], out Parm[1]);
                            break;
                        case JalraVik.TDistribution.dtLogNormal:
                            LogNormalFit(Data, out Parm[0], out Parm[1]);
                            break;
                        case JalraVik.TDistribution.dtMaxwell:
                            MaxwellFit(Data, out Parm[0]);
                            break;
                        case JalraVik.TDistribution.dtNormal:
                            NormalFit(Data, out Parm[0], out Parm[1]);
                            break;
                        case JalraVik.TDistribution.dtRayleigh:
                            RayleighFit(Data, out Parm[0]);
                            break;
                        case JalraVik.TDistribution.dtUniform:
                            UniformFit(Data, out Parm[0], out Parm[1]);
                            break;
                        case JalraVik.TDistribution.dtWeibull:
                            WeibullFit(Data, out Parm[0], out Parm[1], 500, 0.00000001);
                            break;
                    }
                    // Histogram fills Freq and BinEdge; the next switch evaluates the fitted CDF
                    // at every entry of BinEdge, so observed and expected values refer to the same
                    // bins.
                    Histogram(Data, NumBins, Freq, BinEdge, false);
                    switch (Distribution)
                    {
                        case JalraVik.TDistribution.dtBeta:
                            JalraVik.Units.Probabilities.BetaCDF(BinEdge, Parm[0], Parm[1], CDF);
                            break;
                        case JalraVik.TDistribution.dtChiSquare:
                            JalraVik.Units.Probabilities.ChiSquareCDF(BinEdge, df, CDF);
                            break;
                        case JalraVik.TDistribution.dtErlang:
                            JalraVik.Units.Probabilities.ErlangCDF(BinEdge, df, Parm[1], CDF);
                            break;
                        case JalraVik.TDistribution.dtExponent:
                            JalraVik.Units.Probabilities.ExpCDF(BinEdge, Parm[0], CDF);
                            break;
                        case JalraVik.TDistribution.dtGamma:
                            JalraVik.Units.Probabilities.GammaCDF(BinEdge, Parm[0], Parm[1], CDF);
                            break;
                        case JalraVik.TDistribution.dtLaplace:
                            JalraVik.Units.Probabilities.LaplaceCDF(BinEdge, Parm[0], Parm[1], CDF);
                            break;
                        case JalraVik.TDistribution.dtLogNormal:
                            JalraVik.Units.Probabilities.LogNormalCDF(BinEdge, Parm[0], Parm[1], CDF);
                            break;
                        case JalraVik.TDistribution.dtMaxwell:
                            JalraVik.Units.Probabilities.MaxwellCDF(BinEdge, Parm[0], CDF);
                            break;
                        case JalraVik.TDistribution.dtNormal:
                            JalraVik.Units.Probabilities.NormalCDF(BinEdge, Parm[0], Parm[1], CDF);
                            break;
                        case JalraVik.TDistribution.dtWeibull:
                            JalraVik.Units.Probabilities.WeibullCDF(BinEdge, Parm[0], Parm[1], CDF);
                            break;
                        case JalraVik.TDistribution.dtRayleigh:
                            JalraVik.Units.Probabilities.RayleighCDF(BinEdge, Parm[0], CDF);
                            break;
                        case JalraVik.TDistribution.dtUniform:
                            JalraVik.Units.Probabilities.UniformCDF(BinEdge, Parm[0], Parm[1], CDF);
                            break;
                    }
                    // Differences of the CDF between neighbouring edges give the probability of
                    // each bin, and multiplying by the sample size turns them into expected counts
                    // comparable with Freq. Example: two edges with CDF 0.2 and 0.5 and 100
                    // samples give 30 expected in that bin.
                    CDF.Difference(1);
                    CDF.Mul(Data.Length);
                    // DoF first counts the fitted parameters, two or one per family; a
                    // distribution outside the switch keeps this default of 1.
                    DoF = 1;
                    switch (Distribution)
                    {
                        case JalraVik.TDistribution.dtBeta:
                        case JalraVik.TDistribution.dtErlang:
                        case JalraVik.TDistribution.dtGamma:
                        case JalraVik.TDistribution.dtLaplace:
                        case JalraVik.TDistribution.dtLogNormal:
                        case JalraVik.TDistribution.dtNormal:
                        case JalraVik.TDistribution.dtUniform:
                        case JalraVik.TDistribution.dtWeibull:
                            DoF = 2;
                            break;
                        case JalraVik.TDistribution.dtChiSquare:
                        case JalraVik.TDistribution.dtExponent:
                        case JalraVik.TDistribution.dtMaxwell:
                        case JalraVik.TDistribution.dtRayleigh:
                            DoF = 1;
                            break;
                    }
                    // Degrees of freedom are bins minus one minus fitted parameters; for 10 bins
                    // and a normal fit this gives 10 - 1 - 2 = 7.
                    DoF = -DoF + Freq.Length - 1;
                    // The count-based overload does the chi-square comparison and the verdict;
                    // this method only prepares its inputs.
                    GOFChi2Test(Freq, CDF, Data.Length, DoF, out hRes, out Signif, hType, Alpha);
                }
                finally
                {
                    JalraVik.Units.MtxVec.FreeIt(ref Freq, ref CDF, ref BinEdge);
                }
            }
            /// <summary>
            /// Tests Data for normality with mean and standard deviation estimated from the sample.
            /// The statistic is the largest absolute gap between the empirical CDF and the standard
            /// normal CDF of the standardised points, and its significance comes from
            /// LillieStatMonteCarlo rather than a closed form. Returns the statistic; hRes is
            /// hrReject when Signif is at most Alpha.
            /// </summary>
            public static double GOFLillieTest(JalraVik.TVec Data, out Zalveria.Stats.THypothesisResult hRes, out double Signif, double Alpha = 0.05, double MCTol2 = 0.0001)
            {
                double Val, Mean;
                double Result = JalraVik.Units.Math387.NAN;
                hRes = Zalveria.Stats.THypothesisResult.hrNan;
                Signif = JalraVik.Units.Math387.NAN;
                if (Data.Complex)
                {
                    JalraVik.Units.Math387.ERaise("GOFLillieTest: Data.Complex");
                }
                if (Data.Length < 4)
                {
                    JalraVik.Units.Math387.ERaise("GOFLillieTest: Data.Length<4");
                }
                try
                {
                    double StdDev;
                    JalraVik.TVec DataE, F;
                    JalraVik.Units.MtxVec.CreateIt(out DataE, out F);
                    JalraVik.TVec yp, ds;
                    JalraVik.Units.MtxVec.CreateIt(out yp, out ds);
                    try
                    {
                        // Work on a sorted copy so the caller's Data keeps its order.
                        DataE.Copy(Data);
                        DataE.SortAscend();
                        // EmpiricalCDF fills F and ds from the sorted values; F is standardised
                        // next and ds supplies the empirical step heights.
                        EmpiricalCDF(DataE, F, ds);
                        Mean = Data.Mean();
                        StdDev = Data.StdDev(Mean);
                        // The standardisation uses the mean and sample standard deviation of Data
                        // itself, not known parameters, and the simulated significance below is
                        // computed for that situation.
                        DataE.Normalize(F, Mean, StdDev);
                        JalraVik.Units.Probabilities.NormalCDF(DataE, 0.0, 1.0, yp);
                        // DataE is reused as a buffer of twice yp's length: the first half holds
                        // ds minus yp with both read from index 0, the second half ds read from
                        // index 1 minus yp. Each normal CDF value is thus compared with the
                        // empirical step on both sides of its point. This reads ds up to index
                        // yp.Length, so ds must be at least one entry longer than yp.
                        DataE.Size(2 * yp.Length);
                        DataE.Sub(ds, yp, 0, 0, 0, yp.Length);
                        DataE.Sub(ds, yp, 1, 0, yp.Length, yp.Length);
                        DataE.Abs();
                        // After Abs, the maximum over both halves is the statistic returned to the
                        // caller.
                        Val = DataE.Max();
                        Result = Val;
                        double TwoVal2;
                        // The significance of the statistic for this sample size is estimated by
                        // simulation, with Alpha and MCTol2 passed through; Signif becomes the
                        // method's p-value.
                        LillieStatMonteCarlo(Val, Data.Length, out TwoVal2, out Signif, Alpha, MCTol2);
                        // Default verdict; a non-finite Signif overrides it with hrNan, otherwise
                        // Signif at or below Alpha rejects normality.
                        hRes = Zalveria.Stats.THypothesisResult.hrNotReject;
                        if (JalraVik.Units.Math387.IsNanInf(Signif))
                        {
                            hRes = Zalveria.Stats.THypothesisResult.hrNan;
                        }
                        else if (Signif <= Alpha)
                        {
                            hRes = Zalveria.Stats.THypothesisResult.hrReject;
                        }
                    }
                    finally
                    {
                        JalraVik.Units.MtxVec.FreeIt(ref yp, ref ds);
                        JalraVik.Units.MtxVec.FreeIt(ref DataE, ref F);
                    }
                }
                catch (Exception ex)
                {
                    JalraVik.Units.Math387.ERaise("GOFLillieTest : " + ex.Message);
                }
                return Result;
            }
            /// <summary>
            /// Computes the Shapiro-Wilk W for 3 to 5000 values and its normal-approximation
            /// significance. It builds weights from expected normal order scores with corrected end
            /// weights, applies them to the sorted, centred data, then maps ln(1 - W) to a standard
            /// normal score with one of two polynomial fits chosen by n. Returns W; Signif is
            /// adjusted to hType before it is compared with Alpha.
            /// </summary>
            public static double ShapiroWilks
            (
                JalraVik.TVec Data,
                out Zalveria.Stats.THypothesisResult hRes,
                out double Signif,
                THypothesisType hType = THypothesisType.htTwoTailed,
                double Alpha = 0.05
            )
            {
                int n;
                double mu, sig2, w, y, sigy, W1, u;
                double Result = JalraVik.Units.Math387.NAN;
                hRes = Zalveria.Stats.THypothesisResult.hrNan;
                Signif = JalraVik.Units.Math387.NAN;
                if (Data.Complex)
                {
                    JalraVik.Units.Math387.ERaise("ShapiroWilks: Data.Complex");
                }
                if (Data.Length < 3 || Data.Length > 5000)
                {
                    JalraVik.Units.Math387.ERaise("ShapiroWilks: (Data.Length<3) or (Data.Length>5000)");
                }
                try
                {
                    JalraVik.TVec m, W, c;
                    JalraVik.Units.MtxVec.CreateIt(out m, out W, out c);
                    try
                    {
                        n = Data.Length;
                        // u holds ln n for the large-sample branch and w holds 1/sqrt(n) for the
                        // end-weight polynomials.
                        u = Borland.Delphi.Units.System.Ln(n);
                        w = 1.0 / Borland.Delphi.Units.System.Sqrt(n);
                        m.Size(n);
                        m.Ramp(1.0, 1.0);
                        // Plotting positions (i - 0.375)/(n + 0.25) for i = 1..n; for n = 10 the
                        // first is 0.625/10.25, about 0.061.
                        W.Normalize(m, 0.375, n + 0.25);
                        // m becomes the standard normal quantiles of those positions, the expected
                        // order scores, symmetric around zero.
                        JalraVik.Units.Probabilities.NormalCDFInv(W, 0.0, 1.0, m);
                        sig2 = m.DotProd(m);
                        // W is m scaled to unit length; sig2 keeps the squared length for the mu
                        // correction below.
                        W.Normalize(m, 0.0, Borland.Delphi.Units.System.Sqrt(sig2));
                        c.Size(n);
                        // -999 marks entries not yet set; every entry is overwritten by the end
                        // assignments and the middle copy, or by c.Copy(W) when n is 3.
                        c.SetVal(-999.0);
                        // The two largest weights are the unit-scaled scores plus polynomial
                        // corrections in w = 1/sqrt(n).
                        c.Values[n - 1] = W.Values[n - 1] + 0.221157 * w - 0.147981 * JalraVik.Units.Math387.Sqr(w) - 2.07119 * JalraVik.Units.Math387.IntPower(w, 3) + 4.434685 * JalraVik.Units.Math387.IntPower(w, 4) - 2.706056 * JalraVik.Units.Math387.IntPower(w, 5);
                        c.Values[n - 2] = W.Values[n - 2] + 0.042981 * w - 0.293762 * JalraVik.Units.Math387.Sqr(w) - 1.752461 * JalraVik.Units.Math387.IntPower(w, 3) + 5.682633 * JalraVik.Units.Math387.IntPower(w, 4) - 3.582633 * JalraVik.Units.Math387.IntPower(w, 5);
                        // The two smallest weights mirror the two largest with opposite sign,
                        // keeping the weights antisymmetric. For n = 4 these four assignments fill
                        // every weight and the middle copy below has length zero.
                        c.Values[1] = -c.Values[n - 2];
                        c.Values[0] = -c.Values[n - 1];
                        // mu is the squared length of the scores without the four end scores,
                        // divided by what remains of unit length after the four corrected end
                        // weights; dividing the middle scores by sqrt(mu) then gives the whole
                        // weight vector unit squared length. The floor near 2.2e-16 keeps mu
                        // positive so that mu to the power -0.5 stays finite.
                        mu = JalraVik.Units.Math387.Max(2.220446049250313E-16, (sig2 - 2.0 * JalraVik.Units.Math387.Sqr(m.Values[n - 1]) - 2.0 * JalraVik.Units.Math387.Sqr(m.Values[n - 2])) / (1.0 - 2.0 * JalraVik.Units.Math387.Sqr(c.Values[n - 1]) - 2.0 * JalraVik.Units.Math387.Sqr(c.Values[n - 2])));
                        // Only the middle n - 4 entries come from the normal scores. The two
                        // entries at each end were set above, so the copy starts at index 2.
                        // Three values have no middle entries: their weights are the normalised
                        // scores -sqrt(1/2), 0, sqrt(1/2) themselves.
                        if (n == 3)
                            c.Copy(W);
                        else
                        {
                            c.Copy(m, 2, 2, n - 4);
                            c.Mul(JalraVik.Units.Math387.Power(mu, -0.5), 2, n - 4);
                        }
                        // m is reused for the data: a sorted copy shifted to zero mean, so Data
                        // itself is not changed.
                        m.Copy(Data);
                        m.SortAscend();
                        m.Add(-m.Mean());
                        // The weights are applied to the order statistics, the sorted data. W is
                        // the squared weighted sum divided by the sum of squared deviations from
                        // the mean.
                        y = c.Mul(m).Sum();
                        sigy = m.DotProd(m);
                        // With weights of unit squared length, W1 is a squared correlation-type
                        // ratio that the Cauchy-Schwarz inequality keeps at or below 1; values
                        // close to 1 agree with normality.
                        W1 = y * y / sigy;
                        Result = W1;
                        double pw;
                        // Small-sample branch. It uses a different normalising transform of 1 - W,
                        // with mean, spread and offset given as polynomials in n. For n = 3 the
                        // other branch is taken.
                        if (n > 3 && n < 12)
                        {
                            // In this branch mu is reused as an offset, sig2 as the mean and
                            // exponent1 as the spread of the transformed value; for n = 5, mu =
                            // -2.273 + 2.295 = 0.022.
                            mu = -2.273 + 0.459 * n;
                            sig2 = 0.544 - 0.39978 * n + 0.025054 * JalraVik.Units.Math387.Sqr(n) - 0.0006714 * JalraVik.Units.Math387.IntPower(n, 3);
                            var exponent1 = Borland.Delphi.Units.System.Exp(1.3822 - 0.77857 * n + 0.062767 * JalraVik.Units.Math387.Sqr(n) - 0.0020322 * JalraVik.Units.Math387.IntPower(n, 3));
                            // u is overwritten here; it held ln n, which this branch does not use.
                            u = -Borland.Delphi.Units.System.Ln(mu - Borland.Delphi.Units.System.Ln(1.0 - W1));
                            pw = (u - sig2) / exponent1;
                        }
                        else
                        {
                            // For n of 3 or at least 12, the mean and spread of ln(1 - W) are
                            // polynomials in u = ln n; sig2 is reused as the mean, exponent1 as
                            // the spread, and pw is the standardised value.
                            sig2 = (-1.5861 - 0.31082 * u) - 0.083751 * JalraVik.Units.Math387.Sqr(u) + 0.0038915 * JalraVik.Units.Math387.IntPower(u, 3);
                            var exponent1 = Borland.Delphi.Units.System.Exp(-0.4803 - 0.082676 * u + 0.0030302 * JalraVik.Units.Math387.Sqr(u));
                            u = Borland.Delphi.Units.System.Ln(1.0 - W1);
                            pw = (u - sig2) / exponent1;
                        }
                        // A small W gives a large pw and a lower-tail value near 1, so
                        // htRightTailed, which takes 1 - Signif, is the side where departures from
                        // normality give small values; htTwoTailed takes the smaller tail, and
                        // other types keep the lower tail.
                        Signif = JalraVik.Units.Probabilities.NormalCDF(pw, 0.0, 1.0);
                        if (hType == THypothesisType.htRightTailed)
                        {
                            Signif = 1.0 - Signif;
                        }
                        else if (hType == THypothesisType.htTwoTailed)
                        {
                            Signif = JalraVik.Units.Math387.Min(Signif, 1.0 - Signif);
                        }
                        // Verdict: hrNan if either Signif or W is not finite, hrReject if Signif
                        // is at most Alpha, otherwise hrNotReject.
                        hRes = Zalveria.Stats.THypothesisResult.hrNotReject;
                        if (JalraVik.Units.Math387.IsNanInf(Signif) || JalraVik.Units.Math387.IsNanInf(Result))
                        {
                            hRes = Zalveria.Stats.THypothesisResult.hrNan;
                        }
                        else if (Signif <= Alpha)
                        {
                            hRes = Zalveria.Stats.THypothesisResult.hrReject;
                        }
                    }
                    finally
                    {
                        JalraVik.Units.MtxVec.FreeIt(ref m, ref W, ref c);
                    }
                }
                catch (Exception ex)
                {
                    JalraVik.Units.Math387.ERaise("ShapiroWilks : " + ex.Message);
                }
                return Result;
            }
            /// <summary>
            /// Computes the Shapiro-Francia statistic. It follows ShapiroWilks but uses the
            /// unit-scaled normal scores as weights with no end correction, then standardises ln(1
            /// - W) with a mean and spread taken from ln n and ln(ln n). No bounds on the length
            /// are checked here.
            /// </summary>
            public static double ShapiroFrancia
            (
                JalraVik.TVec Data,
                out Zalveria.Stats.THypothesisResult hRes,
                out double Signif,
                THypothesisType hType = THypothesisType.htTwoTailed,
                double Alpha = 0.05
            )
            {
                double u, v, w, y, sigy, sig;
                int n;
                double Result = JalraVik.Units.Math387.NAN;
                hRes = Zalveria.Stats.THypothesisResult.hrNan;
                Signif = JalraVik.Units.Math387.NAN;
                if (Data.Complex)
                {
                    JalraVik.Units.Math387.ERaise("ShapiroWilks: Data.Complex");
                }
                try
                {
                    JalraVik.TVec m, W, c;
                    JalraVik.Units.MtxVec.CreateIt(out m, out W, out c);
                    try
                    {
                        n = Data.Length;
                        u = Borland.Delphi.Units.System.Ln(n);
                        m.Size(n);
                        m.Ramp(1.0, 1.0);
                        W.Normalize(m, 0.375, n + 0.25);
                        JalraVik.Units.Probabilities.NormalCDFInv(W, 0.0, 1.0, m);
                        // w first holds the squared length of the scores; it is replaced by the
                        // statistic further down.
                        w = m.DotProd(m);
                        // c is the weight vector; its unit length makes the statistic a squared
                        // correlation with values up to 1.
                        c.Normalize(m, 0.0, Borland.Delphi.Units.System.Sqrt(w));
                        m.Copy(Data);
                        m.SortAscend();
                        m.Add(-m.Mean());
                        y = c.Mul(m).Sum();
                        sigy = m.DotProd(m);
                        w = y * y / sigy;
                        Result = w;
                        // With u still ln n, v is the mean and sig the spread of ln(1 - W). For n
                        // = 100, u is about 4.605, v about -1.2725 + 1.0521 × (1.527 - 4.605) ≈
                        // -4.51 and sig about 0.506.
                        v = -1.2725 + 1.0521 * (Borland.Delphi.Units.System.Ln(u) - u);
                        sig = 1.0308 - 0.26758 * (Borland.Delphi.Units.System.Ln(u) + 2.0 / u);
                        // u is reused here for ln(1 - w) and then for its standardised score.
                        u = Borland.Delphi.Units.System.Ln(1.0 - w);
                        u = (u - v) / sig;
                        // Same tail handling as ShapiroWilks: small W gives a lower-tail value
                        // near 1, right-tailed takes the complement, two-tailed the smaller side.
                        Signif = JalraVik.Units.Probabilities.NormalCDF(u, 0.0, 1.0);
                        if (hType == THypothesisType.htRightTailed)
                        {
                            Signif = 1.0 - Signif;
                        }
                        else if (hType == THypothesisType.htTwoTailed)
                        {
                            Signif = JalraVik.Units.Math387.Min(Signif, 1.0 - Signif);
                        }
                        hRes = Zalveria.Stats.THypothesisResult.hrNotReject;
                        if (JalraVik.Units.Math387.IsNanInf(Signif) || JalraVik.Units.Math387.IsNanInf(Result))
                        {
                            hRes = Zalveria.Stats.THypothesisResult.hrNan;
                        }
                        else if (Signif <= Alpha)
                        {
                            hRes = Zalveria.Stats.THypothesisResult.hrReject;
                        }
                    }
                    finally
                    {
                        JalraVik.Units.MtxVec.FreeIt(ref m, ref W, ref c);
                    }
                }
                catch (Exception ex)
                {
                    JalraVik.Units.Math387.ERaise("ShapiroWilks : " + ex.Message);
                }
                return Result;
            }
            /// <summary>
            /// Tests normality from the skewness and excess kurtosis of the z-scores: n times
            /// (skewness²/6 + kurtosis²/24), compared against a chi-square distribution with 2
            /// degrees of freedom. Returns that statistic.
            /// </summary>
            public static double GOFBeraJarqueTest(JalraVik.TVec Data, out Zalveria.Stats.THypothesisResult hRes, out double Signif, double Alpha = 0.05)
            {
                int n;
                double Cs, k, t, res;
                double Result = JalraVik.Units.Math387.NAN;
                hRes = Zalveria.Stats.THypothesisResult.hrNan;
                Signif = JalraVik.Units.Math387.NAN;
                if (Data.Complex)
                {
                    JalraVik.Units.Math387.ERaise("GOFBeraJarqueTest: Data.Complex");
                }
                if (Data.Length == 0)
                {
                    JalraVik.Units.Math387.ERaise("GOFBeraJarqueTest: Data.Length = 0");
                }
                try
                {
                    JalraVik.TVec ZData, zt;
                    JalraVik.Units.MtxVec.CreateIt(out ZData, out zt);
                    try
                    {
                        n = Data.Length;
                        // ZScore standardises Data into ZData, so the third and fourth power means
                        // below are the skewness and kurtosis.
                        ZData.ZScore(Data);
                        zt.IntPower(ZData, 3);
                        Cs = zt.Sum() / n;
                        zt.IntPower(ZData, 4);
                        // Subtracting 3 makes k zero for normal data.
                        k = zt.Sum() / n - 3.0;
                        t = JalraVik.Units.Math387.Sqr(Cs) / 6.0 + JalraVik.Units.Math387.Sqr(k) / 24.0;
                        // Example: n = 100, skewness 0.5 and excess kurtosis 1 give 100 × (0.25/6
                        // + 1/24) ≈ 8.33.
                        res = t * n;
                        Result = res;
                        // Upper chi-square tail with 2 degrees of freedom, which equals
                        // exp(-res/2): 8.33 gives about 0.0155, below the default Alpha of 0.05,
                        // so hrReject.
                        Signif = 1.0 - JalraVik.Units.Probabilities.ChiSquareCDF(res, 2);
                        hRes = Zalveria.Stats.THypothesisResult.hrNotReject;
                        if (JalraVik.Units.Math387.IsNanInf(Signif) || JalraVik.Units.Math387.IsNanInf(Result))
                        {
                            hRes = Zalveria.Stats.THypothesisResult.hrNan;
                        }
                        else if (Signif <= Alpha)
                        {
                            hRes = Zalveria.Stats.THypothesisResult.hrReject;
                        }
                    }
                    finally
                    {
                        JalraVik.Units.MtxVec.FreeIt(ref ZData, ref zt);
                    }
                }
                catch (Exception ex)
                {
                    JalraVik.Units.Math387.ERaise("GOFBeraJarqueTest : " + ex.Message);
                }
                return Result;
            }
            /// <summary>
            /// Tests whether the most extreme value is an outlier. G is the largest standardised
            /// distance from the mean, on either side for two-tailed, above the mean for
            /// right-tailed and below it otherwise, and is compared with a critical value from a
            /// Student t quantile with n - 2 degrees of freedom. Returns G; ConfInt is the band
            /// outside which values count as outliers at Alpha.
            /// </summary>
            public static double GrubbsTest
            (
                JalraVik.TVec Data,
                out Zalveria.Stats.THypothesisResult hRes,
                out double Signif,
                out double[] ConfInt,
                THypothesisType hType = THypothesisType.htTwoTailed,
                double Alpha = 0.05
            )
            {
                int n;
                double G, TwoVal1, Mean, TwoVal2, SurvAlpha, t;
                double Result = JalraVik.Units.Math387.NAN;
                hRes = Zalveria.Stats.THypothesisResult.hrNan;
                Signif = JalraVik.Units.Math387.NAN;
                ConfInt = new double[2];
                if (Data.Complex)
                {
                    JalraVik.Units.Math387.ERaise("GrubbsTest: Data.Complex");
                }
                try
                {
                    JalraVik.TVec DataE;
                    JalraVik.Units.MtxVec.CreateIt(out DataE);
                    try
                    {
                        n = Data.Length;
                        // Alpha is split over the n candidate points, and halved again for two
                        // tails.
                        double SurvAlpha0 = Alpha / n;
                        if (hType == THypothesisType.htTwoTailed)
                        {
                            Mean = Data.Mean();
                            DataE.ZScore(Data);
                            DataE.Abs();
                            G = DataE.Max();
                            SurvAlpha0 = 0.5 * Alpha / n;
                        }
                        else
                        {
                            // Any hType other than htTwoTailed and htRightTailed is handled as
                            // left-tailed, taking the distance from the mean down to the minimum.
                            Mean = Data.Mean();
                            TwoVal1 = Data.StdDev(Mean);
                            if (hType == THypothesisType.htRightTailed)
                            {
                                G = (Data.Max() - Mean) / TwoVal1;
                            }
                            else
                            {
                                G = (Mean - Data.Min()) / TwoVal1;
                            }
                        }
                        // Critical t value for the per-point level SurvAlpha0.
                        SurvAlpha = JalraVik.Units.Probabilities.StudentCDFInv(1.0 - SurvAlpha0, n - 2);
                        // TwoVal1 is the critical G: (n - 1)/sqrt(n) × sqrt(t²/(n - 2 + t²)). For
                        // n = 10 two-tailed at 0.05, the t quantile at 0.9975 with 8 degrees of
                        // freedom is about 3.833, giving a critical G of about 2.29.
                        TwoVal1 = (n - 1) * Borland.Delphi.Units.System.Sqrt(SurvAlpha * SurvAlpha / (n * (n - 2 + SurvAlpha * SurvAlpha)));
                        // Inverts the same relation: the t value that the observed G corresponds
                        // to, which feeds Signif.
                        t = Borland.Delphi.Units.System.Sqrt(G * G * n * (n - 2) / ((n - 1) * (n - 1) - G * G * n));
                        // The significance is the upper t tail times n (2n when two-tailed), capped at 1.
                        TwoVal2 = JalraVik.Units.Math387.Min(1.0, (1.0 - JalraVik.Units.Probabilities.StudentCDF(t, n - 2)) * n * (hType == THypothesisType.htTwoTailed ? 2 : 1));
                        Signif = TwoVal2;
                        // The interval is the mean plus and minus the critical G times the sample
                        // standard deviation: points beyond it are outliers at Alpha.
                        double HalfWidth = TwoVal1 * Data.StdDev(Mean);
                        ConfInt[0] = Mean - HalfWidth;
                        ConfInt[1] = Mean + HalfWidth;
                        hRes = Zalveria.Stats.THypothesisResult.hrNotReject;
                        // The verdict compares G with the critical value directly, not Signif with
                        // Alpha; only a non-finite G gives hrNan.
                        if (JalraVik.Units.Math387.IsNanInf(G))
                        {
                            hRes = Zalveria.Stats.THypothesisResult.hrNan;
                        }
                        else if (TwoVal1 < G)
                        {
                            hRes = Zalveria.Stats.THypothesisResult.hrReject;
                        }
                        Result = G;
                    }
                    finally
                    {
                        JalraVik.Units.MtxVec.FreeIt(ref DataE);
                    }
                }
                catch (Exception ex)
                {
                    JalraVik.Units.Math387.ERaise("GrubbsTest : " + ex.Message);
                }
                return Result;
            }
            /// <summary>
            /// Dispatches an Anderson-Darling test by family: normal data goes to ADNormal,
            /// log-normal data to ADNormal after taking logarithms, exponential and Weibull data to
            /// ADWeibull with scale and shape. For any other Distribution both switch branches are
            /// skipped, so Result and Signif stay NaN and hRes ends as hrNan.
            /// </summary>
            public static double AndersonDarling
            (
                JalraVik.TVec Data,
                JalraVik.TDistribution Distribution,
                out Zalveria.Stats.THypothesisResult hRes,
                out double Signif,
                double Alpha = 0.05
            )
            {
                double Result = JalraVik.Units.Math387.NAN;
                hRes = Zalveria.Stats.THypothesisResult.hrNan;
                Signif = JalraVik.Units.Math387.NAN;
                if (Data.Complex)
                {
                    JalraVik.Units.Math387.ERaise("AndersonDarling: Data.Complex");
                }
                try
                {
                    JalraVik.TVec z;
                    JalraVik.Units.MtxVec.CreateIt(out z);
                    try
                    {
                        switch (Distribution)
                        {
                            case JalraVik.TDistribution.dtLogNormal:
                            case JalraVik.TDistribution.dtNormal:
                                if (Distribution == JalraVik.TDistribution.dtLogNormal)
                                {
                                    // Log-normal data is normal on the log scale; z holds the
                                    // logarithms so Data is left untouched.
                                    z.Ln(Data);
                                    Result = ADNormal(z, out Signif, Alpha);
                                }
                                else
                                {
                                    Result = ADNormal(Data, out Signif, Alpha);
                                }
                                break;
                            case JalraVik.TDistribution.dtExponent:
                            case JalraVik.TDistribution.dtWeibull:
                                double scale, shape;
                                if (Distribution == JalraVik.TDistribution.dtExponent)
                                {
                                    // An exponential is handled as the Weibull with shape 1, with
                                    // the sample mean as its scale.
                                    scale = Data.Mean();
                                    shape = 1.0;
                                }
                                else
                                {
                                    WeibullFit(Data, out scale, out shape, 500, 0.00000001);
                                }
                                Result = ADWeibull(Data, scale, shape, out Signif, Alpha);
                                break;
                        }
                        // Same verdict rule as the other tests, applied to whatever the helper
                        // returned.
                        hRes = Zalveria.Stats.THypothesisResult.hrNotReject;
                        if (JalraVik.Units.Math387.IsNanInf(Signif) || JalraVik.Units.Math387.IsNanInf(Result))
                        {
                            hRes = Zalveria.Stats.THypothesisResult.hrNan;
                        }
                        else if (Signif <= Alpha)
                        {
                            hRes = Zalveria.Stats.THypothesisResult.hrReject;
                        }
                    }
                    finally
                    {
                        JalraVik.Units.MtxVec.FreeIt(ref z);
                    }
                }
                catch (Exception ex)
                {
                    JalraVik.Units.Math387.ERaise("AndersonDarling : " + ex.Message);
                }
                return Result;
            }
            /// <summary>
            /// Tests, step by step, whether groups of eigenvalues of Data's covariance matrix are
            /// equal. For each k from p down to 2 it compares the arithmetic and geometric means of
            /// k eigenvalues through a chi-square statistic, stores the significances in SignifVec,
            /// and sets NumDim to the number of leading steps that are significant at Alpha. p is
            /// the column count and n the row count.
            /// </summary>
            public static void BarlettTest(JalraVik.TMtx Data, out int NumDim, JalraVik.TVec SignifVec, double Alpha = 0.05)
            {
                int p, n;
                NumDim = 0;
                try
                {
                    if (Data.Complex)
                    {
                        JalraVik.Units.Math387.ERaise("BarlettTest: Data.Complex = True");
                    }
                    JalraVik.TMtx Cov;
                    JalraVik.Units.MtxVec.CreateIt(out Cov);
                    JalraVik.TVec evl, sml, ssm, di;
                    JalraVik.Units.MtxVec.CreateIt(out evl, out sml, out ssm, out di);
                    try
                    {
                        p = Data.Cols;
                        n = Data.Rows;
                        Covariance(Data, Cov, false);
                        // evl receives the singular values of the covariance matrix, which for a
                        // symmetric positive semi-definite matrix are its eigenvalues; the
                        // reversal fixes the order that all later index arithmetic relies on.
                        Cov.SVD(evl);
                        evl.Reverse();
                        // sml holds cumulative sums of the log eigenvalues, reversed so that each
                        // entry lines up with the step it is subtracted from below.
                        sml.Ln(evl);
                        sml.CumSum(0, -1);
                        sml.Reverse();
                        // n becomes the row count minus one, the multiplier of the statistic.
                        n -= 1;
                        // di holds k for each step: p, p - 1, ..., 2, so there are p - 1 steps and
                        // a single eigenvalue is never tested.
                        di.Size(p - 1);
                        di.Ramp(p, -1.0);
                        // SignifVec first holds di reversed, the divisor that turns eigenvalue sums
                        // into averages; the significances replace it at the end.
                        SignifVec.Reverse(di);
                        // Before the division, ssm[j] is the sum of the first j + 2 entries of
                        // evl: a cumulative sum from index 1 with evl[0] added to every entry.
                        // Dividing by SignifVec, which holds 2, 3, ..., p, turns the sums into
                        // means.
                        ssm.Size(p - 1);
                        ssm.CumSum(evl, 1, 0, p - 1);
                        ssm.Add(evl.Values[0]);
                        ssm.Divide(SignifVec);
                        // Reversed, ssm lines up with di; ssm[i] then becomes n × (k × ln(mean) -
                        // sml[i]), which is n times k times the log ratio of arithmetic to
                        // geometric mean, zero when the k eigenvalues are equal. Example:
                        // eigenvalues 1 and 4 with n = 20 give 20 × (2 ln 2.5 - ln 4) ≈ 8.9.
                        ssm.Reverse();
                        ssm.Ln();
                        ssm.Mul(di);
                        ssm.Sub(sml, 0, 0, p - 1);
                        ssm.Mul(n);
                        // Chi-square with (k - 1)(k + 2)/2 degrees of freedom for the k = di[i]
                        // trailing eigenvalues. NumDim is the first step that is not significant.
                        for (int i = 0; i < p - 1; i++)
                        {
                            // For k = 2 the degrees of freedom are 1 × 4 / 2 = 2, so the 8.9 above
                            // gives about 0.0115. (k - 1)(k + 2) is always even, so the halving
                            // gives a whole number.
                            SignifVec.Values[i] = 1.0 - JalraVik.Units.Probabilities.ChiSquareCDF(ssm.Values[i], (di.Values[i] - 1) * (di.Values[i] + 2) / 2);
                        }
                        // NumDim counts the leading steps with significance below Alpha and stops
                        // at the first step that is not, whatever later steps show; it ranges from
                        // 0 to p - 1.
                        while (NumDim < p - 1 && SignifVec.Values[NumDim] < Alpha)
                        {
                            NumDim++;
                        }
                    }
                    finally
                    {
                        JalraVik.Units.MtxVec.FreeIt(ref Cov);
                        JalraVik.Units.MtxVec.FreeIt(ref evl, ref sml, ref ssm, ref di);
                    }
                }
                catch (Exception ex)
                {
                    JalraVik.Units.Math387.ERaise("BarlettTest : " + ex.Message);
                }
            }
            /// <summary>
            /// Splits a covariance matrix into principal components through its singular value
            /// decomposition. PC and LocalPC receive the factors and EigenVec the singular values,
            /// and VarPct, when given, receives each value as a percentage of their sum. LocalPC is
            /// freed before returning.
            /// </summary>
            public static void PCA(JalraVik.TMtx CovMat, JalraVik.TMtx PC, JalraVik.TVec EigenVec, JalraVik.TVec VarPct = default)
            {
                try
                {
                    double SumSingVals;
                    JalraVik.TMtx LocalPC;
                    JalraVik.Units.MtxVec.CreateIt(out LocalPC);
                    try
                    {
                        CovMat.SVD(LocalPC, EigenVec, PC, true);
                        // VarPct defaults to null; without it only the decomposition is done.
                        if (VarPct != null)
                        {
                            VarPct.Copy(EigenVec);
                            if (CovMat.Complex)
                            {
                                JalraVik.TCplx num, den;
                                num.Re = 100.0;
                                num.Im = 0.0;
                                EigenVec.Sum(out den);
                                // Complex input divides 100 by the complex sum of EigenVec, so the
                                // scale factor is complex as well.
                                VarPct.Mul(JalraVik.Units.Math387.CDiv(num, den));
                            }
                            else
                            {
                                // Example: values 6, 3 and 1 sum to 10 and give percentages 60, 30
                                // and 10; a zero sum gives non-finite percentages.
                                SumSingVals = EigenVec.Sum();
                                VarPct.Mul(100.0 / SumSingVals);
                            }
                        }
                    }
                    finally
                    {
                        JalraVik.Units.MtxVec.FreeIt(ref LocalPC);
                    }
                }
                catch (Exception ex)
                {
                    JalraVik.Units.Math387.ERaise("PCA : " + ex.Message);
                }
            }
        }
    }
}
