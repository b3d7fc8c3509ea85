/*
 * Computes percentiles and per-row or per-column ranges of real or complex data, the Spearman rank
 * correlation, and one- and two-sample location tests (sign, Student t, z and Wilcoxon
 * signed-rank). The two-sample sign and Wilcoxon overloads and the paired t test subtract Data2
 * from Data1 into a temporary vector and pass it to the one-sample form with a center of zero. The
 * hypothesis methods share one decision step: Signif is adjusted for the tail chosen by hType, and
 * hRes becomes hrNan when Signif (and in most methods Result) is NaN or infinite, hrReject when
 * Signif <= Alpha, and hrNotReject otherwise. Temporary vectors are released in finally blocks,
 * and exceptions raised inside the try blocks are passed to ERaise again with the method name
 * prefixed.
 */
using System;
using System.Runtime.InteropServices;
using JalraVik;
using JalraVik.Units;
using static JalraVik.Units.Math387;
namespace Zalveria.Stats.Units
{
    public sealed partial class Statistics
    {
        /// <summary>
        /// Fills Percentiles[i] from P[i] by sorting a copy of X ascending and handing that copy to
        /// IntPercentile with Method, so X itself is left unchanged. P needs at least two entries,
        /// Percentiles needs the same count, and complex X is refused.
        /// </summary>
        public static void Percentile(TVec X, double[] P, [In, Out] ref double[] Percentiles, [DefaultParameterValue(TPercentileMethod.pctMethodNPlus)] TPercentileMethod Method)
        {
            int I;
            TVec S;
            // HighP is the last index of P, or -1 when P is null; a one-element P gives 0 and is
            // rejected by the check below, so at least two probabilities are required.
            int HighP = (((P != null)) ? (P.Length) : (0)) - 1;
            if (HighP <= 0)
            {
                ERaise("Percentile: High(P)-Low(P)<=0");
            }

            // Percentiles is not resized here, so the caller must pass an array as long as P; a
            // null array counts as length 0.
            if (HighP != ((((Percentiles != null)) ? (Percentiles.Length) : (0)) - 1))
            {
                ERaise("Percentile: High(P)-Low(P)<>High(Percentiles)-Low(Percentiles)");
            }
            if ((X.Complex))
            {
                ERaise("Percentile: X.Complex");
            }
            try
            {
                S = new TVec();
                ((TMtxVec)S).Copy((TMtxVec)X);
                // The copy is sorted once here, and every entry of P is then read from the same
                // sorted S.
                S.SortAscend();
                try
                {
                    for (I = 0; I <= HighP; I++)
                    {
                        Percentiles[I] = IntPercentile(S, P[I], Method);
                    }
                }

                finally
                {
                    // S was made with new rather than CreateIt, so it is released with Free
                    // instead of FreeIt.
                    Borland.Delphi.TObjectHelper.Free(S);
                }
            }

            catch (Exception E)
            {
                // A failure inside the loop, including one from IntPercentile, is reported again
                // with a "Percentile : " prefix.
                ERaise("Percentile : " + E.Message);
            }

        }

        /// <summary>
        /// Writes the maximum minus the minimum of every row of Src into Result, using D as a
        /// reusable row buffer. Example: the row [3, -1, 5] gives 5 - (-1) = 6.
        /// </summary>
        public static void RangeRows(TMtx Src, TVec Result)
        {
            int I;
            try
            {
                TVec D;
                MtxVec.CreateIt(out D);
                try
                {
                    // Sizing first gives Result the length Src.Rows and Src's complex flag, and
                    // that flag picks the branch below.
                    Result.Size(Src.Rows, Src.Complex);
                    if ((Result.Complex))
                    {
                        for (I = 0; I <= Src.Rows - 1; I++)
                        {
                            // For complex data, Maxc and Minc supply the extreme complex values
                            // and CSub takes their difference, so each range is itself a complex
                            // number.
                            D.GetRow(Src, I);
                            ((TMtxVec)Result).CValues[I] = CSub(((TDenseMtxVec)D).Maxc(), ((TDenseMtxVec)D).Minc());
                        }
                    }
                    else
                    {
                        for (I = 0; I <= Src.Rows - 1; I++)
                        {
                            D.GetRow(Src, I);
                            ((TMtxVec)Result).Values[I] = ((TDenseMtxVec)D).Max() - ((TDenseMtxVec)D).Min();
                        }
                    }
                }

                finally
                {
                    // D is freed in finally, so it is released even when a row copy fails.
                    MtxVec.FreeIt(ref D);
                }
            }

            catch (Exception E)
            {
                ERaise("RangeRows : " + E.Message);
            }

        }

        /// <summary>
        /// Column counterpart of RangeRows: Result is sized to Src.Cols, and each entry is the
        /// maximum minus the minimum of that column, copied into D by GetCol.
        /// </summary>
        public static void RangeCols(TMtx Src, TVec Result)
        {
            int I;
            try
            {
                TVec D;
                MtxVec.CreateIt(out D);
                try
                {
                    Result.Size(Src.Cols, Src.Complex);
                    if ((Result.Complex))
                    {
                        for (I = 0; I <= Src.Cols - 1; I++)
                        {
                            D.GetCol(Src, I);
                            ((TMtxVec)Result).CValues[I] = CSub(((TDenseMtxVec)D).Maxc(), ((TDenseMtxVec)D).Minc());
                        }
                    }
                    else
                    {
                        for (I = 0; I <= Src.Cols - 1; I++)
                        {
                            D.GetCol(Src, I);
                            ((TMtxVec)Result).Values[I] = ((TDenseMtxVec)D).Max() - ((TDenseMtxVec)D).Min();
                        }
                    }
                }

                finally
                {
                    MtxVec.FreeIt(ref D);
                }
            }

            catch (Exception E)
            {
                ERaise("RangeCols : " + E.Message);
            }

        }

        /// <summary>
        /// Spearman rank correlation of X and Y from their tie-corrected ranks, with a Student t
        /// significance and a Fisher-z interval. ConfInt must already hold at least two elements,
        /// because indices 0 and 1 are written without resizing.
        /// </summary>
        public static void SpearmanRankCorr(TVec X, TVec Y, out double Rs, out THypothesisResult hRes, out double Signif, [In, Out] ref double[] ConfInt, [DefaultParameterValue(THypothesisType.htTwoTailed)] THypothesisType hType, [DefaultParameterValue((double)0.05)] double Alpha)
        {
            int N;
            double T1;
            double T;
            double Z;
            double A;
            TVec RX;
            TVec RY;
            TVec D;
            MtxVec.CreateIt(out RX, out RY, out D);
            if ((X.Complex) || (Y.Complex))
            {
                ERaise("SpearmanRankCorr: (X.Complex) or (Y.Complex)");
            }
            if ((X.Length != Y.Length))
            {
                ERaise("SpearmanRankCorr: X.Length <> Y.Length");
            }
            try
            {
                N = X.Length;
                double R;
                // TiedRanks fills RX with the ranks of X and returns in R a tie term that enters
                // the denominators below; R2 plays the same role for Y.
                TiedRanks(X, RX, out R);
                double R2;
                TiedRanks(Y, RY, out R2);
                ((TDenseMtxVec)D).Sub((TMtxVec)RX, (TMtxVec)RY);
                double DSq = ((TDenseMtxVec)D).SumOfSquares();
                // Worked example with R = R2 = 0 and N = 3: T1 = (27 - 3) / 3 = 8, S1 = 4 and S2 =
                // sqrt(4 * 4 / 2) ≈ 2.828. The denominator is then sqrt(2) * 2.828 = 4, so Rs = 1
                // - DSq / 4. Equal ranks give 1, and ranks 1,2,3 against 3,2,1 give DSq = 8 and Rs
                // = -1.
                T1 = (IntPower(N, 3) - N) / 3.0;
                double S1 = (T1 - (R + R2) / 3.0) * 0.5;
                double S2 = System.Math.Sqrt(((T1 * 0.5) - R / 3.0) * ((T1 * 0.5) - R2 / 3.0) / (N - 1));
                Rs = (S1 - DSq) / (System.Math.Sqrt(N - 1) * S2);
                // T converts the correlation to a t statistic with N - 2 degrees of freedom. At Rs
                // = ±1 the divisor 1 - Rs*Rs is zero, so T is infinite, and so is Z below.
                T = Rs * System.Math.Sqrt((double)(N - 2) / (1.0 - Rs * Rs));
                Signif = Probabilities.StudentCDF(T, N - 2);
                // Left-tailed keeps the lower-tail CDF, right-tailed uses the upper tail, and
                // two-tailed doubles the smaller of the two tails.
                if ((hType == THypothesisType.htRightTailed))
                {
                    Signif = 1.0 - Signif;
                }
                else if ((hType == THypothesisType.htTwoTailed))
                {
                    Signif = 2.0 * Math387.Min(Signif, (1.0 - Signif));
                }
                // Z is the Fisher transform of Rs. A is the half-width, sqrt(2) times ErfInv(1 -
                // 2*Alpha) divided by sqrt(N - 3); with Alpha = 0.05 the argument of ErfInv is
                // 0.9. Tanh maps both bounds back to the correlation scale, and N must exceed 3
                // for the root to be real.
                Z = System.Math.Log((1.0 + Rs) / (1.0 - Rs)) * 0.5;
                A = Math387.SQRT2 * Probabilities.ErfInv(1.0 - 2.0 * Alpha) / System.Math.Sqrt(N - 3);
                ConfInt[0] = Math387.Tanh(Z - A);
                ConfInt[1] = Math387.Tanh(Z + A);
                hRes = THypothesisResult.hrNotReject;
                // Only Signif is tested for NaN or infinity here, not Rs.
                if ((Math387.IsNanInf(Signif)))
                {
                    hRes = THypothesisResult.hrNan;
                }
                else if ((Signif <= Alpha))
                {
                    hRes = THypothesisResult.hrReject;
                }
            }

            finally
            {
                MtxVec.FreeIt(ref RX, ref RY, ref D);
            }
        }

        /// <summary>
        /// One-sample sign test. Data is passed through Normalize with Median and 1.0, and the
        /// values above zero and below zero are counted, with exact zeros dropped. The smaller
        /// count is returned. Signif comes from a binomial CDF when there are fewer than 20 nonzero
        /// values and from a normal approximation otherwise.
        /// </summary>
        public static double SignTest(TVec Data, double Median, [In, Out] ref THypothesisResult hRes, [In, Out] ref double Signif, [In, Out] ref double[] ConfInt, [DefaultParameterValue(THypothesisType.htTwoTailed)] THypothesisType hType, [DefaultParameterValue((double)0.05)] double Alpha)
        {
            double Result = Math387.NAN;
            int I;
            if ((Data.Complex))
            {
                ERaise("SignTest: Data.Complex := true");
            }
            // An invalid Alpha is raised as an error here, whereas tTest and ZTest return NaN
            // outputs instead.
            if ((Alpha <= 0.0f) || (Alpha >= 1.0f))
            {
                ERaise("SignTest :(alpha<=0) or (alpha>=1)");
            }
            try
            {
                TVec E;
                MtxVec.CreateIt(out E);
                try
                {
                    // PosNright counts positive values. NNeg starts at the full length and loses
                    // one for each exact zero, so after the loop it is the number of nonzero
                    // values, not of negatives.
                    int PosNright = 0;
                    int NNeg = Data.Length;
                    ((TMtxVec)E).Normalize((TMtxVec)Data, Median, 1.0);
                    double[] E0 = default(double[]);
                    // Enlist exposes E's values as the array E0 for the loop, and the DismissIt in
                    // finally pairs with it.
                    MtxVec.Enlist((TMtxVec)E, ref E0);
                    try
                    {
                        for (I = 0; I <= Data.Length - 1; I++)
                        {
                            if ((E0[I] > 0.0))
                            {
                                PosNright = PosNright + 1;
                            }
                            else if ((E0[I] == 0.0))
                            {
                                NNeg = NNeg - 1;
                            }
                        }
                    }

                    finally
                    {
                        MtxVec.DismissIt(ref E0);
                    }
                    // NPos is therefore the number of negative values. Example: 8 positive, 2
                    // negative and 1 zero give NNeg = 10, PosNright = 8, NPos = 2 and Result = 2.
                    int NPos = NNeg - PosNright;
                    double Smallest = Math387.Min(NPos, PosNright);
                    Result = Smallest;
                    double TS;
                    // Exact branch for fewer than 20 nonzero values. The first BinomCDF call
                    // serves the left tail. Right-tailed uses 1 - BinomCDF(PosNright - 1), or 1.0
                    // when there are no positives. Two-tailed doubles BinomCDF of the smaller
                    // count, for instance 2 * BinomCDF(2, 10, 0.5) in the example above.
                    if ((NNeg < 20))
                    {
                        Signif = Probabilities.BinomCDF(PosNright, NNeg, 0.5);
                        if ((hType == THypothesisType.htRightTailed))
                        {
                            Signif = (PosNright > 0) ? 1.0 - Probabilities.BinomCDF(PosNright - 1, NNeg, 0.5) : 1.0;
                        }
                        else if ((hType == THypothesisType.htTwoTailed))
                        {
                            Signif = 2.0 * Probabilities.BinomCDF((int)System.Math.Round(Smallest), NNeg, 0.5);
                        }

                    }
                    else if ((hType != THypothesisType.htTwoTailed))
                    {
                        // One-tailed normal approximation, without a continuity correction.
                        // Example: 15 positives among 25 nonzero values give TS = (30 - 25) / 5 =
                        // 1.
                        TS = (2.0 * PosNright - NNeg) / System.Math.Sqrt(NNeg);
                        Signif = Probabilities.NormalCDF(TS, 0.0, 1.0);
                        if ((hType == THypothesisType.htRightTailed))
                        {
                            Signif = 1.0 - Signif;
                        }

                    }
                    else
                    {
                        // The two-tailed approximation shrinks |PosNright - NPos| by one as a
                        // continuity correction and negates it, so doubling the lower tail gives a
                        // two-sided probability. Example: 15 against 10 gives TS = -(5 - 1) / 5 =
                        // -0.8.
                        TS = -System.Math.Abs((PosNright - NPos - Math387.Sgn(PosNright - NPos))) / System.Math.Sqrt(NNeg);
                        Signif = 2.0 * Probabilities.NormalCDF(TS, 0.0, 1.0);
                    }

                    // Doubling in the two-tailed branches can exceed 1, for instance when both
                    // counts are equal, so Signif is clipped to 1.
                    if ((Signif > 1.0f))
                    {
                        Signif = 1.0;
                    }
                    hRes = THypothesisResult.hrNotReject;
                    if ((Math387.IsNanInf(Signif)) || (Math387.IsNanInf(Result)))
                    {
                        hRes = THypothesisResult.hrNan;
                    }
                    else if ((Signif <= Alpha))
                    {
                        hRes = THypothesisResult.hrReject;
                    }

                }

                finally
                {
                    MtxVec.FreeIt(ref E);
                }
            }

            catch (Exception E)
            {
                ERaise("SignTest : " + E.Message);
            }

            return Result;
        }

        /// <summary>
        /// Paired sign test: forms Data1 - Data2 in a temporary vector and runs the one-sample test
        /// against a median of zero, so pairs with equal values drop out there as zero differences.
        /// </summary>
        public static double SignTest(TVec Data1, TVec Data2, [In, Out] ref THypothesisResult hRes, [In, Out] ref double Signif, [In, Out] ref double[] ConfInt, [DefaultParameterValue(THypothesisType.htTwoTailed)] THypothesisType hType, [DefaultParameterValue((double)0.05)] double Alpha)
        {
            double Result = Math387.NAN;
            if ((Data1.Length != Data2.Length))
            {
                ERaise("SignTest: (Data1.Length <> Data2.Length)");
            }
            if ((Data1.Complex) || (Data2.Complex))
            {
                ERaise("SignTest: vectors must be real");
            }
            if ((Alpha <= 0.0f) || (Alpha >= 1.0f))
            {
                ERaise("SignTest :(alpha<=0) or (alpha>=1)");
            }
            try
            {
                TVec AMinusB;
                MtxVec.CreateIt(out AMinusB);
                try
                {
                    ((TDenseMtxVec)AMinusB).Sub((TMtxVec)Data1, (TMtxVec)Data2);
                    // hRes, Signif and ConfInt are passed straight through, so the caller sees the
                    // one-sample outputs unchanged.
                    Result = SignTest(AMinusB, 0.0, ref hRes, ref Signif, ref ConfInt, hType, Alpha);
                }

                finally
                {
                    MtxVec.FreeIt(ref AMinusB);
                }
            }

            catch (Exception E)
            {
                ERaise("SignTest : " + E.Message);
            }

            return Result;
        }

        /// <summary>
        /// One-sample Student t test of Data's mean against Mean. Returns the t statistic and sets
        /// Signif for the chosen tail with N - 1 degrees of freedom. ConfInt receives a bound or
        /// interval for the mean, built as the critical t value times the standard error.
        /// </summary>
        public static double tTest(TVec Data, double Mean, [In, Out] ref THypothesisResult hRes, [In, Out] ref double Signif, [In, Out] ref double[] ConfInt, [DefaultParameterValue(THypothesisType.htTwoTailed)] THypothesisType hType, [DefaultParameterValue((double)0.05)] double Alpha)
        {
            double Result = Math387.NAN;
            double T;
            double H;
            int N;
            try
            {
                if ((Data.Complex))
                {
                    ERaise("tTest: Data.Complex = true");
                }
                // An out-of-range Alpha sets every output to NaN and returns NaN instead of
                // raising; ConfInt must still hold two elements.
                if ((Alpha <= 0.0f) || (Alpha >= 1.0f))
                {
                    hRes = THypothesisResult.hrNan;
                    Signif = Math387.NAN;
                    ConfInt[0] = Math387.NAN;
                    ConfInt[1] = Math387.NAN;
                }
                else
                {
                    N = Data.Length;
                    T = ((TDenseMtxVec)Data).Mean();
                    // StdDev is taken about the mean T already computed. Example: N = 4, a sample
                    // mean of 5, Mean = 3 and StdDev 2 give SEmean = 1, Result = 2 and 3 degrees
                    // of freedom.
                    double SEmean = ((TMtxVec)Data).StdDev(T) / System.Math.Sqrt(N);
                    Result = (T - Mean) / SEmean;
                    Signif = Probabilities.StudentCDF(Result, N - 1);
                    // H is the half-width: the critical t at 1 - Alpha/2 for two tails or at 1 -
                    // Alpha for one tail, multiplied by SEmean.
                    if ((hType == THypothesisType.htTwoTailed))
                    {
                        H = Probabilities.StudentCDFInv(1.0 - 0.5 * Alpha, N - 1) * SEmean;
                    }
                    else
                    {
                        H = Probabilities.StudentCDFInv(1.0 - Alpha, N - 1) * SEmean;
                    }

                    // Left-tailed keeps the lower-tail Signif and gives ConfInt = [T - H, +INF].
                    // Right-tailed flips Signif to the upper tail and gives [-INF, T + H].
                    // Two-tailed doubles the smaller tail and gives T ± H.
                    if ((hType == THypothesisType.htLeftTailed))
                    {
                        ConfInt[0] = T - H;
                        ConfInt[1] = Math387.INF;
                    }
                    else if ((hType == THypothesisType.htRightTailed))
                    {
                        Signif = 1.0 - Signif;
                        ConfInt[0] = -Math387.INF;
                        ConfInt[1] = T + H;
                    }
                    else
                    {
                        Signif = 2.0 * Math387.Min(Signif, (1.0 - Signif));
                        H = Probabilities.StudentCDFInv(1.0 - 0.5 * Alpha, N - 1) * SEmean;
                        ConfInt[0] = T - H;
                        ConfInt[1] = T + H;
                    }

                    hRes = THypothesisResult.hrNotReject;
                    if (Math387.IsNanInf(Signif) || Math387.IsNanInf(Result))
                    {
                        hRes = THypothesisResult.hrNan;
                    }
                    else if ((Signif <= Alpha))
                    {
                        hRes = THypothesisResult.hrReject;
                    }

                }
            }

            catch (Exception E)
            {
                ERaise("tTest : " + E.Message);
            }

            return Result;
        }

        /// <summary>
        /// Two-sample t test. In paired mode it runs the one-sample test on Data1 - Data2 against
        /// zero. In unpaired mode it uses a pooled variance with N + N2 - 2 degrees of freedom and
        /// returns the confidence half-width, not the t statistic.
        /// </summary>
        public static double tTest(TVec Data1, TVec Data2, [In, Out] ref THypothesisResult hRes, [In, Out] ref double Signif, [In, Out] ref double[] ConfInt, [DefaultParameterValue(false)] bool Paired, [DefaultParameterValue(THypothesisType.htTwoTailed)] THypothesisType hType, [DefaultParameterValue((double)0.05)] double Alpha)
        {
            double Result = Math387.NAN;
            double T;
            double MS;
            double TS;
            double SHalf;
            int N;
            int N2;
            try
            {
                if ((Data1.Complex) || (Data2.Complex))
                {
                    ERaise("tTest: vectors must be real");
                }
                // The lengths must match only in paired mode; unpaired samples may differ in size.
                if ((Paired) && (Data1.Length != Data2.Length))
                {
                    ERaise("tTest: Data1.Length <> Data2.Length");
                }
                // As in the one-sample form, an invalid Alpha yields NaN outputs and an early
                // return of NaN.
                if ((Alpha <= 0.0f) || (Alpha >= 1.0f))
                {
                    hRes = THypothesisResult.hrNan;
                    Signif = Math387.NAN;
                    ConfInt[0] = Math387.NAN;
                    ConfInt[1] = Math387.NAN;
                    return Result;
                }
                if ((Paired))
                {
                    TVec AMinB;
                    MtxVec.CreateIt(out AMinB);
                    try
                    {
                        ((TDenseMtxVec)AMinB).Sub((TMtxVec)Data1, (TMtxVec)Data2);
                        Result = tTest(AMinB, 0.0, ref hRes, ref Signif, ref ConfInt, hType, Alpha);
                    }

                    finally
                    {
                        MtxVec.FreeIt(ref AMinB);
                    }
                }
                else
                {
                    N = Data1.Length;
                    N2 = Data2.Length;
                    MS = ((TDenseMtxVec)Data1).Mean() - ((TDenseMtxVec)Data2).Mean();
                    // S and S2 are the sums of squared deviations, recovered as (n - 1) times the
                    // squared standard deviation, and SHalf is the pooled standard error of the
                    // difference of means. Example: N = N2 = 5, means 10 and 8 and both StdDev 2
                    // give S = S2 = 16, SHalf = sqrt(32 * 0.4 / 8) ≈ 1.265 and TS ≈ 1.58 with 8
                    // degrees of freedom.
                    double S = (N - 1) * IntPower(((TMtxVec)Data1).StdDev(), 2);
                    double S2 = (N2 - 1) * IntPower(((TMtxVec)Data2).StdDev(), 2);
                    SHalf = System.Math.Sqrt((S + S2) * ((1.0 / N) + (1.0 / N2)) / (N + N2 - 2.0));
                    TS = MS / SHalf;
                    if ((hType == THypothesisType.htTwoTailed))
                    {
                        T = Probabilities.StudentCDFInv(1.0 - 0.5 * Alpha, N + N2 - 2);
                    }
                    else
                    {
                        T = Probabilities.StudentCDFInv(1.0 - Alpha, N + N2 - 2);
                    }

                    // T becomes the half-width of the interval around MS, and this value, not TS,
                    // is what the method returns.
                    T = T * SHalf;
                    Result = T;
                    ConfInt[0] = MS - T;
                    ConfInt[1] = MS + T;
                    // Signif starts as the upper tail of TS, the opposite of the one-sample form.
                    // Left-tailed flips it to the lower tail and opens the upper bound.
                    // Right-tailed keeps it and opens the lower bound. Two-tailed doubles the
                    // smaller tail.
                    Signif = 1.0 - Probabilities.StudentCDF(TS, N + N2 - 2);
                    if ((hType == THypothesisType.htLeftTailed))
                    {
                        Signif = 1.0 - Signif;
                        ConfInt[1] = Math387.INF;
                    }
                    else if ((hType == THypothesisType.htRightTailed))
                    {
                        ConfInt[0] = -Math387.INF;
                    }
                    else
                    {
                        Signif = 2.0 * Math387.Min(Signif, (1.0 - Signif));
                    }

                    hRes = THypothesisResult.hrNotReject;
                    if (Math387.IsNanInf(Signif) || Math387.IsNanInf(Result))
                    {
                        hRes = THypothesisResult.hrNan;
                    }
                    else if ((Signif <= Alpha))
                    {
                        hRes = THypothesisResult.hrReject;
                    }

                }
            }

            catch (Exception E)
            {
                ERaise("tTest : " + E.Message);
            }

            return Result;
        }

        /// <summary>
        /// One-sample z test with a known Sigma. It follows the one-sample tTest but uses the
        /// standard error Sigma / sqrt(N) and standard normal quantiles instead of Student ones,
        /// and it returns the z statistic.
        /// </summary>
        public static double ZTest(TVec Data, double Mean, double Sigma, [In, Out] ref THypothesisResult hRes, [In, Out] ref double Signif, [In, Out] ref double[] ConfInt, [DefaultParameterValue(THypothesisType.htTwoTailed)] THypothesisType hType, [DefaultParameterValue((double)0.05)] double Alpha)
        {
            double Result = Math387.NAN;
            try
            {
                double SEmean;
                if ((Data.Complex))
                {
                    ERaise("ZTest: Data.Complex = true");
                }
                // A zero Sigma joins the invalid-Alpha case, since it would give a zero standard
                // error; all outputs become NaN and NaN is returned.
                if ((Alpha <= 0.0f) || (Alpha >= 1.0f) || (Sigma == 0.0f))
                {
                    hRes = THypothesisResult.hrNan;
                    Signif = Math387.NAN;
                    ConfInt[0] = Math387.NAN;
                    ConfInt[1] = Math387.NAN;
                    return Result;
                }
                int N = Data.Length;
                double T = ((TDenseMtxVec)Data).Mean();
                // Example: N = 16 and Sigma = 4 give SEmean = 1, so a sample mean of 12 tested
                // against Mean = 10 returns Result = 2.
                SEmean = Sigma / System.Math.Sqrt(N);
                Result = (T - Mean) / SEmean;
                Signif = Probabilities.NormalCDF(Result, 0.0, 1.0);
                double H;
                if ((hType == THypothesisType.htTwoTailed))
                {
                    H = Probabilities.NormalCDFInv(1.0 - 0.5 * Alpha, 0.0, 1.0) * SEmean;
                }
                else
                {
                    H = Probabilities.NormalCDFInv(1.0 - Alpha, 0.0, 1.0) * SEmean;
                }

                // The tail handling matches tTest: lower-tail Signif with an open upper bound,
                // upper-tail Signif with an open lower bound, or the doubled smaller tail with a
                // symmetric interval of half-width H.
                if ((hType == THypothesisType.htLeftTailed))
                {
                    ConfInt[0] = T - H;
                    ConfInt[1] = Math387.INF;
                }
                else if ((hType == THypothesisType.htRightTailed))
                {
                    Signif = 1.0 - Signif;
                    ConfInt[0] = -Math387.INF;
                    ConfInt[1] = T + H;
                }
                else
                {
                    Signif = 2.0 * Math387.Min(Signif, (1.0 - Signif));
                    ConfInt[0] = T - H;
                    ConfInt[1] = T + H;
                }

                hRes = THypothesisResult.hrNotReject;
                if (Math387.IsNanInf(Signif) || Math387.IsNanInf(Result))
                {
                    hRes = THypothesisResult.hrNan;
                }
                else if ((Signif <= Alpha))
                {
                    hRes = THypothesisResult.hrReject;
                }

            }

            catch (Exception E)
            {
                ERaise("ZTest : " + E.Message);
            }

            return Result;
        }

        /// <summary>
        /// One-sample Wilcoxon signed-rank test. After Normalize with Median and 1.0, zero values
        /// are dropped and the rest are ranked by absolute value with TiedRanks. Positive and
        /// negative rank sums are then formed, and the smaller sum is returned. Signif uses
        /// WilcoxonSignCDF when there are fewer than 15 nonzero values and a tie-corrected normal
        /// approximation otherwise.
        /// </summary>
        public static double WilcoxonSign(TVec Data, double Median, [In, Out] ref THypothesisResult hRes, [In, Out] ref double Signif, [In, Out] ref double[] ConfInt, [DefaultParameterValue(THypothesisType.htTwoTailed)] THypothesisType hType, [DefaultParameterValue((double)0.05)] double Alpha)
        {
            double Result = Math387.NAN;
            try
            {
                int I;
                double TS;
                double SPlus;
                double SMinus;
                int NNeg;
                if ((Data.Complex))
                {
                    ERaise("WilcoxonSign: Data.Complex = true");
                }
                // An invalid Alpha sets hRes and Signif to NaN and returns NaN without writing
                // ConfInt.
                if ((Alpha <= 0.0f) || (Alpha >= 1.0f))
                {
                    hRes = THypothesisResult.hrNan;
                    Signif = Math387.NAN;
                    return Result;
                }
                TVec D;
                TVec AbsD;
                TVec Diff;
                MtxVec.CreateIt(out D, out AbsD, out Diff);
                try
                {
                    SPlus = 0.0;
                    SMinus = 0.0;
                    ((TMtxVec)Diff).Normalize((TMtxVec)Data, Median, 1.0);
                    ((TMtxVec)D).Size((TMtxVecBase)Diff);
                    int Count = 0;
                    for (I = 0; I <= Diff.Length - 1; I++)
                    {
                        if ((((TMtxVec)Diff).Values[I] != 0.0))
                        {
                            ((TMtxVec)D).Values[Count] = ((TMtxVec)Diff).Values[I];
                            Count = Count + 1;
                        }
                    }
                    D.Resize(Count, false);
                    NNeg = D.Length;
                    ((TMtxVec)AbsD).Abs((TMtxVec)D);
                    double Tied;
                    // Diff is reused as the output of TiedRanks, so from here it holds the ranks
                    // of AbsD, aligned index by index with D, whose signs choose the sum. Tied is
                    // the tie term.
                    TiedRanks(AbsD, Diff, out Tied);
                    for (I = 0; I <= AbsD.Length - 1; I++)
                    {
                        if ((((TMtxVec)D).Values[I] > 0.0))
                        {
                            SPlus = SPlus + ((TMtxVec)Diff).Values[I];
                        }
                        else if ((((TMtxVec)D).Values[I] < 0.0))
                        {
                            SMinus = SMinus + ((TMtxVec)Diff).Values[I];
                        }
                    }
                    // Example: the differences 2, -1, 3 rank 2, 1, 3 by size, giving SPlus = 5,
                    // SMinus = 1 and Result = 1.
                    Result = Math387.Min(SPlus, SMinus);
                    if ((NNeg < 15))
                    {
                        // WilcoxonSignCDF receives the ranks, the smaller sum and whether Tied is
                        // nonzero. Right-tailed takes the complement and two-tailed doubles the
                        // value, which is clipped to 1 below.
                        Signif = WilcoxonSignCDF(Diff, Result, Tied != 0);
                        if ((hType == THypothesisType.htRightTailed))
                        {
                            Signif = 1.0 - Signif;
                        }
                        else if ((hType == THypothesisType.htTwoTailed))
                        {
                            Signif = 2.0 * Signif;
                        }

                    }
                    else if ((hType != THypothesisType.htTwoTailed))
                    {
                        // The factor sqrt(24) / sqrt(n(n+1)(2n+1) - Tied) divides by the standard
                        // deviation of the rank sum, with the tie term subtracted from 24 times
                        // the variance. Example: NNeg = 20 and Tied = 0 give a mean of 20 * 21 / 4
                        // = 105 and a standard deviation of sqrt(17220 / 24) ≈ 26.8. The
                        // one-tailed tests use SPlus.
                        TS = (SPlus - NNeg * (NNeg + 1) * 0.25) * System.Math.Sqrt(24) / System.Math.Sqrt(NNeg * (NNeg + 1.0) * (2 * NNeg + 1) - Tied);
                        Signif = Probabilities.NormalCDF(TS, 0.0, 1.0);
                        if ((hType == THypothesisType.htRightTailed))
                        {
                            Signif = 1.0 - Signif;
                        }

                    }
                    else
                    {
                        // Two-tailed uses the smaller sum, whose statistic lies at or below the
                        // mean, and doubles its lower tail.
                        TS = (Result - NNeg * (NNeg + 1) * 0.25) * System.Math.Sqrt(24) / System.Math.Sqrt(NNeg * (NNeg + 1.0) * (2 * NNeg + 1) - Tied);
                        Signif = 2.0 * Probabilities.NormalCDF(TS, 0.0, 1.0);
                    }

                    if ((Signif > 1.0f))
                    {
                        Signif = 1.0;
                    }
                    // ConfInt is an interval on the rank-sum scale around the expected sum V, with
                    // no tie correction, widened by 0.5 on each side and rounded to whole ranks.
                    // For NNeg = 20 and Alpha = 0.05, with normal quantiles of about ±1.96, it is
                    // roughly [52, 158].
                    double V = NNeg * (NNeg + 1) * 0.25;
                    double S = System.Math.Sqrt(NNeg * (NNeg + 1.0) * (2 * NNeg + 1) / 24.0);
                    ConfInt[0] = System.Math.Round(V - 0.5 + S * Probabilities.NormalCDFInv(Alpha * 0.5, 0.0, 1.0));
                    ConfInt[1] = System.Math.Round(V + 0.5 + S * Probabilities.NormalCDFInv(1.0 - Alpha * 0.5, 0.0, 1.0));
                    hRes = THypothesisResult.hrNotReject;
                    if ((Math387.IsNanInf(Signif)) || (Math387.IsNanInf(Result)))
                    {
                        hRes = THypothesisResult.hrNan;
                    }
                    else if ((Signif <= Alpha))
                    {
                        hRes = THypothesisResult.hrReject;
                    }

                }

                finally
                {
                    MtxVec.FreeIt(ref D, ref AbsD, ref Diff);
                }
            }

            catch (Exception E)
            {
                ERaise("WilcoxonSign : " + E.Message);
            }

            return Result;
        }

        /// <summary>
        /// Paired Wilcoxon test: Data1 - Data2 is tested against a median of zero, so equal pairs
        /// are dropped. Unlike the one-sample form, an invalid Alpha is raised as an error here.
        /// </summary>
        public static double WilcoxonSign(TVec Data1, TVec Data2, [In, Out] ref THypothesisResult hRes, [In, Out] ref double Signif, [In, Out] ref double[] ConfInt, [DefaultParameterValue(THypothesisType.htTwoTailed)] THypothesisType hType, [DefaultParameterValue((double)0.05)] double Alpha)
        {
            double Result = Math387.NAN;
            if ((Data1.Length != Data2.Length))
            {
                ERaise("WilcoxonSign: (Data1.Length <> Data2.Length)");
            }
            if ((Data1.Complex) || (Data2.Complex))
            {
                ERaise("WilcoxonSign: vectors must be real");
            }
            if ((Alpha <= 0.0f) || (Alpha >= 1.0f))
            {
                ERaise("WilcoxonSign :(alpha<=0) or (alpha>=1)");
            }
            try
            {
                TVec AMinusB;
                MtxVec.CreateIt(out AMinusB);
                try
                {
                    ((TDenseMtxVec)AMinusB).Sub((TMtxVec)Data1, (TMtxVec)Data2);
                    Result = WilcoxonSign(AMinusB, 0.0, ref hRes, ref Signif, ref ConfInt, hType, Alpha);
                }

                finally
                {
                    MtxVec.FreeIt(ref AMinusB);
                }
            }

            catch (Exception E)
            {
                ERaise("WilcoxonSign : " + E.Message);
            }

            return Result;
        }
    }
}
