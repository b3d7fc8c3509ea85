/*
 * Provides multivariate statistics routines on TMtx and TVec: principal component analysis and its
 * residuals, full factorial designs, Hotelling T² tests, Box's M test, the Mann-Whitney rank test,
 * metric multidimensional scaling with its stress, pairwise distances, Cronbach's alpha, and row
 * or column removal. Methods that need scratch objects get them from MtxVec.CreateIt and release
 * them with FreeIt in a finally block, and most rethrow any failure through ERaise with the method
 * name as a prefix. PCAResiduals calls PCA, keeps the leading components and subtracts the rebuilt
 * data from the input. The hypothesis tests compute a statistic and turn it into a significance
 * through a distribution function. They set hRes to hrReject when Signif <= Alpha, or to hrNan
 * when either value is NaN or infinite.
 */
using System;
using Borland.Delphi;
namespace Zalveria.Stats.Units;

using JalraVik;
using JalraVik.Units;

public sealed partial class Statistics
{
    /// <summary>
    /// PC is used as a Cols-by-Cols loading matrix, so the scores in ZScores are the centred
    /// (covariance mode) or standardized (correlation mode) data times PC. EigenVec holds the
    /// component variances, and VarPct, if given, holds each variance as a percentage of their sum.
    /// </summary>
    public static void PCA(TMtx Data, TMtx PC, TMtx ZScores, TVec EigenVec, TVec VarPct = null,
        TPCAMode PCAMode = TPCAMode.PCACorrMat)
    {
         
        int i, cnt;
        try
        {
            cnt = Data.Rows;
            TMtx z, VP;
            MtxVec.CreateIt(out z, out VP);
            TVec vct;
            MtxVec.CreateIt(out vct);
            z.Size(Data);
            try
            {                
                TCplx cs;
                if (PCAMode == TPCAMode.PCACovMat)
                {
                    // Subtracts the column means from every row: Sub works on row i's stretch of
                    // z.Cols elements, starting at i*z.Cols in the row-major storage.
                    Data.MeanCols(vct);                    
                    z.Copy(Data);
                    for (i = 0; i <= cnt - 1; i++)
                        z.Sub(vct, 0, i * z.Cols, z.Cols); // Mean Adjusted Data matrix                    
                    // Scaling the centred data by 1/sqrt(n-1) makes z'z the sample covariance, so
                    // the squared singular values of z are its eigenvalues. For example, n = 5
                    // gives a divisor of 2.
                    cs.Re = System.Math.Sqrt(cnt - 1);
                    cs.Im = 0.0;
                    if (Data.Complex)
                        z.Mul(Math387.CDiv(Math387.C_ONE, cs));													// Dividing factor for scale invariance
                    else
                        z.Mul(1.0 / cs.Re);
                    z.SVD(VP, EigenVec, PC, true);
                    // SVD returns singular values; squaring them gives the variance along each
                    // component.
                    EigenVec.Sqr();
                    // Undoes the 1/sqrt(n-1) scaling, so the scores are formed from the
                    // mean-centred data and not from the scaled copy.
                    if (Data.Complex)
                        z.Mul(cs);
                    else
                        z.Mul(cs.Re);
                }
                else
                {
                    // The correlation matrix is symmetric and positive semidefinite, so its
                    // singular values are already its eigenvalues and need no squaring.
                    CorrCoef(Data, z);
                    z.SVD(VP, EigenVec, PC, true);
                    // z no longer needs the correlation matrix, so it is reused to hold the column
                    // z-scores of Data, which are then projected onto PC.
                    z.ZScore(Data);
                }
                ZScores.Mul(z, PC);
                if (VarPct != null)
                {
                    // Each percentage is eigenvalue / sum * 100; for example, eigenvalues 3 and 1
                    // give 75 and 25.
                    VarPct.Copy(EigenVec);
                    if (Data.Complex)
                    {
                        cs.Re = 100.0;
                        cs.Im = 0.0;
                        TCplx sm;
                        EigenVec.Sum(out sm);
                        VarPct.Mul(Math387.CDiv(cs, sm));
                    }
                    else
                    {
                        double esum = EigenVec.Sum();
                        VarPct.Mul(100.0 / esum);
                    }
                }
            }
            finally
            {
                MtxVec.FreeIt(ref vct);
                MtxVec.FreeIt(ref z, ref VP);
            }
        }
        catch (System.Exception e)
        {
            Math387.ERaise("PCA : " + e.Message);
        }
    }

    /// <summary>
    /// Residuals receives Data minus its reconstruction from the first NumPC principal components
    /// of the correlation-mode PCA. NumPC must be smaller than Data.Cols.
    /// </summary>
    public static void PCAResiduals(TMtx Data, int NumPC, TMtx Residuals)
    {
        
        int i;
        int cnt = Data.Rows;
        int vCnt = Data.Cols;
        if (NumPC >= vCnt)
            Math387.ERaise("PCAResiduals: NumPC >= Data.Cols");
        try
        {
            TMtx Z, V, Xm;
            MtxVec.CreateIt(out Z, out V, out Xm);
            TVec m, means, sd;
            MtxVec.CreateIt(out m, out means, out sd);
            try
            {
                // In this call Z receives the loadings (PC), V the scores and m the eigenvalues.
                PCA(Data, Z, V, m);
                // Resize keeps the leading NumPC columns of the scores and of the loadings. For
                // example, 4 variables and NumPC = 2 give cnt-by-2 scores and 4-by-2 loadings,
                // whose product is again cnt by 4.
                V.Resize(cnt, NumPC);
                Z.Resize(vCnt, NumPC);
                // The scores are z-scores: row j of the loadings takes the standard deviation of
                // variable j, so the rebuilt data come back in data units.
                Data.StdDevCols(sd);
                for (i = 0; i <= vCnt - 1; i++)
                    Z.Mul(sd.Values[i], i * NumPC, NumPC);
                Data.MeanCols(means);
                Xm.Size(Data);
                // Each row of Xm is the vector of column means, so adding Xm restores the offset
                // that the z-scores removed.
                for (i = 0; i <= cnt - 1; i++)
                    Xm.SetRow(means, i);
                // opHerm takes the conjugate transpose of the loadings, so the product of the
                // scores and the transposed loadings has the shape of Data.
                Residuals.Mul(V, Z, TMtxOperation.opNone, TMtxOperation.opHerm);
                Residuals.Add(Xm);
                // Residuals are formed as Data - (scores times loadings transposed, times the
                // column standard deviations, + column means): the reconstruction is built first,
                // negated by Sign, then Data is added.
                Residuals.Sign();
                Residuals.Add(Data);
            }
            finally {MtxVec.FreeIt(ref Z, ref V, ref Xm);
                MtxVec.FreeIt(ref m, ref means, ref sd);}
        }
        catch (System.Exception e)
        {
            Math387.ERaise("PCAResiduals : " + e.Message);
        }
    }

    /// <summary>
    /// Fills Result with a 2^n by n two-level design whose rows count in binary, with column 0 as
    /// the most significant digit. Levels are 0 and 1, or 0 and MulVec[j] when MulVec is given. For
    /// n = 2, the rows are 00, 01, 10 and 11.
    /// </summary>
    public static void FullFactDesign(int n, TMtx Result, TVec MulVec = null)
    {
        try
        {
            int koef, i, j; int cnt2;
            var length = (int) Math387.Exp2(n);
            Result.Size(length, n);
            Result.SetZero();
            TVec m;
            MtxVec.CreateIt(out m);
            try
            {
                // The MulVec length check runs after Result has already been sized and zeroed.
                if ((MulVec != null) && (MulVec.Length != n))
                    Math387.ERaise("FullFactDesign : MulVec.Length <> n");
                m.Size(length);
                cnt2 = length;
                for (j = 0; j <= n - 1; j++)                
                {                    
                    // koef is the length of each run of equal levels. For n = 2, the first pass
                    // has koef 1 and gives 0,1,0,1, and the second has koef 2 and gives 0,0,1,1.
                    koef = length / cnt2;
                    cnt2 /= 2;                    // Number of times LO and HI will alternate during repetition for one particular row
                    for (i = 0; i <= cnt2 - 1; i++)
                    {
                        m.SetVal(0.0, (i << 1) * koef, koef);
                        m.SetVal(1.0, ((i << 1) + 1) * koef, koef);
                    }
                    if (MulVec != null)
                        m.Mul(MulVec.Values[j]);
                    Result.SetCol(m, n - j - 1);
                }
            }
            finally { MtxVec.FreeIt(ref m); }
        }
        catch (System.Exception e)
        {
            Math387.ERaise("FullFactDesign : " + e.Message);
        }
    }

    /// <summary>
    /// Builds a mixed-level full factorial design: the row count is the product of UniqueLevels,
    /// column j cycles through levels 1 to UniqueLevels[j], and column 0 changes fastest. Level
    /// counts stored as doubles are truncated to int.
    /// </summary>
    public static void FullFactDesign(TVec UniqueLevels, TMtx Result)
    {
         
        int i, j, m, n;
        int cnt;
        TVec v;
        try
        {
            UniqueLevels.Product(out double product1);
            int cnt2 = (int) product1;
            int k = UniqueLevels.Length;
            Result.Size(cnt2, k);
            Result.SetZero();
            MtxVec.CreateIt(out v);
            try
            {
                v.Size(cnt2);
                m = cnt2;
                for (j = 0; j <= k - 1; j++)                
                {                    
                    n = (int) UniqueLevels.Values[j];
                    // m is the product of the level counts not yet used and cnt is the run length.
                    // For levels [2,3], column 0 gets cnt 1 and reads 1,2,1,2,1,2, and column 1
                    // gets cnt 2 and reads 1,1,2,2,3,3.
                    m /= n;
                    cnt = cnt2 / (m * n);
                    for (i = 0; i <= m - 1; i++)
                    {
                        for (var aux = 0; aux <= n - 1; aux++)
                            v.SetVal(aux + 1, (i * n + aux) * cnt, cnt);
                    }
                    Result.SetCol(v, j);
                }
            }
            finally {MtxVec.FreeIt(ref v);}
        }
        catch (System.Exception e)
        {
            Math387.ERaise("FullFactDesign : " + e.Message);
        }
    }

    /// <summary>
    /// One-sample Hotelling T². With Means, it tests whether the column means equal Means; with
    /// Means null, it tests whether all column means are equal. X must have more rows than columns.
    /// </summary>
    public static double HotellingT2One(TMtx X, TVec Means, out double Signif, out THypothesisResult hRes, double Alpha = 0.05)
    {
        int p;
        double Result = Math387.NAN;
        Signif = Math387.NAN;
        hRes = THypothesisResult.hrNan;
        int nCnt = X.Rows;
        p = X.Cols;
        if (nCnt <= p)
            Math387.ERaise("HotellingT2OneSample : X.Rows<=X.Cols");
        if ((Means != null) && (Means.Length != X.Cols))
            Math387.ERaise("HotellingT2OneSample : Means.Length <> X.Cols");
        try
        {
            TVec vct, diffM;
            MtxVec.CreateIt(out vct, out diffM);
            TMtx SR, a, b;
            MtxVec.CreateIt(out SR, out a, out b);
            try
            {
                if (Means != null)
                {
                    X.MeanCols(vct);
                    Covariance(X, SR, false);
                    SR.Inv();
                    vct.Sub(Means);
                    diffM.TensorProd(SR, vct);
                    // T² = n (x̄−μ)' S⁻¹ (x̄−μ). T2Stat turns it into a significance with p
                    // variables, and its first output is discarded.
                    Result = nCnt * vct.DotProd(diffM);
                    T2Stat(nCnt, p, Result, out double _, out Signif);
                }
                else
                {
                    // Without Means, a (p-1 by p) has 1 on the diagonal and -1 above it, so a·x gives
                    // successive differences of the p means. This tests that all means are equal,
                    // using p-1 contrasts and covariance a·S·a'.
                    a.Eye(p, p);
                    // For example, p = 3 gives a = [[1,−1,0],[0,1,−1]], so diffM = (x̄1−x̄2,
                    // x̄2−x̄3).
                    vct.Size(p - 1);
                    vct.SetVal(-1.0);
                    a.Diag(vct, 1);
                    a.Resize(p - 1, p);
                    X.MeanCols(vct);
                    diffM.TensorProd(a, vct);
                    Covariance(X, SR, false);
                    b.Mul(SR, a, TMtxOperation.opNone, TMtxOperation.opTrans);
                    // SR becomes a·S·a', the covariance of the contrasts, which is inverted to
                    // form the quadratic form with p−1 degrees of freedom.
                    SR.Mul(a, b);
                    SR.Inv();
                    vct.TensorProd(SR, diffM);
                    Result = nCnt * diffM.DotProd(vct);
                    T2Stat(nCnt, p - 1, Result, out double _, out Signif);
                }
                hRes = THypothesisResult.hrNotReject;
                if (Math387.IsNanInf(Signif) || Math387.IsNanInf(Result))
                    hRes = THypothesisResult.hrNan;
                else if (Signif <= Alpha)
                    hRes = THypothesisResult.hrReject;
            }
            finally
            {
                MtxVec.FreeIt(ref vct, ref diffM);
                MtxVec.FreeIt(ref SR, ref a, ref b);
            }
        }
        catch (System.Exception e)
        {
            Math387.ERaise("HotellingT2OneSample : " + e.Message);
        }
        return Result;
    }

    /// <summary>
    /// Two-sample Hotelling T² on the difference of column means, less Means if given. It uses a
    /// pooled covariance when EqualCovariances is true; otherwise it uses S1/m + S2/n with
    /// approximate degrees of freedom, returned in v.
    /// </summary>
    public static double HotellingT2Two(TMtx X1, TMtx X2, out double Signif, out THypothesisResult hRes, out double v,
        TVec Means = null, bool EqualCovariances = true, double Alpha = 0.05)
    {
        int m, n;
        double Result = Math387.NAN;
        Signif = Math387.NAN;
        hRes = THypothesisResult.hrNan;
        v = Math387.NAN;
        if (X1.Cols != X2.Cols)
            Math387.ERaise("HotellingT2TwoSample : X1.Cols <> X2.Cols");
        try
        {
            int vDf;
            TMtx SR1, SR2, Pool, t1;
            MtxVec.CreateIt(out SR1, out SR2, out Pool, out t1);
            TVec m1, m2;
            MtxVec.CreateIt(out m1, out m2);
            try
            {
                m = X1.Rows;
                n = X2.Rows;
                vDf = X1.Cols;
                Covariance(X1, SR1, false);
                Covariance(X2, SR2, false);
                X1.MeanCols(m1);
                X2.MeanCols(m2);
                m1.Sub(m2); // m1 = X1.MeanCols - X2.MeanCols
                if (Means != null)
                    m1.Sub(Means);
                if (EqualCovariances)
                {
                    SR1.Mul(m - 1.0);
                    SR2.Mul(n - 1.0);
                    Pool.Add(SR1, SR2);
                    Pool.Mul(1.0 / (m + n - 2));
                    Pool.Inv();
                    m2.TensorProd(Pool, m1);
                    // T² = d' Sp⁻¹ d · m·n/(m+n), where Sp = ((m−1)S1 + (n−1)S2)/(m+n−2).
                    Result = m1.DotProd(m2) * m * n / (m + n);
                    v = m + n - 2.0;
                    // T2Stat's F scaling takes one more than the covariance's degrees of freedom v.
                    T2Stat((int) v + 1, vDf, Result, out double _, out Signif);
                }
                else
                {
                    SR1.Mul(1.0 / m);
                    SR2.Mul(1.0 / n);
                    Pool.Add(SR1, SR2);
                    t1.Mul(SR1, SR1);
                    double a1 = t1.Trace().Re;
                    double a2 = SR1.Trace().Re;
                    // The approximate degrees of freedom are v = (tr(V²) + tr(V)²) divided by the
                    // sum over both samples of (tr(Vi²) + tr(Vi)²)/(ni−1), where Vi = Si/ni and V
                    // = V1 + V2. Only the real parts of the traces are used.
                    v = (a1 + a2 * a2) / (m - 1.0);
                    t1.Mul(SR2, SR2);
                    double bb = v;
                    double b1 = t1.Trace().Re;
                    double b2 = SR2.Trace().Re;
                    v = bb + (b1 + b2 * b2) / (n - 1.0);
                    t1.Mul(Pool, Pool);
                    double c1 = t1.Trace().Re;
                    double c2 = Pool.Trace().Re;
                    v = (c1 + c2 * c2) / v;
                    Pool.Inv();
                    m2.TensorProd(Pool, m1);
                    Result = m1.DotProd(m2);
                    // The non-integer v is truncated before the offset is added; for example, v =
                    // 23.7 passes 24.
                    T2Stat((int) v + 1, vDf, Result, out double _, out Signif);
                }
                hRes = THypothesisResult.hrNotReject;
                if (Math387.IsNanInf(Signif) || Math387.IsNanInf(Result))
                    hRes = THypothesisResult.hrNan;
                else if (Signif <= Alpha)
                    hRes = THypothesisResult.hrReject;
            }
            finally
            {
                MtxVec.FreeIt(ref SR1, ref SR2, ref Pool, ref t1);
                MtxVec.FreeIt(ref m1, ref m2);
            }
        }
        catch (System.Exception e)
        {
            Math387.ERaise("HotellingT2TwoSample : " + e.Message);
        }
        return Result;
    }

    /// <summary>
    /// Box's M test for equal covariance matrices of two samples: M = (n1+n2−2)·ln|Sp| −
    /// Σ(ni−1)·ln|Si|. A singular or non-positive determinant makes the log infinite or NaN, which
    /// leads to hrNan.
    /// </summary>
    public static double MBoxTest(TMtx X1, TMtx X2, out double Signif, out THypothesisResult hRes, out int df1,
        out int df2, double Alpha = 0.05)
    {
        int n;
        int n1, n2, p;
        double Result = Math387.NAN;
        Signif = Math387.NAN;
        hRes = THypothesisResult.hrNan;
        df1 = 0;
        df2 = 0;
        if (X1.Cols != X2.Cols)
            Math387.ERaise("MBoxTest : X1.Cols <> X2.Cols");
        try
        {
            TMtx S1, S2, pooled;
            MtxVec.CreateIt(out S1, out S2, out pooled);
            try
            {
                n1 = X1.Rows;
                n2 = X2.Rows;
                p = X1.Cols;
                Covariance(X1, S1, false);
                Covariance(X2, S2, false);
                double a1 = (n1 - 1) * System.Math.Log(S1.Determinant());
                a1 += (n2 - 1) * System.Math.Log(S2.Determinant());
                S1.Mul(n1 - 1.0);
                S2.Mul(n2 - 1.0);
                pooled.Add(S1, S2);
                pooled.Mul(1.0 / (n1 + n2 - 2));
                    
                Result = (n1 + n2 - 2) * System.Math.Log(pooled.Determinant()) - a1;               
                                
                double a2 = 1.0 / (n1 - 1) + 1.0 / (n2 - 1);
                double a3 = 1.0 / ((n1 - 1) * (n1 - 1)) + 1.0 / ((n2 - 1) * (n2 - 1));

                                             
                // C is the correction (2p² + 3p − 1)/(6(p+1)) times (Σ1/(ni−1) − 1/(n1+n2−2)); p =
                // 2 gives the leading factor 13/18. df1 is p(p+1)/2, which is 3 for p = 2.
                double C = (2 * (p * p) + 3 * p - 1) / (6.0 * (p + 1));
                C *= a2 - 1.0 / (n1 + n2 - 2);
                
                // If either sample has more than 20 rows, M·(1−C) is referred to a chi-square
                // distribution with df1 degrees of freedom, and df2 stays 0.
                if (n1 > 20 || n2 > 20)
                {
                    n = p * (p + 1) / 2;
                    double chiStat = Result * (1.0 - C);
                    df1 = n;

                    Signif = 1.0 - Probabilities.ChiSquareCDF(chiStat, n);
                }
                else
                {
                    double D = (p - 1) * (p + 2) / 6.0;
                    D *= a3 - 1.0 / ((n1 + n2 - 2) * (n1 + n2 - 2));
                    n = p * (p + 1) / 2;
                    df1 = n;
                    double dCalc;
                    // Otherwise an F approximation is used. D is the second-order correction, and
                    // df2 = (df1+2)/|D−C²|, truncated to int. The sign of D−C² chooses which
                    // scaling of M is used.
                    if (D >= C*C)
                    {
                        df2 = (int) ((df1 + 2) / (D - C * C));
                        dCalc = Result * (((1.0 - C) - ((double) df1 / df2)) / df1);
                    }
                    else
                    {
                        df2 = (int) ((df1 + 2) / (C * C - D));
                        dCalc = df2 * Result / (df1 * (df2 / (1.0 - C + 2.0 / df2) - Result));
                    }                        
                    Signif = 1-Probabilities.FCDF(dCalc, df1, df2);
                }

                hRes = THypothesisResult.hrNotReject;
                if (Math387.IsNanInf(Signif) || Math387.IsNanInf(Result))
                    hRes = THypothesisResult.hrNan;
                else if (Signif <= Alpha)
                    hRes = THypothesisResult.hrReject;

            }
            finally {MtxVec.FreeIt(ref S1, ref S2, ref pooled);}

        }
        catch (System.Exception e)
        {
            Math387.ERaise("MBoxTest : " + e.Message);
        }
        return Result;
    }

    /// <summary>
    /// Mann-Whitney U test: ranks the pooled samples, sums the ranks of Data1 and returns the
    /// smaller of U and n·p−U. Alpha must lie strictly between 0 and 1, and both vectors must be
    /// real.
    /// </summary>
    public static double MannWhitneyTest(TVec Data1, TVec Data2, out THypothesisResult hRes, out double Signif,
        out double[] ConfInt, THypothesisType hType = THypothesisType.htTwoTailed, double Alpha = 0.05,
        bool NormalApprox = true)
    {
        int n, m, p;
        double q;
        double Result = Math387.NAN;
        hRes = THypothesisResult.hrNan;
        Signif = Math387.NAN;
        ConfInt = null;
        if (Data1.Complex || Data2.Complex)
            Math387.ERaise("MannWhitneyTest: vectors must be real");

        if (Alpha <= 0.0f || Alpha >= 1.0f)
            Math387.ERaise("MannWhitneyTest :(alpha<=0) or (alpha>=1)");
        int p1;
        TVec vR, vC, vS;
        try
        {
             
            
            n = Data1.Length;
            p = Data2.Length;
            p1 = n + p;

            MtxVec.CreateIt(out vR, out vC, out vS);
            try
            {
                vR.Concat(new TVec[] { Data1, Data2 });
                // vS receives the original positions of the sorted values, so a position below n
                // marks an element of Data1.
                vR.SortAscend(vS);       // Rank the values
                TiedRanks(vR, vC, out double _);
                double W = 0.0;                
                double W2 = 0.0;
                for (m = 0; m <= vR.Length - 1; m++)
                {
                    if (vS.IValues[m] < n)
                        W += vC[m];
                    else
                        W2 += vC[m];
                }
                // U = n·p + n(n+1)/2 − W. For example, Data1 = {1,2} and Data2 = {3,4} give W = 3,
                // U = 4 and a Result of min(4,0) = 0.
                q = (double)n * p + 0.5 * (n + 1) * n - W;
                Result = Math387.Min(q, (double)n * p - q);
                if (NormalApprox)
                {
                    double m1 = n * 0.5 * p;
                    // Under the null hypothesis U has mean n·p/2 and standard deviation
                    // sqrt(n·p·(n+p+1)/12). Because Result is the smaller U, the normal CDF gives
                    // a lower-tail probability.
                    double s = System.Math.Sqrt((double)n * p * (p1 + 1) / 12.0);
                    double z = (Result - m1) / s;
                    Signif = Probabilities.NormalCDF(z, 0.0, 1.0);
                }
                else
                {
                        // MannWCDF2 is used when either sample has more than 7 values, and
                        // MannWCDF1 when both have 7 or fewer.
                        if ((n > 7) || (p > 7))
                        Signif = MannWCDF2(n, p, Result);
                        else
                            Signif = MannWCDF1(n, p, Result)
                    ;
                }
                // The lower-tail value is complemented for a right-tailed test and doubled for a
                // two-tailed test.
                if (hType == THypothesisType.htRightTailed)
                    Signif = 1.0 - Signif;
                else if (hType == THypothesisType.htTwoTailed)
                    Signif = 2.0 * Signif;
                hRes = THypothesisResult.hrNotReject;
                if (Math387.IsNanInf(Signif) || Math387.IsNanInf(Result))
                    hRes = THypothesisResult.hrNan;
                else if (Signif <= Alpha)
                    hRes = THypothesisResult.hrReject;


            }
            finally {MtxVec.FreeIt(ref vR, ref vC, ref vS);}
        }
        catch (System.Exception e)
        {
            Math387.ERaise("MannWhitneyTest : " + e.Message);
        }
        return Result;
    }
        
    /// <summary>
    /// Stress = sqrt(Σ(D−DHat)² / ΣD²). For example, with D a 2-by-2 matrix of ones and squared
    /// differences summing to 1, the stress is sqrt(1/4) = 0.5. An all-zero D makes the denominator
    /// zero.
    /// </summary>
    public static double MDScaleStress(TMtx D, TMtx DHat)     // Goodness of Fit Statistic Stress                 
    {        
        double Result;
        TMtx m;
        MtxVec.CreateIt(out m);
        try
        {
            m.Sub(D, DHat);
            double SSQ = m.SumOfSquares();
            double TSQ = D.SumOfSquares();
            Result = System.Math.Sqrt(SSQ / TSQ);                  // Stress
        }
        finally {MtxVec.FreeIt(ref m);}
        return Result;
    }

    /// <summary>
    /// Checks that D is square and real and that NumDim does not exceed its column count, then
    /// passes the work to MultDimScaleMetricInt.
    /// </summary>
    public static void MDScaleMetric(TMtx D, TMtx Y, TVec EigenValues, int NumDim)
    {
        if (!D.Quadratic) Math387.ERaise("MDScaleMetric: D not quadratic");
        if (D.Complex) Math387.ERaise("MDScaleMetric: D.Complex = true");
        if (NumDim > D.Cols) Math387.ERaise("MDScaleMetric: (NumDim>D.Cols)");
        try
        {
            MultDimScaleMetricInt(D, Y, EigenValues, NumDim);
        }
        catch (System.Exception e)
        {
            Math387.ERaise("MDScaleMetric : " + e.Message);
        }
    }

    public static void PairwiseDistance(TMtx X, TMtx D, int p, TPWDistMethod Method = TPWDistMethod.pwdistEuclidian)
    {
        // Create a pair-wise distance matrix D from X
        // D is a square, symmetric matrix

        // get the dimensions of X
        
        int i, j, n;
        
        double Dsum;
        int cnt = X.Rows;
        int dim = X.Cols;
        // Only the first p columns of X enter the distances; p is capped at the column count.
        p = Math387.Min(p, dim);

        D.Size(cnt, cnt); // make a square matrix
            
        switch (Method)
        {
            // Only the upper triangle is computed, and each value is mirrored into the lower one.
            // For example, rows (0,0) and (3,4) are 5 apart in the Euclidean metric, 7 in the city
            // block metric and 4 in the Chebychev metric.
            case TPWDistMethod.pwdistEuclidian :
                for ( i = 0; i<= D.Rows-1; i++)
                {
                    D.Values[i, i] = 0.0;
                    for (j = i + 1; j <= D.Cols - 1; j++)
                    {
                        Dsum = 0;
                        for (n = 0; n <= p - 1; n++)
                            // calculate the square distance
                            Dsum = Dsum + (X.Values[i, n] - X.Values[j, n]) * (X.Values[i, n] - X.Values[j, n]);
                        
                        D.Values[i, j] = System.Math.Sqrt(Dsum);
                        D.Values[j, i] = D.Values[i, j];
                        
                    }
                }
                break;
            case TPWDistMethod.pwdistCityBlock :
            case TPWDistMethod.pwdistChebychev :
                for ( i = 0; i<= D.Rows-1; i++)
                {
                    D.Values[i, i] = 0.0;
                    for (j = i + 1; j <= D.Cols - 1; j++)
                    {
                        Dsum = 0;
                        for (n = 0; n <= p - 1; n++)
                            // City block sums the absolute differences, Chebychev takes the largest.
                            Dsum = Method == TPWDistMethod.pwdistChebychev ? System.Math.Max(Dsum, System.Math.Abs(X.Values[i, n] - X.Values[j, n])) : Dsum + System.Math.Abs(X.Values[i, n] - X.Values[j, n]);
                        D.Values[i, j] = Dsum;
                        D.Values[j, i] = D.Values[i, j];
                    }
                }
                break;
        }


    }
    
    /// <summary>
    /// α = p/(p−1) · (1 − Σ item variances / Σ all covariance entries); the sum of all entries is
    /// the variance of the total score. For example, two items with variance 1 and covariance 0.5
    /// give 2·(1−2/3) ≈ 0.667. p = 1 makes p−1 zero.
    /// </summary>
    public static double CronbachAlpha(TMtx Data)                   // Reliability test, for questionnaires for instance
    {
        int p;
        double Result;
        TVec d;
        MtxVec.CreateIt(out d);
        TMtx Cov;
        MtxVec.CreateIt(out Cov);
        try
        {
            p = Data.Cols;
            Covariance(Data, Cov, true);
            d.Diag(Cov, 0);
            Result = (1.0 - d.Sum() / Cov.Sum()) * p / (p - 1);
        }
        finally
        {
            MtxVec.FreeIt(ref Cov);
            MtxVec.FreeIt(ref d);
        }
        return Result;
    }

    /// <summary>
    /// Copies the rows before Index, then shifts the rows after it up by one. For example, with 5
    /// rows and Index 2, rows 0–1 stay in place and rows 3–4 become rows 2–3.
    /// </summary>
    public static void RemoveRow(TMtx Src, TMtx Dst, int Index)
    {
        if (Index > Src.Rows - 1)
            Math387.ERaise("RemoveRow: Index>Src.Rows-1");
        try
        {            
            Dst.Size(Src.Rows - 1, Src.Cols, Src.Complex);
            Dst.Copy(Src, 0, 0, 0, 0, Index, Src.Cols);
            Dst.Copy(Src, Index + 1, 0, Index, 0, Src.Rows - Index - 1, Src.Cols);
        }
        catch (System.Exception e)
        {
            Math387.ERaise("RemoveRow : " + e.Message);
        }
    }

    /// <summary>
    /// Copies the columns left of Index, then shifts the columns right of it one place to the left,
    /// keeping Src's complex flag in Dst.
    /// </summary>
    public static void RemoveColumn(TMtx Src, TMtx Dst, int Index)
    {
        if (Index > Src.Cols - 1)
            Math387.ERaise("RemoveColumn: Index>Src.Cols-1");
        try
        {
            Dst.Size(Src.Rows, Src.Cols - 1, Src.Complex);
            Dst.Copy(Src, 0, 0, 0, 0, Src.Rows, Index);
            Dst.Copy(Src, 0, Index + 1, 0, Index, Src.Rows, Src.Cols - Index - 1);
        }
        catch (System.Exception e)
        {
            Math387.ERaise("RemoveColumn : " + e.Message);
        }
    }
}
