/*
 * Computes exact null distributions for two rank tests by enumeration, builds classical
 * multidimensional scaling coordinates and Latin hypercube samples with a spacing score, and fits
 * parameters of several distributions, some with confidence intervals. Every method creates its
 * MtxVec work objects with CreateIt and releases them in a finally block, so an exception still
 * frees them. Each interval overload first calls the matching point-estimate overload and then
 * builds bounds around its result. Several fit routines catch failures and raise them again
 * through Math387.ERaise with the routine's name prefixed to the message.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using JalraVik;
using JalraVik.Units;
using System;
using System.Drawing;

namespace Zalveria.Stats.Units
{
    #region Section: Statistics
    public sealed partial class Statistics
    {
        #region implementation

        /// <summary>
        /// Returns the exact cumulative probability of the Mann-Whitney U statistic at x, or NaN
        /// when x exceeds size1*size2. It lists every arrangement of min(size1,size2) ones among
        /// size1+size2 positions and scores each one. Work and memory grow as 2^(size1+size2) rows
        /// of size1+size2 entries, so it suits only small samples. Example: size1=1 and size2=2
        /// give arrangements 001, 010 and 100 with scores 0, 1 and 2, so the CDF is 1/3, 2/3, 1 and
        /// x=1 returns 2/3.
        /// </summary>
        internal static double MannWCDF1(int size1, int size2, double x)
        {
            int o1, o2, o3, o4, o5, o6;
            var Result = Math387.NAN;      // in case if x > Size1*Size2
            if (x <= size1 * size2)
            {
                int i, j, k, m;
                double count;
                TMtx combs;
                MtxVec.CreateIt(out combs);
                TVec res;
                TVec tail;
                TVec idx;
                TVec mu;
                MtxVec.CreateIt(out res, out tail, out idx, out mu);
                TVec u;
                MtxVec.CreateIt(out u);
                try
                {
                    // generate all 1 and 0 combinations
                    i = Math387.Min(size1, size2);    // number of ones
                    // Rows hold the binary forms of 1 through 2^k-1; the all-zero pattern is left
                    // out, since it cannot carry i ones when i is at least one.
                    j = (int)System.Convert.ToInt64(Math387.Exp2(size1 + size2)) - 1;  // number of combinations
                    k = size1 + size2;                // number of elements
                    combs.Size(j, k);
                    for (o4 = combs.Rows - 1, o3 = 0; o3 <= o4; o3++)
                    {
                        // Column o1 takes bit (Cols-o1-1) of o3+1, so the leftmost column is the
                        // most significant bit; for k=3, row 4 encodes 5 as 1,0,1.
                        for (o2 = combs.Cols - 1, o1 = 0; o1 <= o2; o1++)
                            if ((((o3 + 1) >>> (combs.Cols - o1 - 1)) % 2) == 0)
                                combs.Values[o3, o1] = 48;        // '0'
                            else
                                combs.Values[o3, o1] = 49;        // '1'
                    }
                    // get only combinations with the required number of ones
                    j = 0;
                    idx.Length = combs.Rows;
                    for (o4 = combs.Rows - 1, o3 = 0; o3 <= o4; o3++)
                    {
                        res.GetRow(combs, o3);
                        // Each entry is 48 or 49, so subtracting k*48 from the row sum leaves the
                        // number of ones.
                        if (res.Sum() - k * 48 == i)
                        {
                            idx.IValues[j] = o3;
                            j++;
                        }
                    }
                    // Trims idx to the j matching row numbers; the rest of idx was never written.
                    idx.Resize(j, false);
                    // count zeroes for all selected combinations
                    mu.Length = 0;
                    for (o2 = (idx.Length - 1), o1 = 0; o1 <= o2; o1++)
                    {
                        res.GetRow(combs, idx.IValues[o1]);
                        // u receives the positions of the ones in this arrangement.
                        tail.FindAndGather(res, "=", 49, u);
                        count = 0;
                        for (o4 = (u.Length - 1), o3 = 0; o3 <= o4; o3++)
                        {
                            // count zeroes after this one
                            tail.Length = res.Length - u.IValues[o3] - 1;
                            // tail becomes the part of the row after this one. Its zeroes are the
                            // (one, later zero) pairs this one contributes, and their total over
                            // all ones is the arrangement's U score.
                            tail.Copy(res, u.IValues[o3] + 1, 0, tail.Length);
                            m = 0;
                            for (o6 = (tail.Length - 1), o5 = 0; o5 <= o6; o5++)
                                if (tail.Values[o5] == 48)
                                    m++;
                            count += m;
                        }
                        // mu grows by one score per selected arrangement, so its final length
                        // equals the number of selected arrangements.
                        mu.Resize(mu.Length + 1, false);
                        mu.Values[mu.Length - 1] = count;
                    }
                    mu.SortAscend();            // ascending sorting of M
                    // count elements of M sort of vector
                    idx.Length = (int)System.Convert.ToInt64(mu.Max()) + 1;
                    // idx is reused as a histogram: idx[v] counts the arrangements whose score is
                    // v, for every v from 0 to the largest score, which is size1*size2 when all
                    // ones come before all zeroes.
                    for (o2 = (idx.Length - 1), o1 = 0; o1 <= o2; o1++)
                    {
                        count = 0;
                        for (o4 = (mu.Length - 1), o3 = 0; o3 <= o4; o3++)
                            if (mu.Values[o3] == o1)
                                count++;
                        idx.Values[o1] = count;
                    }
                    // Cumulative sum of idx.Values
                    u.CumSum(idx);
                    // calculate relative values and return
                    u.Mul(1.0 / idx.Sum());
                    // The cumulative counts divided by the number of arrangements give P(U <= v);
                    // x is rounded to pick v, so x=1.4 reads the entry for 1.
                    Result = u.Values[(int)System.Math.Round(x)];
                }
                finally     // free up all local temporary objects
                {
                    MtxVec.FreeIt(ref combs);
                    MtxVec.FreeIt(ref res, ref tail, ref idx, ref mu);
                    MtxVec.FreeIt(ref u);
                }
            }
            return Result;
        }

        /// <summary>
        /// Returns the exact lower-tail probability of the Wilcoxon signed-rank statistic. For
        /// every sum s up to W it counts how many subsets of Ranks add up to s, then divides by
        /// 2^n. Ranks is sorted in place, so the caller's vector is reordered.
        /// </summary>
        internal static double WilcoxonSignCDF(TVec Ranks, double W, bool Ties)
        {
            int old_len, tmp, q1, q2, offset, o2, o3;
            double Result;
            int Num, i;
            TVec w1, w2, adw;
            MtxVec.CreateIt(out w1, out w2, out adw);
            try
            {
                // sort signed ranks in ascending order
                Ranks.SortAscend();
                // grab minimum from W or Num*(Num+1)/2-W
                Num = Ranks.Length * (Ranks.Length + 1) / 2;
                // Num/2 is integer division. A W above it is mirrored to Num-W because the null
                // distribution is symmetric, and the result is then the tail at the mirrored
                // value.
                if (W > Num / 2)
                    W = Num - W;
                w1.Copy(Ranks);
                q1 = (int)System.Math.Round(W);
                // With ties the ranks may end in .5, so the ranks and the limit are doubled and
                // rounded to make every sum an integer index.
                if (Ties)
                {
                    q1 = (int)System.Math.Round(2 * W);
                    w1.Mul(2);
                    w1.Round();
                }
                // w2[s] counts the subsets whose sum is s. It starts with only the empty subset,
                // w2[0]=1, and is cut at q1 because larger sums never enter the result.
                w2.Size(q1 + 1);
                w2.SetZero();
                w2.SetVal(1, 0, 1);
                // Ranks above q1 cannot be part of any sum up to q1, so only the smaller ones are
                // folded in; the larger ones still count in the 2^n divisor.
                adw.FindAndGather(w1, "<=", q1, null);
                old_len = 1;    // = init_len = 1
                for (o3 = (adw.Length - 1), o2 = 0; o2 <= o3; o2++)
                {
                    // Adding rank i shifts the current counts by i, so w2[s+i] += w2[s]. old_len
                    // is one past the highest reachable sum, tmp is the new bound capped at q1+1,
                    // q2 is the number of counts that land below the cap, and offset equals
                    // min(q1+1, i).
                    i = (int)System.Math.Round(adw.Values[o2]);
                    // calculate elements range
                    tmp = Math387.Min(q1 + 1, old_len + i);     // upper
                    q2 = tmp - Math387.Min(q1 + 1, i);          // number of elements to shift
                    offset = tmp - q2;
                    // put q2 elements into w1
                    w1.Size(q2);
                    // The counts are copied out before the add, so the shift reads the values from
                    // before this rank and not ones already updated.
                    w1.Copy(w2, 0, 0, q2);
                    // add shifted w1 to w2
                    w2.SetSubRange(offset, q2);
                    w2.Add(w1);
                    w2.SetSubRange();
                    // move to next iteration
                    old_len = tmp;
                }
                // normalize
                w2.Mul(Math387.Exp2(-(Ranks.Length)));
                // Example: Ranks 1,2,3 and W=2 give q1=2. Rank 1 makes w2 = 1,1,0, rank 2 makes it
                // 1,1,1, and rank 3 is skipped. The sum 3 times 1/8 returns 0.375, the share of
                // the subsets {}, {1} and {2}.
                Result = w2.Sum();
            }
            finally
            {
                MtxVec.FreeIt(ref w1, ref w2, ref adw);
            }
            return Result;
        }

        /// <summary>
        /// Classical metric scaling: squares the distances in D, double-centres them into an
        /// inner-product matrix, keeps the NumDim largest eigenvalues and returns Y = eigenvectors
        /// times the square roots of those eigenvalues. D is expected to be square, and EigenValues
        /// comes back holding the kept eigenvalues in descending order.
        /// </summary>
        internal static void MultDimScaleMetricInt(TMtx D, TMtx Y, TVec EigenValues, int NumDim)
        {
            int o1, o2;
            var rows = D.Rows;
            var cols = D.Cols;
            TMtx j, d2, b, b2;
            MtxVec.CreateIt(out j, out d2, out b2, out b);
            TVec sortby, dimid, eigvid;
            MtxVec.CreateIt(out eigvid, out sortby, out dimid);
            try
            {
                // j is the centring matrix I - 1/rows; multiplying by it on both sides subtracts
                // the row and column means.
                j.Eye(rows, cols, false);
                j.Sub(1.0 / rows);
                d2.Sqr(D);
                d2.Mul(-0.5);
                b.Mul(j, d2);
                // b2 = J(-D²/2)J, which is then averaged with its transpose so the matrix is
                // exactly symmetric before the eigen solve.
                b2.Mul(b, j);
                b.Transp(b2);
                b2.Add(b);
                b2.Mul(0.5);
                // d2 is reused to receive the eigenvectors and eigvid the eigenvalues. Only the
                // real parts are kept afterwards, in b and EigenValues.
                b2.Eig(d2, eigvid, null, TMtxType.mtGeneral, TVectorForm.vfEig, true);
                EigenValues.RealPart(eigvid);
                b.RealPart(d2);
                // sortby records each sorted eigenvalue's original position, so column sortby[o1]
                // of b is the eigenvector for the o1-th largest eigenvalue.
                EigenValues.SortDescend(sortby);
                EigenValues.Resize(NumDim, false);
                dimid.Abs(EigenValues);
                d2.Size(rows, NumDim, false, false);
                b2.Size(NumDim, NumDim);
                b2.SetZero();
                // Fills d2 with the chosen eigenvectors column by column and b2 with the diagonal
                // of square roots.
                for (o2 = (NumDim - 1), o1 = 0; o1 <= o2; o1++)
                {
                    dimid.GetCol(b, sortby.IValues[o1]);
                    b2.Values[o1, o1] = System.Math.Sqrt(EigenValues.Values[o1]);
                    d2.SetCol(dimid, o1);
                }
                Y.Mul(d2, b2);
            }
            finally        // free up all local temporary objects
            {
                MtxVec.FreeIt(ref j, ref d2, ref b2, ref b);
                MtxVec.FreeIt(ref eigvid, ref sortby, ref dimid);
            }
        }

        /// <summary>
        /// Returns the smallest Euclidean distance between any two rows of Data, which is the
        /// maximin spacing of a design. It forms all n(n-1)/2 row pairs at once.
        /// </summary>
        internal static double LHCScore(TMtx Data, TLHCImprove IterCriteria)
        {
            double Result;
            int o1, n, p, o2, o3;
            TVec ilow, ihi, score;
            MtxVec.CreateIt(out ilow, out ihi, out score);
            TVec diff, low, hi;
            MtxVec.CreateIt(out diff, out low, out hi);
            try
            {
                // create ilow & ihi indexes
                n = Data.Rows;
                p = Data.Cols;
                // ilow and ihi are built as step sequences whose running sums list every pair
                // (low, high) with low < high, as 1-based row numbers. For n=4, ilow starts as
                // 1,0,0,1,0,1 and ihi as 2,1,1,-1,1,0. Their sums are 1,1,1,2,2,3 and 2,3,4,3,4,4,
                // which give the pairs (1,2),(1,3),(1,4),(2,3),(2,4),(3,4).
                ilow.Size(n * (n - 1) / 2);
                ihi.Size(ilow);
                // generate indexes
                ilow.SetZero();
                ihi.SetVal(1);
                ilow.Values[0] = 1;
                ihi.Values[0] = 2;
                score.Size(ilow);
                score.SetZero();
                o1 = 0;
                for (o3 = (n - 2), o2 = 1; o2 <= o3; o2++)
                {
                    // o1 moves to the first pair of the next low row, because block o2 holds n-o2
                    // pairs. A 1 there advances low, and 2-(n-o2) resets high from n back to the
                    // new low plus one.
                    o1 = o1 + n - o2;
                    ilow.Values[o1] = 1;
                    ihi.Values[o1] = 2 - (n - o2);
                }
                ilow.CumSum();
                ihi.CumSum();
                ilow.IsInteger = true;
                ihi.IsInteger = true;
                // Subtracting 1 turns the row numbers into the 0-based integer indices that
                // GatherByIndex uses.
                for (o3 = (ilow.Length - 1), o2 = 0; o2 <= o3; o2++)
                {
                    ilow.IValues[o2] = (int)System.Math.Round(ilow.Values[o2] - 1);
                    ihi.IValues[o2] = (int)System.Math.Round(ihi.Values[o2] - 1);
                }
                // calculate score: distance
                for (o3 = (p - 1), o2 = 0; o2 <= o3; o2++)
                {
                    // For each column, low and hi gather the two rows of every pair. The squared
                    // differences summed over all columns give each pair's squared distance in
                    // score.
                    diff.GetCol(Data, o2);
                    low.GatherByIndex(diff, ilow);
                    hi.GatherByIndex(diff, ihi);
                    diff.Sub(low, hi);
                    diff.Sqr();
                    score.Add(diff);
                }
                // Takes the square root of the smallest entry. Example: rows (0,0), (3,4) and
                // (0,1) give squared distances 25, 1 and 18, so the score is 1.
                Result = System.Math.Sqrt(score.Min());
            }
            finally     // free up all local temporary objects
            {
                MtxVec.FreeIt(ref ilow, ref ihi, ref score);
                MtxVec.FreeIt(ref diff, ref low, ref hi);
            }
            return Result;
        }

        /// <summary>
        /// Fills X with an n-by-p Latin hypercube sample in [0,1]. Each column's uniform draws are
        /// replaced by their ranks, which gives a random ordering of the strata. With ranks 1..n,
        /// every one of the n equal-width intervals holds exactly one value per column.
        /// </summary>
        internal static void LHCGenerateSample(TMtx X, int n, int p, bool smooth)
        {
            int o1, o2;
            TVec temp, rnk;
            MtxVec.CreateIt(out temp, out rnk);
            TMtx sample;
            MtxVec.CreateIt(out sample);
            try
            {
                X.Size(n, p, false, false);
                X.RandUniform();
                for (o2 = (X.Cols - 1), o1 = 0; o1 <= o2; o1++)
                {
                    temp.GetCol(X, o1);
                    Ranks(temp, rnk);
                    X.SetCol(rnk, o1);
                }
                // smooth subtracts an independent uniform draw, so each point falls at a random
                // spot inside its stratum. Otherwise 0.5 puts each point at the stratum midpoint.
                // Example with n=4 and rank 3: (3-0.5)/4 = 0.625, which lies inside 0.5..0.75.
                if (smooth)
                {
                    sample.Size(X);
                    sample.RandUniform();
                    X.Sub(sample);
                }
                else
                    X.Sub(0.5);
                X.Mul(1.0 / n);
            }
            finally     // free up all local temporary objects
            {
                MtxVec.FreeIt(ref temp, ref rnk);
                MtxVec.FreeIt(ref sample);
            }
        }

        #endregion


        #region Distribution Fit Routines: continuous distribution

        //===========================================================
    public static void BetaFit(TVec X, out double A, out double B,
      [System.Runtime.InteropServices.DefaultParameterValue(500)] int MaxIter, [System.Runtime.InteropServices.DefaultParameterValue(1e-8)] double Tolerance)
        {
            // Fits the beta parameters A and B with a simplex search that minimizes BetaLike. The
            // start comes in closed form from the geometric means of X and of 1-X.
            Exception er;
            double mlog, prod, den, logsum, logprod;
            int n;
            TVec u;
            double[] a = new double[2];
            A = 0;
            B = 0;
            // This check runs before the try, so its error is raised without the "BetaFit : "
            // prefix that the catch adds.
            if (X.Complex)
                Math387.ERaise("BetaFit: X.Complex=True");
            try
            {
                MtxVec.CreateIt(out u);    // working vector
                n = X.Length;
                try
                {
                    // geometric mean of 1 - X
                    mlog = 1.0 / n;
                    // Normalize computes (X-1)/(-1) = 1-X. Raising each element to 1/n and taking
                    // the product then gives the geometric mean of 1-X.
                    u.Normalize(X, 1.0, -1.0);
                    u.Power(mlog);
                    u.Product(out prod);

                    // geometric mean of X
                    u.Copy(X);
                    u.Power(mlog);
                    u.Product(out logprod);
                    // Example: geometric means of 0.4 for both X and 1-X give den = 0.2 and a
                    // start of A = B = 0.5*0.6/0.2 = 1.5.
                    den = 1.0 - prod - logprod;
                    A = 0.5 * (1 - prod) / den;
                    B = 0.5 * (1 - logprod) / den;
                    a[0] = A;
                    a[1] = B;
                    // a carries the start in and the optimum out. X and u are passed through to
                    // BetaLike, with u as its work vector, and the objective value at the optimum
                    // lands in logsum.
                    Optimization.Simplex(BetaLike, ref a, new double[0], new object[] { X, u }, out logsum,
                      out TOptStopReason optReason, MaxIter, Tolerance, null);
                    A = a[0];
                    B = a[1];
                }
                finally
                {
                    MtxVec.FreeIt(ref u);
                }
            }
            catch (Exception Er)
            {
                er = Er;
                Math387.ERaise("BetaFit : " + er.Message);
            }
        }

        //===========================================================
        public static void BetaFit(TVec X, out double A, out double B,
          ref double[] PCIA, ref double[] PCIB,
          [System.Runtime.InteropServices.DefaultParameterValue(500)] int MaxIter, 
          [System.Runtime.InteropServices.DefaultParameterValue(1e-8)] double Tolerance, 
          [System.Runtime.InteropServices.DefaultParameterValue(0.05)] double alpha)
        {
            // Adds normal-approximation intervals. After the point fit, BetaLike is evaluated once
            // at (A,B), and the two values it writes into fX serve as the standard deviations of A
            // and B. PCIA and PCIB must already hold at least two elements: index 0 gets the lower
            // bound and index 1 the upper bound.
            Exception er;
            double[] fX = new double[2];
            A = 0;
            B = 0;

            if (X.Complex)
                Math387.ERaise("BetaFit: X.Complex=True");
            try
            {
                TVec u1, estim;
                MtxVec.CreateIt(out u1, out estim);
                try
                {
                    BetaFit(X, out A, out B, MaxIter, Tolerance);
                    estim.Size(2);
                    estim[0] = A;
                    estim[1] = B;
                    BetaLike(estim, new double[0], new object[] { X, u1 }, ref fX);
                    // alpha=0.05 asks for the 0.025 and 0.975 normal quantiles, about A ±
                    // 1.96·fX[0].
                    PCIA[0] = Probabilities.NormalCDFInv(0.5 * alpha, A, fX[0]);
                    PCIB[0] = Probabilities.NormalCDFInv(0.5 * alpha, B, fX[1]);
                    PCIA[1] = Probabilities.NormalCDFInv(1 - 0.5 * alpha, A, fX[0]);
                    PCIB[1] = Probabilities.NormalCDFInv(1 - 0.5 * alpha, B, fX[1]);
                }
                finally
                {
                    MtxVec.FreeIt(ref u1, ref estim);
                }
            }
            catch (Exception Er)
            {
                er = Er;
                Math387.ERaise("BetaFit : " + er.Message);
            }

        }

        #endregion


        #region Distribution Fit Routines: discrete distribution

        //===========================================================
        public static void BinomFit(TVec X, double n, TVec p)
        {
            // Estimates the success probability of each count in X out of n trials as X/n.
            // Example: X = 3, 7 with n=10 gives p = 0.3, 0.7.
            Exception er;
            if (n == 0)
                Math387.ERaise("BinomFit: n cannot be zero!");

            if (X.Complex)
                Math387.ERaise("BinomFit: X.Complex=True");

            // ***********************************************************

            try
            {
                // matrix normalization with forced size
                p.Normalize(X, 0, n);
            }
            catch (Exception Er)
            {
                er = Er;
                Math387.ERaise("BinomFit : " + er.Message);
            }
        }

        //===========================================================
        public static void BinomFit(TVec X, TVec n, TVec p)
        {

            // Per-element version: p[i] = X[i]/n[i], so X and n must have the same length.
            if ((X.Length != n.Length) || X.Complex || n.Complex)
                Math387.ERaise("BinomFit: X and n must match in size!");

            // ***********************************************************

            try
            {
                p.Divide(X, n);
            }
            catch (Exception Er)
            {
                Exception er = Er;
                Math387.ERaise("BinomFit : " + er.Message);
            }
        }


        //===========================================================
        public static void BinomFit(TVec X, double n, TVec p,
          TVec Low, TVec High,
          [System.Runtime.InteropServices.DefaultParameterValue(0.05)] double alpha)
        {
            // Adds exact two-sided bounds through the F distribution in Clopper-Pearson form. With
            // x successes, Low = 2x·F / (2(n-x+1) + 2x·F), where F is the alpha/2 quantile of
            // F(2x, 2(n-x+1)). High uses the 1-alpha/2 quantile of F(2(x+1), 2(n-x)) in the same
            // way.
            Exception er;
            try
            {
                if (X.Complex)
                    Math387.ERaise("BinomFit: X.Complex=True");

                // ***********************************************************

                BinomFit(X, n, p);

                Low.Size(X);
                High.Size(X);
                TVec t1, t2, t3, t4;
                MtxVec.CreateIt(out t1, out t2, out t3, out t4);
                try
                {
                    // t1 = 2x and t2 = 2(n+1-x) are the degrees of freedom for the lower bound. t3
                    // receives the F quantile and is then overwritten by the denominator.
                    t1.Normalize(X, 0, 0.5);
                    t2.Normalize(X, n + 1, -1);
                    t2.Mul(2);
                    Probabilities.FCDFInv(0.5 * alpha, t1, t2, t3);
                    t4.Mul(t1, t3);
                    t3.Add(t2, t4);
                    Low.Divide(t4, t3);
                    // Shifting by +2 and -2 turns them into 2(x+1) and 2(n-x) for the upper bound.
                    t1.Add(2);
                    t2.Add(-2);
                    Probabilities.FCDFInv(1 - 0.5 * alpha, t1, t2, t3);
                    t4.Mul(t1, t3);
                    t3.Add(t2, t4);
                    High.Divide(t4, t3);
                }
                finally
                {
                    MtxVec.FreeIt(ref t1, ref t2, ref t3, ref t4);
                }
            }
            catch (Exception Er)
            {
                er = Er;
                Math387.ERaise("BinomFit : " + er.Message);
            }
        }


        //===========================================================
        public static void BinomFit(TVec X, out int N, out double p)
        {
            // Method-of-moments fit: a binomial has mean Np and variance Np(1-p), so p = 1 -
            // variance/mean and N is mean/p rounded. Example: mean 4 and standard deviation
            // sqrt(2) give p = 0.5 and N = 8.
            double m, r, s;
            if (X.Complex)
                Math387.ERaise("BinomFit: X.Complex=True");

            // ***********************************************************

            m = X.Mean();
            r = 1;
            s = X.StdDev(m);
            p = r - s * s / m;
            N = (int)System.Math.Round(m / p);
        }

        #endregion


        #region Other distributions fitting

        //===========================================================
        public static void CauchyFit(TVec X, out double m, out double b,
          [System.Runtime.InteropServices.DefaultParameterValue(500)] int MaxIter, 
          [System.Runtime.InteropServices.DefaultParameterValue(1e-8)] double Tolerance)
        {
            // Fits location m and scale b with a bounded simplex search that minimizes CauchyLike.
            // It starts from the median and a scale of max(0.2, 0.1·standard deviation).
            Exception er;
            double logsum;
            double[] a = new double[2];
            m = 0;
            b = 0;

            if (X.Complex)
                Math387.ERaise("CauchyFit: X.Complex=True");
            try
            {
                TVec dX;
                MtxVec.CreateIt(out dX);
                try
                {
                    m = X.Median();
                    b = Math387.Max(0.2, 0.1 * X.StdDev());
                    a[0] = m;
                    a[1] = b;
                    // The bounds leave m free and keep b at or above the double machine epsilon,
                    // so the scale stays positive during the search. dX is a work vector handed to
                    // CauchyLike.
                    Optimization.Simplex(CauchyLike, ref a, new double[0], new object[] { X, dX },
                      new double[2] { -Math387.INF, 2.220446049250313e-16 },
                      new double[2] { Math387.INF, Math387.INF },
                      out logsum, out TOptStopReason optReason,
                      MaxIter, Tolerance, null);
                    m = a[0];
                    b = a[1];
                }
                finally
                {
                    MtxVec.FreeIt(ref dX);
                }
            }
            catch (Exception Er)
            {
                er = Er;
                Math387.ERaise("CauchyFit : " + er.Message);
            }
        }

        //===========================================================
        public static void CauchyFit(TVec X,
          out double m, out double b,
          out double[] mCI, out double[] bCI,
          [System.Runtime.InteropServices.DefaultParameterValue(500)] int MaxIter, 
          [System.Runtime.InteropServices.DefaultParameterValue(1e-8)] double Tolerance, 
          [System.Runtime.InteropServices.DefaultParameterValue(0.05)] double alpha)
        {
            // Uses the same interval scheme as the BetaFit overload: CauchyLike evaluated at (m,b)
            // supplies fX. Its two values serve as the standard deviations of m and b for normal
            // quantiles at alpha/2 and 1-alpha/2. Unlike in BetaFit, the interval arrays are
            // allocated here.
            Exception er;
            double[] fX = new double[2];
            m = 0;
            b = 0;
            mCI = new double[2];
            bCI = new double[2];

            if (X.Complex)
                Math387.ERaise("CauchyFit: X.Complex=True");
            try
            {
                TVec dX, tag;
                MtxVec.CreateIt(out dX, out tag);
                try
                {
                    CauchyFit(X, out m, out b, MaxIter, Tolerance);
                    tag.Size(2);
                    tag[0] = m;
                    tag[1] = b;
                    CauchyLike(tag, new double[0], new object[] { X, dX }, ref fX);
                    mCI[0] = Probabilities.NormalCDFInv(0.5 * alpha, m, fX[0]);
                    bCI[0] = Probabilities.NormalCDFInv(0.5 * alpha, b, fX[1]);
                    mCI[1] = Probabilities.NormalCDFInv(1 - 0.5 * alpha, m, fX[0]);
                    bCI[1] = Probabilities.NormalCDFInv(1 - 0.5 * alpha, b, fX[1]);
                }
                finally
                {
                    MtxVec.FreeIt(ref dX, ref tag);
                }
            }
            catch (Exception Er)
            {
                er = Er;
                Math387.ERaise("CauchyFit : " + er.Message);
            }
        }

        //===========================================================
        public static void ChiSquareFit(TVec X, out int nu)
        {

            if (X.Complex)
                Math387.ERaise("ChiSquareFit: X.Complex=True");

            // A chi-square variable's mean equals its degrees of freedom, so nu is the sample mean
            // rounded. Math.Round rounds halves to even, so a mean of 4.5 gives 4.
            nu = (int)System.Math.Round(X.Mean());
        }

        //===========================================================
        public static void ErlangFit(TVec X, out int k, out double lambda)
        {
            // Moments: the mean is k/lambda and the variance k/lambda², so lambda = mean/variance
            // and k is mean·lambda rounded. Example: mean 6 and standard deviation sqrt(12) give
            // lambda 0.5 and k 3. lambda is not recomputed for the rounded k.
            double m, s;

            if (X.Complex)
                Math387.ERaise("ErlangFit: X.Complex=True");
            m = X.Mean();
            s = X.StdDev(m);
            lambda = m / (s * s);
            k = (int)System.Math.Round(m * lambda);
        }

        //===========================================================
        public static void ExponentFit(TVec X, out double mu)
        {
            if (X.Complex)
                Math387.ERaise("ExponentFit: X.Complex=True");

            // mu is the mean of the exponential distribution, so the estimate is the sample mean.
            mu = X.Mean();
        }

        //===========================================================
        public static void ExponentFit(TVec X, out double mu, out double[] PCIMu,
          [System.Runtime.InteropServices.DefaultParameterValue(0.05)] double alpha)
        {
            // Bounds for mu are the alpha/2 and 1-alpha/2 quantiles of a gamma distribution with
            // shape N and scale mu/N. That is the distribution of the mean of N exponential draws
            // with mean mu.
            int N;
            Exception er;
            PCIMu = new double[2];
            N = X.Length;
            if (X.Complex)
                Math387.ERaise("ExponentFit: A.Complex=True");

            // ExponentFit is called outside the try, so only failures of the gamma quantiles get
            // the "ExponentFit : " prefix.
            ExponentFit(X, out mu);
            try
            {
                PCIMu[0] = Probabilities.GammaCDFInv(0.5 * alpha, N, mu / N);
                PCIMu[1] = Probabilities.GammaCDFInv(1 - 0.5 * alpha, N, mu / N);

            }
            catch (Exception Er)
            {
                er = Er;
                Math387.ERaise("ExponentFit : " + er.Message);
            }
        }


        #endregion


    }
    #endregion
}
