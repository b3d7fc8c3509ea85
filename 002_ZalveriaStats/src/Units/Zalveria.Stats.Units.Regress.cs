/*
 * Fits regression models and runs analysis-of-variance tests on the library's vector and matrix
 * types: ordinary, weighted, ridge and principal-component linear fits, grouped and ordinal
 * logistic fits, Poisson fits, nonlinear least squares, and fit statistics such as R², PRESS and F
 * tests. Public methods check shapes and complexity, create scratch objects with CreateIt and
 * release them with FreeIt in finally blocks, then pass the numeric work to internal workers or to
 * the Optimization routines. Fits driven by an optimizer pass their state in object arrays. An
 * objective callback and its gradient callback share the slot positions in those arrays, and the
 * gradient callbacks read values the objective left there. Exceptions raised inside a public
 * method are raised again through ERaise with the method name in front of the message.
 */
using System;
using System.Runtime.InteropServices;
using Zalveria;
using JalraVik;
using JalraVik.Units;
using Borland.Delphi;
using Borland.Delphi.Units;

namespace Zalveria.Stats.Units
{
    /// <summary>
    /// Holds only static methods and no fields, so each call works only on the vectors and matrices
    /// passed in and on scratch objects it creates and frees itself; results are written into
    /// caller-supplied output objects.
    /// </summary>
    public sealed class Regress
    {
        /// <summary>
        /// Solves the least-squares system A·b ≈ Y with the chosen factorization and writes the
        /// coefficients into b. When YCalc is given it receives the fitted values A·b. When ATA is
        /// given it receives (AᵀA)⁻¹, which RegressTest later scales by the residual variance to
        /// get coefficient standard errors. A Method value outside the three cases leaves b as it
        /// was.
        /// </summary>
        internal static void MulLinRegressInt(TVec Y, TMtx A, TVec b, TVec YCalc, TMtx ATA, TRegSolveMethod Method)
        {
            switch (Method)
            {
                case TRegSolveMethod.regSolveLQR:
                    A.LQRSolve(Y, b, ATA, TMtxOperation.opNone);
                    break;
                case TRegSolveMethod.regSolveSVD:
                    // SVDSolve needs a vector for the singular values, which are not returned, so
                    // SV is scratch created and freed around the call; 1e-9 is the tolerance
                    // passed to it.
                    TVec SV;
                    MtxVec.CreateIt(out SV);
                    try
                    {
                        A.SVDSolve(Y, b, SV, 1e-9);
                    }
                    finally
                    {
                        MtxVec.FreeIt(ref SV);
                    }
                    break;
                case TRegSolveMethod.regSolveLU:
                    A.LUSolve(Y, b);
                    break;
            }
            // The fitted values come from the final b, whichever solver produced it.
            YCalc?.TensorProd(A, b);
            if (ATA != null)
            {
                // AᵀA is formed as a transposed product and inverted in place, so it exists only
                // when A has full column rank.
                ATA.Mul(A, A, TMtxOperation.opTrans, TMtxOperation.opNone);
                ATA.Inv();
            }
        }

        /// <summary>
        /// Principal-component regression. It projects A onto its principal components from the
        /// correlation matrix, regresses Y on the component scores and drops the last NumOmmit
        /// component coefficients. It then maps the rest back to coefficients for the original
        /// columns, with an intercept at b[0]. Bse, when requested, gets one standard error per
        /// slope and none for the intercept. Eigval holds eigenvalues, then score coefficients,
        /// then single columns of A, so the order of the steps matters.
        /// </summary>
        internal static void PCRegressInt(TVec Y, TMtx A, TVec b, TVec bse, TVec YCalc, int NumOmmit)
        {
            int i;
            double sa;

            TMtx Eigvec, proj;
            MtxVec.CreateIt(out Eigvec, out proj);
            TVec Eigval, Res;
            MtxVec.CreateIt(out Eigval, out Res);
            try
            {
                // PCA on the correlation matrix works on standardized columns, so the slopes it
                // yields are per unit of standard deviation; they are divided by each column's
                // standard deviation further down.
                Statistics.PCA(A, Eigvec, proj, Eigval, null, TPCAMode.PCACorrMat);
                // Stays 1 when YCalc is null, so Bse is then computed with a residual variance of
                // one.
                double sres = 1;
                // The reciprocal eigenvalues must be taken now, because the next call overwrites
                // Eigval with regression coefficients.
                Res.Inv(Eigval);
                // Regresses Y on the component scores proj, so Eigval receives one coefficient per
                // component; YCalc gets a provisional fit that is replaced below when YCalc is not
                // null.
                MulLinRegressInt(Y, proj, Eigval, YCalc, null, TRegSolveMethod.regSolveLQR);
                // Zeroes the coefficients of the last NumOmmit components; e.g. with 4 components
                // and NumOmmit = 1 only index 3 is cleared, while NumOmmit = 0 keeps every
                // component.
                Eigval.SetZero(Eigval.Length - NumOmmit, NumOmmit);
                // Rotates the component coefficients back through the eigenvectors, giving slopes
                // on the standardized columns.
                b.TensorProd(Eigvec, Eigval);
                // Grows b by one and shifts the slopes up, so index 0 is free for the intercept,
                // which starts at the mean of Y.
                b.Resize(b.Length + 1, false);
                b.Shift(1);
                b.Values[0] = Y.Mean();
                // For column i−1 of A, the slope is divided by the column's standard deviation to
                // return to original units, and slope × column mean is taken off the intercept;
                // e.g. a standardized slope 2 on a column with mean 10 and standard deviation 4
                // becomes 0.5 and lowers the intercept by 5.
                for (i = 1; i <= b.Length - 1; i++)
                {
                    Eigval.GetCol(A, i - 1);
                    sa = Eigval.StdDev();
                    b.Values[i] = b.Values[i] / sa;
                    b.Values[0] = b.Values[0] - b.Values[i] * Eigval.Mean();
                }
                if (YCalc != null)
                {
                    // The subrange limits b to the slopes so the product lines up with A's
                    // columns; SetSubRange() restores the full vector before b[0] is read.
                    b.SetSubRange(1, b.Length - 1);
                    YCalc.TensorProd(A, b);
                    b.SetSubRange();
                    YCalc.Add(b.Values[0]);
                    Eigval.Sub(Y, YCalc);
                    // Mean squared residual, dividing by the number of observations rather than by
                    // residual degrees of freedom.
                    sres = Eigval.SumOfSquares() / Eigval.Length;
                }
                if (bse != null)
                {
                    // Each slope's variance is the sum over components of (eigenvector entry)² ×
                    // sres / eigenvalue; Eigvec and Res are overwritten in place for this.
                    Eigvec.Sqr();
                    Res.Mul(sres);
                    bse.TensorProd(Eigvec, Res);
                    bse.Sqrt();
                    // Runs over the slopes only, which are b.Length − 1, and converts each
                    // standard error to original units with the same column standard deviation
                    // used for its slope.
                    for (i = 0; i <= b.Length - 2; i++)
                    {
                        Eigval.GetCol(A, i);
                        sa = Eigval.StdDev();
                        bse.Values[i] = bse.Values[i] / sa;
                    }
                }
            }
            finally
            {
                MtxVec.FreeIt(ref Eigvec, ref proj);
                MtxVec.FreeIt(ref Eigval, ref Res);
            }
        }

        /// <summary>
        /// Fits a binomial logistic model, with y successes out of n trials per row, by iteratively
        /// reweighted least squares on design A, adding the fixed Offset to the linear predictor.
        /// YCalc must be non-null; it ends holding the expected counts n·p. The loop stops when two
        /// successive deviances differ by at most Precision. BStd, when given, receives the square
        /// roots of the diagonal of (AᵀWA)⁻¹ built from the last weights.
        /// </summary>
        internal static void LogisticRegressInt(TVec y, TVec n, TVec b, TMtx A, double Offset,
            TVec YCalc, TVec BStd, double Precision)
        {
            int i, j;
            double lik, oldlik;
            TVec l1, l2, dev, denom, x, z;
            TMtx X, XTX, Temp;

            // Initialize some working matrices
            MtxVec.CreateIt(out l1, out l2, out dev, out denom);
            MtxVec.CreateIt(out x, out z);
            MtxVec.CreateIt(out X, out XTX, out Temp);

            double[] Py = null, pY = null, lp1 = null, lp2 = null;
            try
            {
                // l1 = y + 0.5 and l2 = n − y + 0.5; the added 0.5 keeps the starting log-odds
                // finite when y is 0 or equals n.
                l1.Normalize(y, -0.5, 1);
                l2.Sub(n, y);
                l2.Add(0.5);
                // The starting linear predictor is the empirical log-odds minus the offset; e.g. y
                // = 3, n = 10 gives ln(3.5/7.5) − Offset.
                dev.Divide(l1, l2);
                dev.Ln();
                dev.Add(-Offset);
                // Work with arrays to enhance performance
                MtxVec.Enlist(y, n, l1, l2, ref Py, ref pY, ref lp1, ref lp2);
                // l1 and l2 are then refilled as copies of y: l1 gets 0.5 added where y is 0 and
                // l2 gets 0.5 taken off where y equals n, so the logarithms in the deviance avoid
                // ln 0 at those rows.
                for (i = 0; i <= y.Length - 1; i++)
                {
                    lp1[i] = Py[i];
                    lp2[i] = Py[i];
                    if (Py[i] == 0)
                        lp1[i] += 0.5;
                    if (Py[i] == pY[i])
                        lp2[i] -= 0.5;
                }
                MtxVec.DismissIt(l1, l2, ref lp1, ref lp2);
                MtxVec.DismissIt(ref Py, ref pY);

                // Now we iterate until convergence
                lik = 1e+6;
                // Setting oldlik one above lik makes the loop body run at least once whenever
                // Precision is below 1.
                oldlik = lik + 1;
                // Each pass turns the linear predictor into probabilities, evaluates the deviance,
                // then solves one weighted least-squares step for b.
                while (System.Math.Abs(oldlik - lik) > Precision)
                {
                    // Calculate the logistic regression
                    YCalc.Normalize(dev, -Offset, 1);
                    // YCalc first holds exp(η + Offset); dividing by one plus that value gives the
                    // logistic probability, and multiplying by n gives expected counts.
                    YCalc.Exp();
                    denom.Normalize(YCalc, -1, 1);
                    YCalc.Divide(denom);
                    YCalc.Mul(n);
                    // oldlik takes the previous deviance before lik is recomputed, so the loop
                    // test compares consecutive deviances.
                    oldlik = lik;
                    // Calculate Deviance
                    x.Sub(n, YCalc);
                    // Deviance terms: (n − y)·ln((n − l2)/(n − YCalc)) + y·ln(l1/YCalc), summed
                    // and then doubled.
                    z.Sub(n, l2);
                    z.Divide(x);
                    z.Ln();
                    x.Sub(n, y);
                    z.Mul(x);
                    x.Divide(l1, YCalc);
                    x.Ln();
                    x.Mul(y);
                    z.Add(x);
                    lik = 2d * z.Sum();
                    // x becomes the IRLS weight YCalc·(n − YCalc)/n, which equals n·p·(1 − p).
                    x.Sub(n, YCalc);
                    x.Mul(YCalc);
                    x.Divide(n);
                    // z is the working response: residual divided by weight, plus the current
                    // linear predictor held in dev.
                    z.Sub(y, YCalc);
                    z.Divide(x);
                    z.Add(dev);
                    // Create working matrix
                    X.Size(x.Length, A.Cols);
                    // Every column of X is set to the weights and multiplied elementwise by A, so
                    // X = W·A row by row.
                    for (j = 0; j <= A.Cols - 1; j++)
                        X.SetCol(x, j);
                    X.MulElem(A);
                    // XTX = Aᵀ·W·A, the weighted normal matrix.
                    XTX.Mul(A, X, TMtxOperation.opTrans, TMtxOperation.opNone);
                    // X is reused to hold Aᵀ so that, once z is multiplied by the weights, dev
                    // becomes Aᵀ·W·z.
                    X.Transp(A);
                    z.Mul(x);
                    dev.TensorProd(X, z, TMtxType.mtGeneral, TMtxOperation.opNone);
                    // Solves (AᵀWA)·b = AᵀWz; dev is then rebuilt as A·b for the next pass, and
                    // the offset is added back at the top of the loop.
                    XTX.LQRSolve(dev, b);
                    dev.TensorProd(A, b);
                }
                // x still holds the weights from the final pass of the loop, so the standard
                // errors use those weights.
                if (BStd != null)
                {
                    X.Size(x.Length, A.Cols);
                    for (j = 0; j <= A.Cols - 1; j++)
                        X.SetCol(x, j);
                    X.MulElem(A);
                    Temp.Mul(A, X, TMtxOperation.opTrans, TMtxOperation.opNone);
                    Temp.Inv();
                    BStd.Diag(Temp);
                    BStd.Sqrt();
                }
            }
            finally
            {
                MtxVec.FreeIt(ref l1, ref l2, ref dev, ref denom);
                MtxVec.FreeIt(ref x, ref z);
                MtxVec.FreeIt(ref X, ref XTX, ref Temp);
            }
        }

        /// <summary>
        /// Objective for the ordinal logistic fit. It returns −2 times the log-likelihood of the
        /// observed categories for Pars, which holds the thresholds followed by the slopes. It
        /// fills BetaTot, ThetaTot and Pred in the shared PConsts slots, which LogistGradHess reads
        /// later. Consts is not used.
        /// </summary>
        internal static double LogistLik(TVec Pars, [In] double[] Consts, [In] params object[] PConsts)
        {
            double result;
            int i;
            // Slot layout set by LogisticRegress: 0 = y, 1 = category indicators, 2 =
            // previous-category indicators, 3 = standardized negated covariates, 4–6 = outputs
            // shared with the gradient, 7 and 8 = vector scratch, 11 = matrix scratch.
            TVec y = (TVec)PConsts[0];
            TMtx sTheta = (TMtx)PConsts[1], sBeta = (TMtx)PConsts[2], sTheta1 = (TMtx)PConsts[3];
            TVec BetaTot = (TVec)PConsts[4], ThetaTot = (TVec)PConsts[5], Pred = (TVec)PConsts[6], Beta = (TVec)PConsts[7];
            TVec Temp = (TVec)PConsts[8];
            TMtx sTemp = (TMtx)PConsts[11];
            double mx = y.Max(), mn = y.Min();
            // Beta is a working copy of Pars, so Pars itself is not modified here.
            Beta.Copy(Pars);

            // Produce matrix for t(X_1)%*%theta
            if (sTheta1.Length > 0)
                sTemp.ConcatHorz(sTheta, sTheta1);
            else
                sTemp.Copy(sTheta);
            // BetaTot = logistic([indicators | covariates]·Beta), the cumulative probability up to
            // the observed category; sTemp is rebuilt on every call because slot 11 is also
            // scratch for LogistGradHess.
            BetaTot.TensorProd(sTemp, Beta);
            BetaTot.Exp();
            Temp.Normalize(BetaTot, -1, 1);
            BetaTot.Divide(Temp);
            // Produce matrix for beta_1%*%X_1
            if (sTheta1.Length > 0)
                sTemp.ConcatHorz(sBeta, sTheta1);
            else
                sTemp.Copy(sBeta);
            // ThetaTot is the same cumulative probability using the threshold of the category one
            // below the observed one, which the shifted indicator matrix selects.
            ThetaTot.TensorProd(sTemp, Beta);
            ThetaTot.Exp();
            Temp.Normalize(ThetaTot, -1, 1);
            ThetaTot.Divide(Temp);
            // Make sure that we do not get NAN values when evaluating the log-likelihood
            for (i = 0; i <= BetaTot.Length - 1; i++)
            {
                double tmin, tmin1;

                // Rows in the top category have no threshold column in the first matrix, and rows
                // in the bottom category have none in the second. Their values are therefore
                // forced: BetaTot to at least 1 when y is the maximum, ThetaTot to at most 0 when
                // y is the minimum. Other rows get bounds of 0 and 1, which leave valid
                // probabilities unchanged.
                if (y.Values[i] == mx)
                    tmin = 1;
                else
                    tmin = 0;
                if (y.Values[i] > mn)
                    tmin1 = 1;
                else
                    tmin1 = 0;
                BetaTot.Values[i] = Math387.Max(BetaTot.Values[i], tmin);
                ThetaTot.Values[i] = Math387.Min(ThetaTot.Values[i], tmin1);
            }
            // Pred is the probability of the observed category; e.g. BetaTot 0.8 and ThetaTot 0.5
            // give 0.3, which adds −2·ln 0.3 ≈ 2.41 to the result.
            Pred.Sub(BetaTot, ThetaTot);
            Temp.Ln(Pred);
            result = -2d * Temp.Sum();

            return result;
        }

        /// <summary>
        /// Writes Res[r, c] = vec[r]·Mtx[r, c] over the row-major flat storage, using i / Cols as
        /// the row; e.g. with 3 columns, flat index 7 is row 2, column 1. vec needs at least
        /// Mtx.Rows entries.
        /// </summary>
        internal static void ScaleRows(TVec vec, TMtx Mtx, TMtx Res)
        {
            int i;

            Res.Size(Mtx);
            for (i = 0; i <= Mtx.Rows * Mtx.Cols - 1; i++)
                Res.Values1D[i] = vec.Values[i / Mtx.Cols] * Mtx.Values1D[i];
        }

        /// <summary>
        /// Gradient and Hessian callback for LogistLik. It never reads Pars; it uses BetaTot,
        /// ThetaTot and Pred as LogistLik last left them, so they match Pars only if the objective
        /// was last evaluated at those same Pars. Entries follow the parameter order in Pars:
        /// thresholds first, then slopes.
        /// </summary>
        internal static void LogistGradHess(TRealFunction Fun, TVec Pars, [In] double[] Consts, [In] object[] PConsts, TVec Grad,
            TMtx Hess)
        {
            int i, size;
            TMtx Xp = (TMtx)PConsts[1], Xpb = (TMtx)PConsts[2], X1 = (TMtx)PConsts[3];
            TVec BetaTot = (TVec)PConsts[4], ThetaTot = (TVec)PConsts[5], Pred = (TVec)PConsts[6];
            TVec p1 = (TVec)PConsts[7], p2 = (TVec)PConsts[8], vec = (TVec)PConsts[9], vec1 = (TVec)PConsts[10];
            TMtx X = (TMtx)PConsts[11], Temp = (TMtx)PConsts[12], Xc = (TMtx)PConsts[13];

            // p1 = BetaTot·(1 − BetaTot)/Pred, and p2 is built the same way from ThetaTot: the
            // logistic derivative σ(1 − σ) divided by the observed-category probability, giving
            // the per-row factors of the derivative of ln Pred.
            p1.Normalize(BetaTot, 1, -1);
            p1.Mul(BetaTot);
            p1.Divide(Pred);
            p2.Normalize(ThetaTot, 1, -1);
            p2.Mul(ThetaTot);
            p2.Divide(Pred);

            // Threshold columns of the per-row gradient: p1 times the category indicator minus p2
            // times the previous-category indicator, row by row.
            X.Size(Xp);
            for (i = 0; i <= X.Rows * X.Cols - 1; i++)
                X.Values1D[i] = p1.Values[i / X.Cols] * Xp.Values1D[i] - p2.Values[i / X.Cols] * Xpb.Values1D[i];
            // Both cumulative terms share the same covariate row, so the slope columns use the
            // factor p1 − p2; they are appended to the right of the threshold columns.
            if (X1.Length > 0)
            {
                size = X.Cols;
                Temp.Size(X1);
                for (i = 0; i <= Temp.Rows * Temp.Cols - 1; i++)
                    Temp.Values1D[i] = (p1.Values[i / X1.Cols] - p2.Values[i / X1.Cols]) * X1.Values1D[i];
                X.Resize(X.Rows, size + X1.Cols);
                X.ConcatHorz(0, size, Temp);
            }
            // Summing each column over all rows gives one gradient entry per parameter.
            X.SumCols(Grad);

            // vec = (1 − 2·BetaTot)·p1 and vec1 = (1 − 2·ThetaTot)·p2 carry the second-derivative
            // factor σ(1 − σ)(1 − 2σ)/Pred of each cumulative term.
            vec.Normalize(BetaTot, 0.5, -0.5);
            vec.Mul(p1);
            vec1.Normalize(ThetaTot, 0.5, -0.5);
            vec1.Mul(p2);
            // Produce hessian matrix
            if (X1.Rows * X1.Cols > 0)
            {
                // With covariates the Hessian is built in three products. The first is
                // Xcᵀ·diag(vec)·Xc over [indicators | covariates]. Xᵀ·X of the per-row gradients
                // is subtracted, and so is the vec1-weighted product over [previous indicators |
                // covariates]. X itself is overwritten by that last product.
                Xc.ConcatHorz(Xp, X1);
                ScaleRows(vec, Xc, Temp);
                Hess.Mul(Xc, Temp, TMtxOperation.opTrans, TMtxOperation.opNone);
                Temp.Mul(X, X, TMtxOperation.opTrans, TMtxOperation.opNone);
                Hess.AddScaled(Temp, -1);
                Xc.ConcatHorz(Xpb, X1);
                ScaleRows(vec1, Xc, Temp);
                X.Mul(Xc, Temp, TMtxOperation.opTrans, TMtxOperation.opNone);
                Hess.AddScaled(X, -1);
            } else
            {
                // Without covariates the terms are built directly from the two indicator matrices,
                // so no concatenation into Xc is needed.
                ScaleRows(vec, Xp, Temp);
                Hess.Mul(Xp, Temp, TMtxOperation.opTrans, TMtxOperation.opNone);
                Temp.Mul(X, X, TMtxOperation.opTrans, TMtxOperation.opNone);
                Hess.AddScaled(Temp, -1);
                ScaleRows(vec1, Xpb, Temp);
                Xc.Mul(Xpb, Temp, TMtxOperation.opTrans, TMtxOperation.opNone);
                Hess.Add(Xc);
            }
        }

        /// <summary>
        /// Weighted sum-of-squares objective for nonlinear regression. NLinRegress sets the OConsts
        /// slots: 0 = X, 1 = Y, 2 = Weights or null, 3 = model function, 4 = derivative procedure,
        /// 5 = predictions, 6 = scratch, 7 = per-point derivative buffer. Each call stores the
        /// model predictions in slot 5, which the gradient callbacks and NLinRegress's YCalc copy
        /// read.
        /// </summary>
        internal static double NLObjFun(TVec Pars, [In] double[] Consts, [In] params object[] OConsts)
        {
            double ob;
            int i;

            // Evaluates the model at every X with the current Pars; a NaN stops the fit with an
            // error rather than letting it spread into the sum.
            for (i = 0; i <= (OConsts[0] as TVec).Length - 1; i++)
            {
                (OConsts[5] as TVec).Values[i] = (OConsts[3] as TRegressFun)(Pars, (OConsts[0] as TVec).Values[i]);
                if (Math387.IsNan((OConsts[5] as TVec).Values[i]))
                    Math387.ERaise("The target function for optimization returned NAN for Pars = " + Pars.ComplexValues + ", and for Const = " + (OConsts[0] as TVec).ComplexValues + ". " + "The target function needs to check internally for occurance of the NAN value! " +
                      "This error is frequently an indication that the model is not applicable to the data.");
            }
            (OConsts[6] as TVec).Sub(OConsts[1] as TVec, OConsts[5] as TVec);
            (OConsts[6] as TVec).Sqr();
            // With weights, each squared residual is multiplied by its weight; e.g. residual 2
            // with weight 0.5 adds 2 to the objective.
            if (OConsts[2] != null)
                (OConsts[6] as TVec).Mul(OConsts[2] as TVec);
            ob = ((OConsts[6] as TVec).Sum());

            return ob;
        }

        /// <summary>
        /// Gradient of NLObjFun: −2·Σ wᵢ·(yᵢ − f(xᵢ))·∂f/∂Pars, computed point by point through the
        /// derivative procedure in slot 4. It uses the slot 5 predictions from the most recent
        /// NLObjFun call instead of evaluating the model again.
        /// </summary>
        internal static void NLGradProc(TRealFunction Func, TVec Pars, [In] double[] Consts, [In] object[] OConsts, TVec Grad)
        {
            int i;
            double tmp;

            Grad.SetZero();
            for (i = 0; i <= (OConsts[0] as TVec).Length - 1; i++)
            {
                // Each point's parameter derivatives go into slot 7 and are added to Grad, scaled
                // by the negated, optionally weighted residual.
                tmp = (OConsts[1] as TVec).Values[i] - (OConsts[5] as TVec).Values[i];
                (OConsts[4] as TDeriveProc)(OConsts[3] as TRegressFun, (OConsts[0] as TVec).Values[i], (OConsts[5] as TVec).Values[i],
                  Pars, OConsts[7] as TVec);
                if (OConsts[2] != null)
                    tmp *= (OConsts[2] as TVec).Values[i];
                Grad.AddScaled(OConsts[7] as TVec, -tmp);
            }
            // The factor 2 comes from differentiating the squared residual.
            Grad.Mul(2);
        }

        /// <summary>
        /// Gradient and Gauss–Newton Hessian for the Marquardt path: Hess = Σ wᵢ·JᵢJᵢᵀ and Grad =
        /// −Σ wᵢ·rᵢ·Jᵢ, where Jᵢ is the parameter derivative at point i. Unlike NLGradProc, no
        /// factor 2 is applied, so Grad and Hess carry the same scale. It also relies on the slot 5
        /// predictions from the last NLObjFun call.
        /// </summary>
        internal static void NLGradHessProc(TRealFunction Func, TVec Pars, [In] double[] Consts,
            [In] object[] OConsts, TVec Grad, TMtx Hess)
        {
            int i;
            double tmp;

            Grad.SetZero();
            Hess.SetZero();
            for (i = 0; i <= (OConsts[0] as TVec).Length - 1; i++)
            {
                tmp = (OConsts[1] as TVec).Values[i] - (OConsts[5] as TVec).Values[i];
                (OConsts[4] as TDeriveProc)(OConsts[3] as TRegressFun, (OConsts[0] as TVec).Values[i], (OConsts[5] as TVec).Values[i], Pars,
                  OConsts[7] as TVec);
                if (OConsts[2] != null)
                {
                    // The weight enters each Hessian term once, through the scaled copy in slot 6,
                    // so the term is wᵢ·JᵢJᵢᵀ.
                    tmp *= (OConsts[2] as TVec).Values[i];
                    (OConsts[6] as TVec).Copy(OConsts[7] as TVec);
                    (OConsts[6] as TVec).Mul((OConsts[2] as TVec).Values[i]);
                    Hess.AddTensorProd(OConsts[6] as TVec, OConsts[7] as TVec);
                } else
                    Hess.AddTensorProd(OConsts[7] as TVec, OConsts[7] as TVec);
                Grad.AddScaled(OConsts[7] as TVec, -tmp);
            }
        }

        /// <summary>
        /// Objective for RidgeOptimalk. It fits a ridge model with k = Pars[0] in original units
        /// with an intercept. It returns the sum of squared residuals divided by Coef.Length, which
        /// is A.Cols + 1. ObjConst supplies A, y and three scratch vectors that are overwritten on
        /// every call.
        /// </summary>
        internal static double RidgeModelMSE(TVec Pars, [In] double[] Constants, [In] params object[] ObjConst)
        {
            double result;
            TVec Y, Res, Pred, Coef;
            double k = Pars.get_DefaultArray(0);
            TMtx A;
            A = (TMtx)ObjConst[0];
            Y = (TVec)ObjConst[1];
            Coef = (TVec)ObjConst[2];
            Pred = (TVec)ObjConst[3];
            Res = (TVec)ObjConst[4];

            Regress.RidgeRegress(Y, A, k, Coef, false);
            // The subrange skips the intercept so the product uses only the slopes, one per column
            // of A.
            Coef.SetSubRange(1, A.Cols);
            Pred.TensorProd(A, Coef);
            Coef.SetSubRange();
            Pred.Add(Coef.Values[0]);
            Res.Sub(Pred, Y);
            result = Res.SumOfSquares() / Coef.Length;

            return result;
        }

        /// <summary>
        /// Estimates ∂f/∂Pars at one point X by central differences with steps h, 2h and 4h, and
        /// combines them to cancel the h² and h⁴ error terms. Y is not used. Grad must already have
        /// Pars.Length entries. The parameters are moved on the copy b, so the caller's Pars is not
        /// altered.
        /// </summary>
        public static void NumericDerive(TRegressFun RegressFun, double X, double Y, TVec Pars, TVec Grad)
        {
            int i;
            double baseStep, step, Step2, Step4, Step8, denom, num, num2;
            TVec b;
            double[] fun = new double[6];

            baseStep = MtxIntDiff.GradStepSize;
            MtxVec.CreateIt(out b);
            b.Copy(Pars);
            try
            {
                for (i = 0; i <= Pars.Length - 1; i++)
                {
                    // h is relative, GradStepSize·|pᵢ|, except when |pᵢ| is below machine epsilon;
                    // then the absolute GradStepSize is used so the step is never zero.
                    if (System.Math.Abs(b.get_DefaultArray(i)) < 2.220446049250313E-16)
                        step = baseStep;
                    else
                        step = baseStep * System.Math.Abs(b.get_DefaultArray(i));
                    // fun[0..5] hold f at pᵢ ∓ h, pᵢ ∓ 2h and pᵢ ∓ 4h, with only parameter i
                    // moved.
                    b.set_DefaultArray(i, Pars.get_DefaultArray(i) - step);
                    fun[0] = RegressFun(b, X);
                    b.set_DefaultArray(i, Pars.get_DefaultArray(i) + step);
                    fun[1] = RegressFun(b, X);
                    step = step * 2;
                    Step2 = step;
                    b.set_DefaultArray(i, Pars.get_DefaultArray(i) - step);
                    fun[2] = RegressFun(b, X);
                    b.set_DefaultArray(i, Pars.get_DefaultArray(i) + step);
                    fun[3] = RegressFun(b, X);
                    step = step * 2;
                    Step4 = step;
                    b.set_DefaultArray(i, Pars.get_DefaultArray(i) - step);
                    fun[4] = RegressFun(b, X);
                    b.set_DefaultArray(i, Pars.get_DefaultArray(i) + step);
                    fun[5] = RegressFun(b, X);
                    Step8 = step * 2;
                    // num2, num and denom start as the central differences D(h), D(2h) and D(4h),
                    // each divided by twice its own step.
                    num2 = (fun[1] - fun[0]) / Step2;
                    num = (fun[3] - fun[2]) / Step4;
                    denom = (fun[5] - fun[4]) / Step8;
                    // With D(h) = f′ + a·h² + b·h⁴, the combination D(h) + 0.4·(D(h) − D(2h)) +
                    // ((D(h) − D(2h)) − (D(2h) − D(4h)))/45 leaves f′ alone: the a terms give 1 −
                    // 1.2 + 0.2 = 0 and the b terms give 1 − 6 + 5 = 0.
                    denom = num - denom;
                    num = num2 - num;
                    denom = num - denom;
                    Grad.Values[i] = num2 + 0.4 * num + (denom / 45d);
                    // Restores parameter i before the next one is perturbed, so each derivative
                    // moves exactly one parameter.
                    b.set_DefaultArray(i, Pars.get_DefaultArray(i));
                }
            }
            finally
            {
                MtxVec.FreeIt(ref b);
            }
        }

        /// <summary>
        /// One-way ANOVA in which each column of Data is a group and every group has Data.Rows
        /// observations. It returns the sums of squares, mean squares, F statistic and the critical
        /// F for alpha, and puts the p-value in p. Complex data raises an error.
        /// </summary>
        public static TANOVA1Result ANOVA1(TMtx Data, out double p, double alpha = 0.05)
        {
            TANOVA1Result result = default;
            int I = Data.Rows, J = Data.Cols;
            p = Math387.NAN;
            if (Data.Complex) Math387.ERaise("ANOVA1: Data.Complex");
            try
            {
                TVec Mean;
                // Get the mean of the columns
                MtxVec.CreateIt(out Mean);
                try
                {
                    Mean.Complex = Data.Complex;
                    Data.MeanCols(Mean);
                    // Get degrees of freedom
                    result.Deg1 = J - 1;
                    result.Deg2 = J * (I - 1);
                    double tmp = Mean.Mean();
                    // We only need the mean of the means
                    Mean.Add(-tmp);
                    double tmpnorm = Mean.NormL2();
                    result.SS1 = tmpnorm * tmpnorm;
                    result.SS1 = result.SS1 * I;
                    // Mean is reused to hold every element of Data, so its squared norm after
                    // centring is the total sum of squares.
                    Mean.Copy(Data);
                    Mean.Add(-tmp);
                    double tmpnorm2 = Mean.NormL2();
                    // Get the result.SStotal
                    double tmpa = tmpnorm2 * tmpnorm2;

                    // The within-group sum of squares is the remainder of the total.
                    result.SS2 = tmpa - result.SS1;
                    // SS1 = 0 gives F = 0 and p = 1. Otherwise SS2 = 0, meaning no spread inside
                    // groups, gives F = ∞ and p = 0. Only the remaining case uses the F
                    // distribution.
                    if ((result.SS1 == 0))
                    {
                        result.FDist = 0;
                        p = 1;
                    } else if ((result.SS2 != 0))
                    {
                        result.FDist = result.SS1 * result.Deg2 / (result.Deg1 * result.SS2);
                        p = 1 - Probabilities.FCDF(result.FDist, result.Deg1, result.Deg2);
                    } else
                    {
                        result.FDist = Math387.INF;
                        p = 0;
                    }
                    result.SSTotal = tmpa;
                    result.DegTotal = result.Deg1 + result.Deg2;
                    result.MS1 = result.SS1 / result.Deg1;
                    result.MS2 = result.SS2 / result.Deg2;
                    result.FCrit = Probabilities.FCDFInv(1 - alpha, result.Deg1, result.Deg2);
                }
                finally
                {
                    MtxVec.FreeIt(ref Mean);
                }
            }
            catch (Exception E)
            {
                // Any exception is raised again with "ANOVA1 : " in front of its message.
                Math387.ERaise("ANOVA1 : " + E.Message);
            }
            return result;
        }

        /// <summary>
        /// One-way ANOVA for data in one vector with a group number for each element. GroupIndex
        /// values are rounded and used directly as indices, so groups are numbered from 0 to the
        /// largest index and each number in that range counts as a group.
        /// </summary>
        public static TANOVA1Result ANOVA1(TVec Data, TVec GroupIndex, out double p, double alpha = 0.05)
        {
            TANOVA1Result result = default;
            int i, j;
            double num, subdenom, denom;
            p = Math387.NAN;
            if (Data.Complex || GroupIndex.Complex)
                Math387.ERaise("ANOVA1: Data.Complex or GroupIndex.Complex");
            if (Data.Length != GroupIndex.Length)
                Math387.ERaise("ANOVA1: Data.Length <> GroupIndex.Length");
            try
            {
                TVec Mean, denomi, Scaled;
                // Indices 0..m give m + 1 groups, so Deg1 = m and Deg2 = N − m − 1; e.g. 6 values
                // with indices {0,0,1,1,2,2} give Deg1 = 2 and Deg2 = 3.
                int numgroups = (int)System.Math.Round(GroupIndex.Max());
                result.Deg1 = numgroups;
                result.Deg2 = (Data.Length - numgroups) - 1;
                MtxVec.CreateIt(out Mean, out denomi, out Scaled);
                Mean.Size(numgroups + 1, Data.Complex);
                denomi.Size(numgroups + 1);
                Mean.SetZero();
                denomi.SetZero();
                try
                {
                    double total_mean;

                    total_mean = Data.Mean();
                    // Accumulates each group's sum in Mean and its count in denomi; the division
                    // below turns the sums into group means.
                    for (i = 0; i <= Data.Length - 1; i++)
                    {
                        j = (int)System.Math.Round(GroupIndex.Values[i]);
                        Mean.Values[j] = Mean.Values[j] + Data.Values[i];
                        denomi.Values[j] = denomi.Values[j] + 1;
                    }
                    Mean.Divide(denomi);
                    Mean.Add(-total_mean);
                    // Between-group sum of squares Σ countⱼ·(meanⱼ − overall mean)², which weights
                    // each group by its size so unequal groups are handled.
                    Scaled.Mul(denomi, Mean);
                    num = Scaled.DotProd(Mean);
                    // Mean is reused for the centred data, whose squared norm is the total sum of
                    // squares; the within-group part is the remainder.
                    Mean.Normalize(Data, total_mean);
                    double tmp = Mean.NormL2();
                    subdenom = tmp * tmp;
                    denom = subdenom - num;
                    // Same three F and p cases as the matrix overload.
                    if ((num == 0))
                    {
                        result.FDist = 0;
                        p = 1;
                    } else if ((denom != 0))
                    {
                        result.FDist = num * result.Deg2 / (result.Deg1 * denom);
                        p = 1 - Probabilities.FCDF(result.FDist, result.Deg1, result.Deg2);
                    } else
                    {
                        result.FDist = Math387.INF;
                        p = 0;
                    }
                    result.SS1 = num;
                    result.SS2 = denom;
                    result.SSTotal = subdenom;
                    result.DegTotal = result.Deg1 + result.Deg2;
                    result.MS1 = num / result.Deg1;
                    result.MS2 = denom / result.Deg2;
                    result.FCrit = Probabilities.FCDFInv(1 - alpha, result.Deg1, result.Deg2);
                }
                finally
                {
                    MtxVec.FreeIt(ref Mean, ref denomi, ref Scaled);
                }
            }
            catch (Exception E)
            {
                Math387.ERaise("ANOVA1 : " + E.Message);
            }
            return result;
        }

        /// <summary>
        /// Averages each block of Replications consecutive rows of AData into one row of AY; e.g.
        /// with Replications = 3, rows 0–2 form AY row 0 and rows 3–5 form row 1. AY must already
        /// have AData.Rows / Replications rows and the same number of columns.
        /// </summary>
        internal static void AverageReplications(int Replications, TMtx AData, TMtx AY)
        {
            int i, j, k;

            AY.SetZero();
            for (i = 0; i <= AData.Rows - 1; i++)
            {
                j = i / Replications;
                for (k = 0; k <= AData.Cols - 1; k++)
                    AY.set_DefArray(j, k, AY.get_DefArray(j, k) + AData.get_DefArray(i, k));
            }
            AY.Mul(1d / Replications);
        }

        /// <summary>
        /// Two-way ANOVA in which columns are levels of one factor and blocks of Replications rows
        /// are levels of the other. Results 1, 2 and 3 are rows, columns and interaction; 4 is
        /// error. With one replication there is no interaction term: its fields are NaN, pInt stays
        /// NaN and the error term is the row×column remainder.
        /// </summary>
        public static TANOVA2Result ANOVA2(TMtx Data, out double pRows, out double pCols, out double pInt,
            int Replications = 1, double alpha = 0.05)
        {
            TANOVA2Result result = default;
            int intDeg, errDeg;
            pRows = Math387.NAN;
            pCols = Math387.NAN;
            pInt = Math387.NAN;
            if (Data.Rows % Replications != 0)
                Math387.ERaise("ANOVA2: (Data.Rows mod Replications) <> 0");
            if (Replications <= 0)
                Math387.ERaise("ANOVA2: Replications <= 0");
            if (Data.Complex)
                Math387.ERaise("ANOVA2: Data.Complex = true");
            try
            {
                TMtx AY, Y;
                // e.g. a 6 × 3 Data with Replications = 2 has 3 row levels and 3 column levels,
                // giving errDeg = 9, intDeg = 4, 2 degrees each for rows and columns, and a total
                // of 17.
                int rows = Data.Rows / Replications;
                int cols = Data.Cols;
                TVec TotMean, ResMean;
                int cc = cols - 1;
                int rc = rows - 1;
                MtxVec.CreateIt(out AY, out Y);
                MtxVec.CreateIt(out TotMean, out ResMean);
                try
                {
                    // Get means
                    if (Replications == 1)
                    {
                        // Each cell has a single value, so the cell means are the data itself.
                        AY.Copy(Data);
                        errDeg = (cols - 1) * (rows - 1);
                        intDeg = 0;
                    } else
                    {
                        AY.Size(rows, cols);
                        // Get the average from the replications
                        AverageReplications(Replications, Data, AY);
                        errDeg = ((Replications - 1) * rows) * cols;
                        intDeg = (cols - 1) * (rows - 1);
                    }
                    // ResMean holds the row-level means and TotMean the column-level means of the
                    // cell means.
                    AY.MeanRows(ResMean);
                    AY.MeanCols(TotMean);
                    // Compute total sums of squares
                    double tmp = TotMean.Mean();
                    // We just need the mean of means
                    TotMean.Add(-tmp);
                    // tmp, the mean of the column means, is the grand mean because every cell has
                    // the same count.
                    ResMean.Add(-tmp);
                    double tmpnorm = TotMean.NormL2();
                    result.SS2 = tmpnorm * tmpnorm;
                    // Column-factor sum of squares: each column mean stands for rows·Replications
                    // observations.
                    result.SS2 = result.SS2 * rows * Replications;

                    double tmpnorm2 = ResMean.NormL2();
                    result.SS1 = tmpnorm2 * tmpnorm2;
                    // Row-factor sum of squares: each row mean stands for cols·Replications
                    // observations.
                    result.SS1 = result.SS1 * cols * Replications;

                    double num;
                    double num2;
                    double subdenom;
                    double subnum;
                    double ratio;

                    // subnum = N·(grand mean)², the correction that turns raw sums of squares into
                    // centred ones.
                    subnum = tmp * tmp * cols * rows * Replications;
                    Y.Sqr(Data);
                    num = Y.Sum();
                    num = num - subnum; // Total SS
                    Y.Sqr(AY);
                    num2 = Y.Sum();
                    // Sum of squared cell means, scaled by Replications and centred, minus both
                    // main effects: this is the interaction SS when Replications > 1 and the
                    // residual SS when it is 1.
                    num2 = Replications * num2 - subnum - result.SS2 - result.SS1; // Res SS

                    double tmpFdist3 = 0;
                    double tmpFdist1;
                    double tmpFdist2;

                    // With replication, error SS = total − rows − columns − interaction, which is
                    // the spread within cells.
                    if (Replications == 1)
                    {
                        subdenom = num2;
                    } else
                    {
                        // Deduct residual sums of squares
                        subdenom = num - result.SS2 - result.SS1 - num2;
                    }
                    // ratio = errDeg / error SS, so SS·ratio/df equals (SS/df)/(error mean
                    // square), the F statistic of each factor.
                    if ((subdenom != 0))
                    {
                        ratio = errDeg / subdenom;
                        tmpFdist1 = (result.SS1 * ratio) / (rc);
                        tmpFdist2 = (result.SS2 * ratio) / (cc);
                        pCols = 1 - Probabilities.FCDF(tmpFdist2, cc, errDeg);
                        pRows = 1 - Probabilities.FCDF(tmpFdist1, rc, errDeg);
                        if (Replications > 1)
                        {
                            tmpFdist3 = (num2 * ratio) / (intDeg);
                            pInt = 1 - Probabilities.FCDF(tmpFdist3, intDeg, errDeg);
                        }
                    } else
                    {
                        // When the error SS is zero, each effect gets F = 0 and p = 1 if its own
                        // SS is zero, and F = ∞ and p = 0 otherwise.
                        if ((result.SS2 == 0))
                        {
                            tmpFdist2 = 0;
                            pCols = 1;
                        } else
                        {
                            tmpFdist2 = Math387.INF;
                            pCols = 0;
                        }
                        if ((result.SS1 == 0))
                        {
                            tmpFdist1 = 0;
                            pRows = 1;
                        } else
                        {
                            tmpFdist1 = Math387.INF;
                            pRows = 0;
                        }
                        if ((Replications > 1) && (num2 == 0))
                        {
                            tmpFdist3 = 0;
                            pInt = 1;
                        } else if ((Replications > 1))
                        {
                            tmpFdist3 = Math387.INF;
                            pInt = 0;
                        }
                    }
                    if (Replications == 1)
                    {
                        result.SS3 = Math387.NAN;
                        result.Deg3 = Math387.NAN;
                        result.MS3 = Math387.NAN;
                        result.FDist3 = Math387.NAN;
                        result.FCrit3 = Math387.NAN;
                    } else
                    {
                        result.SS3 = num2;
                        result.Deg3 = intDeg;
                        result.MS3 = num2 / intDeg;
                        result.FDist3 = tmpFdist3;
                        result.FCrit3 = Probabilities.FCDFInv(1 - alpha, intDeg, errDeg);
                    }
                    result.Deg1 = rc;
                    result.MS1 = result.SS1 / rc;
                    result.FDist1 = tmpFdist1;
                    result.FCrit1 = Probabilities.FCDFInv(1 - alpha, rc, errDeg);
                    result.Deg2 = cc;
                    result.MS2 = result.SS2 / cc;
                    result.FDist2 = tmpFdist2;
                    result.FCrit2 = Probabilities.FCDFInv(1 - alpha, cc, errDeg);
                    result.SS4 = subdenom;
                    result.Deg4 = errDeg;
                    result.MS4 = subdenom / errDeg;
                    result.SSTotal = num;
                    // Total degrees of freedom count every element of Data, replications included.
                    result.DegTotal = ((Data.Rows * Data.Cols)) - 1;
                }
                finally
                {
                    MtxVec.FreeIt(ref AY, ref Y);
                    MtxVec.FreeIt(ref TotMean, ref ResMean);
                }
            }
            catch (Exception E)
            {
                Math387.ERaise("ANOVA2 : " + E.Message);
            }
            return result;
        }

        /// <summary>
        /// Computes fit statistics for YCalc against Y with NumPars fitted parameters: SST, SSE,
        /// SSR, the overall F test, residual variance, R² and adjusted R². With Constant the sums
        /// are centred on the mean of Y, weighted when Weights is given; without it they are
        /// centred on 0. Weights, when given, multiply each squared term.
        /// </summary>
        public static void RegressTest(TVec Y, TVec YCalc, int NumPars, out TRegStats RegStat,
            bool Constant = true, TVec Weights = null)
        {
            double Intercept;
            TVec local;
            RegStat = default;
            if (Y.Length != YCalc.Length)
                Math387.ERaise("RegressTest: Y.Length <> YCalc.Length");
            if ((Weights != null) && (Weights.Length != Y.Length))
                Math387.ERaise("RegressTest: Weights.Length <> Y.Length");
            int n = Y.Length;

            MtxVec.CreateIt(out local);
            try
            {
                if (Constant)
                    if (Weights != null)
                    {
                        local.Copy(Weights);
                        // Weighted mean Σwᵢyᵢ / Σwᵢ.
                        Intercept = (local.DotProd(Y)) / (Weights.Sum());
                    } else
                        Intercept = Y.Mean();
                else
                    Intercept = 0;
                // Total sum of squares
                local.Normalize(Y, Intercept);
                if (Weights != null)
                {
                    local.Sqr();
                    RegStat.SST = local.DotProd(Weights);
                    // Error sum of squares
                    local.Sub(YCalc, Y);
                    local.Sqr();
                    RegStat.SSE = local.DotProd(Weights);
                } else
                {
                    RegStat.SST = local.SumOfSquares();
                    // Error sum of squares
                    local.Sub(Y, YCalc);
                    RegStat.SSE = local.SumOfSquares();
                }
                // Regression sum of squares
                RegStat.SSR = RegStat.SST - RegStat.SSE;
                // Values smaller than machine epsilon in magnitude are set to exactly 0, so an
                // exact fit reports SSE = 0 rather than rounding noise.
                if (System.Math.Abs(RegStat.SST) < 2.220446049250313E-16)
                    RegStat.SST = 0;
                if (System.Math.Abs(RegStat.SSE) < 2.220446049250313E-16)
                    RegStat.SSE = 0;
                if (System.Math.Abs(RegStat.SSR) < 2.220446049250313E-16)
                    RegStat.SSR = 0;
                // Use some statistics
                RegStat.FStats.dFR = (NumPars - 1);
                // e.g. n = 10 and NumPars = 3 give 2 regression, 7 error and 9 total degrees of
                // freedom.
                RegStat.dfE = n - NumPars;
                RegStat.dfT = n - 1;
                RegStat.FStats.dFE = RegStat.dfE;
                RegStat.FStats.SSE = RegStat.SSE;
                RegStat.FStats.SSR = RegStat.SSR;
                // F = (SSR/dfR)/(SSE/dfE); with SSE = 0 the double division gives infinity, or NaN
                // when SSR is also 0.
                RegStat.FStats.F = ((RegStat.FStats.SSR / RegStat.FStats.SSE) * (RegStat.FStats.dFE / (double)RegStat.FStats.dFR));
                RegStat.FStats.Signif = (1 - Probabilities.FCDF(RegStat.FStats.F, RegStat.FStats.dFR, RegStat.FStats.dFE));
                RegStat.ResidualVar = RegStat.SSE / RegStat.dfE;
                RegStat.R2 = 1 - (RegStat.SSE / RegStat.SST);
                // Adjusted R² scales the unexplained fraction by dfT/dfE; e.g. SSE/SST = 0.1 with
                // dfT = 9 and dfE = 7 gives 1 − 0.1·9/7 ≈ 0.871.
                RegStat.AdjustedR2 = 1 - (RegStat.SSE / RegStat.SST) * (RegStat.dfT / (double)RegStat.dfE);
            }
            finally
            {
                MtxVec.FreeIt(ref local);
            }
        }

        /// <summary>
        /// Extends RegressTest with the residuals Y − YCalc and the coefficient standard errors
        /// √(diag(ATA)·residual variance). ATA is expected to hold (AᵀA)⁻¹ as returned by
        /// LinRegress or MulLinRegress, and its column count is taken as the number of parameters.
        /// ATA is copied before scaling, so the caller's matrix is unchanged. Residuals and BStdDev
        /// must be non-null.
        /// </summary>
        public static void RegressTest(TVec Y, TVec YCalc, TMtx ATA, out TRegStats RegStat,
            TVec Residuals, TVec BStdDev, bool Constant = true, TVec Weights = null)
        {
            TMtx temp;
            MtxVec.CreateIt(out temp);
            try
            {
                RegressTest(Y, YCalc, ATA.Cols, out RegStat, Constant, Weights);
                Residuals.Sub(Y, YCalc);
                temp.Copy(ATA);
                temp.Mul(RegStat.ResidualVar);
                BStdDev.Diag(temp);
                BStdDev.Sqrt();
            }
            finally
            {
                MtxVec.FreeIt(ref temp);
            }
        }

        /// <summary>
        /// Fits a straight line Y ≈ b[0] + b[1]·X, or Y ≈ b[0]·X without Constant, in closed form
        /// from plain or weighted sums. ATA, when given, receives the 2 × 2 inverse of the normal
        /// matrix whatever the value of Constant, and YCalc receives the fitted values.
        /// </summary>
        public static void LinRegress(TVec X, TVec Y, TVec b, bool Constant = true, TVec Weights = null,
            TVec YCalc = null, TMtx ATA = null)
        {
            if (X.Length != Y.Length)
                Math387.ERaise("LinRegress : X.Length <> Y.Length");
            if (X.Complex || Y.Complex)
                Math387.ERaise("LinRegress : X.Complex or Y.Complex or Weights.Complex");
            if (Weights != null)
                if ((Weights.Length != X.Length) || (Weights.Complex))
                    Math387.ERaise("LinRegress : (Weights.Length <> X.Length) or Weights.Complex)");
            try
            {
                if (Constant)
                    b.Size(2);
                else
                    b.Size(1);
                double det, sxx, Bc;
                double sx, sy, sxy;
                TVec temp;
                MtxVec.CreateIt(out temp);
                try
                {
                    // Calculate the statistics
                    double N;
                    // With weights, each count and sum is replaced by its weighted counterpart,
                    // with N = Σw.
                    if (Weights != null)
                    {
                        N = Weights.Sum();
                        sx = X.DotProd(Weights);
                        temp.Sqr(X);
                        sxx = temp.DotProd(Weights);
                        sy = Y.DotProd(Weights);
                        temp.Mul(X, Y);
                        sxy = temp.DotProd(Weights);
                    } else
                    {
                        N = X.Length;
                        sx = X.Sum();
                        sy = Y.Sum();
                        sxx = X.SumOfSquares();
                        sxy = X.DotProd(Y);
                    }
                    // The normal matrix [[N, sx], [sx, sxx]] has the inverse [[Ac, Bc], [Bc, Rc]]
                    // with these entries; det is zero when all X are equal.
                    det = N * sxx - sx * sx;
                    double Ac = sxx / det;
                    Bc = -sx / det;
                    double Rc = N / det;
                    // Without a constant, the slope through the origin is sxy/sxx.
                    if (Constant)
                    {
                        // e.g. X = {1,2,3}, Y = {2,4,6}: N = 3, sx = 6, sxx = 14, sy = 12, sxy =
                        // 28, det = 6, so Ac = 14/6, Bc = −1, Rc = 0.5, giving intercept 0 and
                        // slope 2.
                        b.Values[0] = Ac * sy + Bc * sxy;
                        b.Values[1] = Bc * sy + Rc * sxy;
                    } else
                        b.Values[0] = sxy / sxx;
                    if (YCalc != null)
                    {
                        YCalc.Copy(X);
                        if (Constant)
                        {
                            YCalc.Mul(b.get_DefaultArray(1));
                            YCalc.Add(b.get_DefaultArray(0));
                        } else
                            YCalc.Mul(b.get_DefaultArray(0));
                    }
                    if (ATA != null)
                    {
                        ATA.Size(2, 2, false);
                        ATA.Values1D[0] = Ac;
                        ATA.Values1D[1] = Bc;
                        ATA.Values1D[2] = Bc;
                        ATA.Values1D[3] = Rc;
                    }
                }
                finally
                {
                    MtxVec.FreeIt(ref temp);
                }
            }
            catch (Exception E)
            {
                Math387.ERaise("LinRegress : " + E.Message);
            }
        }

        /// <summary>
        /// Multiple linear regression of y on the columns of A. With Constant a column of ones is
        /// placed in front of A, so b[0] is the intercept and b[1..] follow A's columns; YCalc and
        /// ATA are passed through to MulLinRegressInt.
        /// </summary>
        public static void MulLinRegress(TVec y, TMtx A, TVec b, bool Constant = true, TVec YCalc = null, TMtx ATA = null,
            TRegSolveMethod Method = TRegSolveMethod.regSolveLQR)
        {
            if (y.Complex || A.Complex)
                Math387.ERaise("MulLinRegress: y.Complex or A.Complex");
            if (y.Length != A.Rows)
                Math387.ERaise("MulLinRegress: y.Length <> A.Rows");
            try
            {
                if (Constant)
                {
                    int rows = A.Rows;
                    int cols = A.Cols;
                    TMtx X;
                    MtxVec.CreateIt(out X);
                    X.Size(rows, cols + 1);
                    try
                    {
                        // Filling X with ones first and then copying A into columns 1..cols leaves
                        // column 0 as the intercept column.
                        X.SetVal(1);
                        X.Copy(A, 0, 0, 0, 1, rows, cols);
                        MulLinRegressInt(y, X, b, YCalc, ATA, Method);
                    }
                    finally
                    {
                        MtxVec.FreeIt(ref X);
                    }
                } else
                    MulLinRegressInt(y, A, b, YCalc, ATA, Method);
            }
            catch (Exception E)
            {
                Math387.ERaise("MulLinRegress : " + E.Message);
            }
        }

        /// <summary>
        /// Weighted multiple linear regression: each row of the system is multiplied by √(wᵢ/Σw)
        /// and solved by ordinary least squares, which minimises Σ wᵢ·rᵢ² up to the constant factor
        /// 1/Σw.
        /// </summary>
        public static void MulLinRegress(TVec y, TMtx A, TVec b, TVec Weights, bool Constant = true,
            TVec YCalc = null, TMtx ATA = null, TRegSolveMethod Method = TRegSolveMethod.regSolveLQR)
        {
            int j;
            double tmp;

            if (y.Complex || A.Complex)
                Math387.ERaise("MulLinRegress: Y.Complex or A.Complex");
            if (y.Length != Weights.Length)
                Math387.ERaise("MulLinRegress: Y.Length<>Weights.Length");
            try
            {
                TVec Wg, invsqrtW;
                MtxVec.CreateIt(out Wg, out invsqrtW);
                TMtx Atmp;
                MtxVec.CreateIt(out Atmp);
                try
                {
                    tmp = Weights.Sum();
                    // invsqrtW = √(w/Σw); e.g. weights {1, 3} give √0.25 = 0.5 and √0.75 ≈ 0.866.
                    invsqrtW.Normalize(Weights, 0, tmp);
                    invsqrtW.Sqrt();
                    Wg.Mul(y, invsqrtW);
                    if (Constant)
                    {
                        TMtx X;
                        MtxVec.CreateIt(out X);
                        try
                        {
                            X.Size(A.Rows, A.Cols + 1);
                            X.SetVal(1);
                            X.Copy(A, 0, 0, 0, 1, A.Rows, A.Cols);
                            Atmp.Size(X);
                            // The intercept column is scaled as well, so the intercept is fitted
                            // under the same weights as the slopes.
                            for (j = 0; j <= Atmp.Cols - 1; j++)
                                Atmp.SetCol(invsqrtW, j);
                            Atmp.MulElem(X);
                        }
                        finally
                        {
                            MtxVec.FreeIt(ref X);
                        }
                    } else
                    {
                        Atmp.Size(A);
                        for (j = 0; j <= Atmp.Cols - 1; j++)
                            Atmp.SetCol(invsqrtW, j);
                        Atmp.MulElem(A);
                    }
                    MulLinRegressInt(Wg, Atmp, b, YCalc, ATA, Method);
                    // YCalc comes back on the scaled rows, so dividing by the same factors returns
                    // fitted values on the original scale.
                    YCalc?.Divide(invsqrtW);
                    // The scaled system yields (Aᵀ·diag(w/Σw)·A)⁻¹ = Σw·(AᵀWA)⁻¹, so multiplying
                    // by 1/Σw leaves (AᵀWA)⁻¹.
                    ATA?.Mul(1 / tmp);
                }
                finally
                {
                    MtxVec.FreeIt(ref Atmp);
                    MtxVec.FreeIt(ref Wg, ref invsqrtW);
                }
            }
            catch (Exception E)
            {
                Math387.ERaise("MulLinRegress : " + E.Message);
            }
        }
        
        /// <summary>
        /// Public entry for the grouped binomial logistic fit. Without A the design is a single
        /// column of ones, so only an intercept is fitted. LogisticRegressInt always writes fitted
        /// counts into YCalc, so a temporary vector receives them when the caller passes null.
        /// </summary>
        public static void LogisticRegress(TVec y, TVec n, TVec b, TMtx A = null, double Offset = 0,
            TVec YCalc = null, TVec BStd = null, double Tolerance = 2.220446049250313E-16)
        {
            if (y.Complex || n.Complex)
                Math387.ERaise("LogisticRegress: (y.Complex) or (n.Complex)");
            if ((A != null) && (A.Rows != y.Length))
                Math387.ERaise("LogisticRegress: A.Rows <> y.Length");
            if (A != null)
            {
                if (YCalc != null)
                    LogisticRegressInt(y, n, b, A, Offset, YCalc, BStd, Tolerance);
                else
                {
                    TVec local;

                    MtxVec.CreateIt(out local);
                    try
                    {
                        LogisticRegressInt(y, n, b, A, Offset, local, BStd, Tolerance);
                    }
                    finally
                    {
                        MtxVec.FreeIt(ref local);
                    }
                }
            } else
            {
                TMtx T;
                MtxVec.CreateIt(out T);
                T.Size(y.Length, 1, false);
                T.SetVal(1);
                try
                {
                    if (YCalc != null)
                        LogisticRegressInt(y, n, b, T, Offset, YCalc, BStd, Tolerance);
                    else
                    {
                        TVec temp;

                        MtxVec.CreateIt(out temp);
                        try
                        {
                            LogisticRegressInt(y, n, b, T, Offset, temp, BStd, Tolerance);
                        }
                        finally
                        {
                            MtxVec.FreeIt(ref temp);
                        }
                    }
                }
                finally
                {
                    MtxVec.FreeIt(ref T);
                }
            }
        }

        /// <summary>
        /// Ordinal logistic regression for integer categories in y with covariates A. It fits one
        /// threshold per present category below the top (Theta) and one slope per column (B), by
        /// Marquardt optimisation of LogistLik. It returns the optimiser's result and fills StdErr,
        /// FMin and StopReason. Covariates are standardized internally, and the slopes and their
        /// errors are converted back. With AutoInitEstimates false, the caller's Theta and B are
        /// the starting values.
        /// </summary>
        public static int LogisticRegress(TVec y, TMtx A, TVec B, TVec Theta, TVec StdErr, out double FMin, out TOptStopReason StopReason, int MaxIter = 100, double Tolerance = 1.4901161194E-8, bool AutoInitEstimates = true)
        {
            int result;
            int i, j;
            // Categories run from the rounded minimum to the rounded maximum of y; diff is the
            // number of thresholds before empty categories are dropped, e.g. y in {1,2,3} gives
            // diff = 2.
            int min = (int)(long)System.Math.Round(y.Min());
            int max = (int)(long)System.Math.Round(y.Max());
            int diff = max - min;
            TVec X, Temp, BetaTot, ThetaTot, Pred, px, pn, eBeta, eTheta;
            TMtx X1, Xp, Xpb, InfoMtx, X2, Xpbt, XTemp;
            int R = A.Rows;
            int P = A.Cols;
            int K = y.Length;
            MtxVec.CreateIt(out X, out Temp, out BetaTot, out ThetaTot);
            MtxVec.CreateIt(out Pred);
            MtxVec.CreateIt(out px, out pn, out eBeta, out eTheta);
            MtxVec.CreateIt(out X1, out Xp, out Xpb, out InfoMtx);
            MtxVec.CreateIt(out X2, out Xpbt, out XTemp);

            double[] Values = null;
            try
            {
                // Create X1 dummy matrix consisting of ones and zeros
                X1.Size(K, diff, false);
                X2.Size(K, diff, false);
                // X1[r, c] is 1 when y[r] equals min + c, and X2[r, c] is 1 when y[r] equals min +
                // 1 + c. E.g. for y = {1,2,3,2}, X1 flags categories 1 and 2 and X2 flags
                // categories 2 and 3, so X2 selects the threshold of the category below.
                for (i = 0; i <= K * diff - 1; i++)
                {
                    if (y.Values[i / diff] == (min + i % diff))
                        X1.Values1D[i] = 1;
                    else
                        X1.Values1D[i] = 0;
                    if (y.Values[i / diff] == (min + 1 + i % diff))
                        X2.Values1D[i] = 1;
                    else
                        X2.Values1D[i] = 0;
                }
                // Xp and Xpb start with no columns and grow one column at a time.
                Xp.Rows = K;
                Xp.Cols = 0;
                Xpb.Rows = K;
                Xpb.Cols = 0;
                // Only indicator columns with at least one nonzero entry are kept, so categories
                // absent from y get no parameter.
                for (j = 0; j <= diff - 1; j++)
                {
                    X.GetCol(X1, j);
                    for (i = 0; i <= K - 1; i++)
                        if (X.Values[i] != 0)
                        {
                            Xp.Resize(K, Xp.Cols + 1);
                            Xp.SetCol(X, Xp.Cols - 1);
                            break;
                        }
                    X.GetCol(X2, j);
                    for (i = 0; i <= K - 1; i++)
                        if (X.Values[i] != 0)
                        {
                            Xpb.Resize(K, Xpb.Cols + 1);
                            Xpb.SetCol(X, Xpb.Cols - 1);
                            break;
                        }
                }
                // X1 is reused as −A divided by each column's standard deviation; Temp keeps those
                // standard deviations for converting B and StdErr back.
                A.StdDevCols(Temp);
                X1.Size(A);
                for (i = 0; i <= R * P - 1; i++)
                    X1.Values1D[i] = -A.Values1D[i] / Temp.Values[i % P];
                //Initial Estimates
                if (AutoInitEstimates)
                {
                    //Assumes that there are no zero observations in y
                    Xp.SumCols(px);
                    // Initial thresholds are the log-odds of the cumulative category proportions;
                    // e.g. for y = {1,2,3,2} the counts {1,2} accumulate to {1,3}, divide by 4 to
                    // {0.25, 0.75} and give {ln(1/3), ln 3}. The slopes start at zero.
                    px.CumSum(0, -1);
                    px.Mul(1d / K);
                    X.Normalize(px, 1, -1);
                    Theta.Divide(px, X);
                    Theta.Ln();
                    B.Size(P, false);
                    B.SetZero();
                } else
                    B.Mul(Temp);
                // When estimates are supplied, B has just been multiplied by the standard
                // deviations to match the standardized covariates; the parameter vector is Theta
                // followed by B.
                X.Concat(Theta, B);

                MtxVec.Enlist(X, ref Values);
                try
                {
                    // The PConsts order must match the slot indices read by LogistLik and
                    // LogistGradHess; X2, Xpbt and XTemp fill slots 11–13 as matrix scratch for
                    // those callbacks.
                    TRealFunction ObjFun = LogistLik;
                    TGradHess GradProc = LogistGradHess;
                    result = Optimization.Marquardt(ObjFun, GradProc,
                      ref Values, new double[0], new object[] { y, Xp, Xpb, X1, BetaTot, ThetaTot, Pred, px, pn, eBeta, eTheta, X2, Xpbt, XTemp }, out FMin, InfoMtx, out StopReason,
                      MaxIter, Tolerance, Tolerance, 0.1);
                }
                finally
                {
                    MtxVec.DismissIt(X, ref Values);
                }
                // Copy back the estimates
                Theta.Copy(X, 0, 0, Theta.Length);
                // The estimates are read back from X after DismissIt, which relies on the
                // optimized Values having been returned to X; the slopes are divided by the
                // standard deviations to return to original units.
                B.Copy(X, Theta.Length, 0, B.Length);
                B.Divide(Temp);
                InfoMtx.Sign();
                // Standard errors are the square roots of the diagonal of Marquardt's InfoMtx
                // after Sign(); the slope part is divided by the same standard deviations as B.
                StdErr.Diag(InfoMtx);
                StdErr.Sqrt();
                // Copy back standard errors
                StdErr.SetSubIndex(Theta.Length, StdErr.Length - 1);
                StdErr.Divide(Temp);
                StdErr.SetFullRange();
            }
            finally
            {
                MtxVec.FreeIt(ref X, ref Temp, ref BetaTot, ref ThetaTot);
                MtxVec.FreeIt(ref Pred);
                MtxVec.FreeIt(ref px, ref pn, ref eBeta, ref eTheta);
                MtxVec.FreeIt(ref X1, ref Xp, ref Xpb, ref InfoMtx);
                MtxVec.FreeIt(ref X2, ref Xpbt, ref XTemp);
            }
            return result;
        }

        /// <summary>
        /// Ridge regression: standardizes A's columns into Z, then solves the augmented
        /// least-squares system [Z; √k·I]·b ≈ [y; 0], which minimises ‖y − Zb‖² + k‖b‖². With
        /// Normalize true, b holds slopes for the standardized columns. With Normalize false, they
        /// are converted to original units and an intercept is placed at b[0].
        /// </summary>
        public static void RidgeRegress(TVec y, TMtx A, double k, TVec b, bool Normalize = true)
        {
            if (y.Complex || A.Complex)
                Math387.ERaise("RidgeRegress: (y.Complex) or (A.Complex)");
            if (y.Length != A.Rows)
                Math387.ERaise("RidgeRegress: y.Length <> A.Rows");
            int rows, cols, i;
            TVec Y, Mean, StdDev;
            TMtx tmpY, tmpSTD, tmpA;
            double tmp;
            try
            {
                rows = A.Rows;
                cols = A.Cols;
                // Calculate Mean and Standard Deviations
                MtxVec.CreateIt(out Y, out Mean, out StdDev);
                MtxVec.CreateIt(out tmpY, out tmpSTD, out tmpA);
                try
                {
                    A.MeanCols(Mean);
                    A.StdDevCols(StdDev);
                    // Columns whose standard deviation is below about 1.49e-8 get a divisor of 1,
                    // so constant columns cause no division by zero.
                    for (i = 0; i <= StdDev.Length - 1; i++)
                        if (System.Math.Abs(StdDev.Values[i]) < 1.4901161194E-08)
                            StdDev.Values[i] = 1;
                    // Normalize A
                    tmpY.Size(A);
                    tmpSTD.Size(A);
                    // tmpY and tmpSTD are filled with repeated rows of means and standard
                    // deviations, so Z = (A − means)·(1/std) elementwise.
                    for (i = 0; i <= rows - 1; i++)
                    {
                        tmpY.SetRow(Mean, i);
                        tmpSTD.SetRow(StdDev, i);
                    }
                    tmpA.Sub(A, tmpY);
                    tmpSTD.InvElem();
                    tmpA.MulElem(tmpSTD);
                    // tmpY is reused for √k·I, and tmpSTD is reused for the stacked matrix once
                    // its inverse standard deviations have been applied to tmpA.
                    tmpY.Eye(cols, cols, false);
                    tmpY.Mul(System.Math.Sqrt(k));
                    tmpSTD.ConcatVert(tmpA, tmpY);
                    Y.Size(rows + cols);
                    Y.SetZero();
                    Y.Copy(y, 0, 0, y.Length);
                    if (tmpSTD.Quadratic)
                        tmpSTD.LUSolve(Y, b);
                    else
                        tmpSTD.LQRSolve(Y, b);
                    // Calculate constant
                    if (!Normalize)
                    {
                        // Dividing by the standard deviations gives original-unit slopes; the
                        // intercept mean(y) − Σ meanⱼ·bⱼ is then inserted at index 0.
                        b.Divide(StdDev);
                        tmp = y.Mean() - Mean.DotProd(b);
                        b.Resize(b.Length + 1, false);
                        b.Shift(1);
                        b.Values[0] = tmp;
                    }
                }
                finally
                {
                    MtxVec.FreeIt(ref Y, ref Mean, ref StdDev);
                    MtxVec.FreeIt(ref tmpY, ref tmpSTD, ref tmpA);
                }
            }
            catch (Exception E)
            {
                Math387.ERaise("RidgeRegress : " + E.Message);
            }
        }

        /// <summary>
        /// Chooses the ridge parameter k by minimising RidgeModelMSE with Optimization.Simplex,
        /// starting at 1e-6 with a lower bound of machine epsilon and no upper limit.
        /// </summary>
        public static void RidgeOptimalk(TVec y, TMtx A, out double k)
        {
            double tmp;
            TOptStopReason Reason;
            TVec Mean, Sigma, tmpmtx;
            double[] temps = new double[1];

            MtxVec.CreateIt(out tmpmtx, out Mean, out Sigma);
            try
            {
                k = 1e-6;
                temps[0] = k;
                // The three scratch vectors are passed in the order RidgeModelMSE reads them:
                // coefficients, predictions, residuals.
                Optimization.Simplex(RidgeModelMSE, ref temps,
                  new double[0], new object[] { A, y, tmpmtx, Mean, Sigma }, new double[] { 2.220446049250313E-16 }, new double[] {
        Math387.INF }, out tmp, out Reason, 500, 1e-8, null);
            }
            finally
            {
                MtxVec.FreeIt(ref tmpmtx, ref Mean, ref Sigma);
                // k is assigned from temps in the finally block, so it holds the last value the
                // optimizer left even when an exception leaves this method.
                k = temps[0];
            }
        }

        /// <summary>
        /// Checks the inputs and calls PCRegressInt; b receives the intercept at index 0 followed
        /// by one slope per column of A.
        /// </summary>
        public static void PCRegress(TVec y, TMtx A, TVec b, TVec YCalc = null,
            TVec Bse = null, int NumOmmit = 1)
        {
            if (y.Complex || A.Complex)
                Math387.ERaise("PCRegress: y.Complex or A.Complex");
            if (y.Length != A.Rows)
                Math387.ERaise("PCRegress: y.Length <> A.Rows");
            try
            {
                PCRegressInt(y, A, b, Bse, YCalc, NumOmmit);
            }
            catch (Exception E)
            {
                Math387.ERaise("PCRegress : " + E.Message);
            }
        }

        /// <summary>
        /// Weighted principal-component regression: scales each row of y and A by √(wᵢ/Σw), as the
        /// weighted MulLinRegress does, and fits the scaled data with PCRegressInt. YCalc is
        /// divided back to the original scale; b and Bse are those of the scaled fit.
        /// </summary>
        public static void PCRegress(TVec y, TMtx A, TVec b, TVec Weights, TVec YCalc = null,
            TVec Bse = null, int NumOmmit = 1)
        {
            int j;
            double tmp;

            if (y.Complex || A.Complex)
                Math387.ERaise("PCRegress: Y.Complex or A.Complex");
            if (y.Length != Weights.Length)
                Math387.ERaise("PCRegress: Y.Length<>Weights.Length");
            try
            {
                TVec Wg, invsqrtW;
                MtxVec.CreateIt(out Wg, out invsqrtW);
                TMtx Atmp;
                MtxVec.CreateIt(out Atmp);
                try
                {
                    tmp = Weights.Sum();
                    invsqrtW.Normalize(Weights, 0, tmp);
                    invsqrtW.Sqrt();
                    Wg.Mul(y, invsqrtW);
                    Atmp.Size(A);
                    for (j = 0; j <= Atmp.Cols - 1; j++)
                        Atmp.SetCol(invsqrtW, j);
                    Atmp.MulElem(A);
                    PCRegressInt(Wg, Atmp, b, Bse, YCalc, NumOmmit);
                    YCalc?.Divide(invsqrtW);
                }
                finally
                {
                    MtxVec.FreeIt(ref Atmp);
                    MtxVec.FreeIt(ref Wg, ref invsqrtW);
                }
            }
            catch (Exception E)
            {
                Math387.ERaise("PCRegress : " + E.Message);
            }
        }

        /// <summary>
        /// Nonlinear least squares: fits the parameters B of RegFun(B, x) to the points (X, Y) with
        /// the chosen optimizer, minimising the optionally weighted sum of squared residuals.
        /// Derivatives come from DeriveProc, or from NumericDerive when it is null. B supplies the
        /// starting values and its storage is handed to the optimizer through Enlist. The
        /// optimizer's return value is passed back.
        /// </summary>
        public static int NLinRegress(TVec X, TVec Y, TRegressFun RegFun, TDeriveProc DeriveProc,
            TVec B, TOptMethod Method, out TOptStopReason StopReason, TVec Weights = null,
            TVec YCalc = null, bool SoftSearch = false, int MaxIter = 500,
            double Tol = 1e-8, double GradTol = 1e-8, TStrings Verbose = null)
        {
            TDeriveProc deriv;
            int result;
            double tmp;
            TMtx Hess;
            object[] Constants = new object[8];
            result = 0;
            StopReason = default(TOptStopReason);

            if (X.Length != Y.Length)
                Math387.ERaise("NLinRegress: X.Length <> Y.Length");
            if ((Weights != null) && (Weights.Length != Y.Length))
                Math387.ERaise("NLinRegress: Weights.Length <> Y.Length");
            TVec Res, B2, BMin;
            double[] Values = null;

            MtxVec.CreateIt(out Res, out B2, out BMin);
            MtxVec.CreateIt(out Hess);
            try
            {
                // Res receives the predictions on every objective call; BMin is sized like B
                // because it is the per-point derivative buffer in slot 7.
                Res.Size(Y);
                BMin.Size(B);
                // Slot positions must match those read by NLObjFun, NLGradProc and NLGradHessProc.
                Constants[0] = X;
                Constants[1] = Y;
                Constants[2] = Weights;
                Constants[3] = RegFun;
                if (DeriveProc != null)
                    deriv = DeriveProc;
                else
                    deriv = NumericDerive;
                Constants[4] = deriv;
                Constants[5] = Res;
                Constants[6] = B2;
                Constants[7] = BMin;
                MtxVec.Enlist(B, ref Values);
                try
                {
                    switch (Method)
                    {
                        // Simplex needs only objective values; Marquardt also uses NLGradHessProc,
                        // and the remaining methods use NLGradProc.
                        case TOptMethod.optSimplex:
                            TRealFunction F1 = NLObjFun;
                            result = Optimization.Simplex(F1, ref Values, new double[0], Constants, out tmp, out StopReason,
                              MaxIter, Tol, Verbose);
                            break;
                        case TOptMethod.optMarquardt:
                            TRealFunction F2 = NLObjFun;
                            TGradHess G1 = NLGradHessProc;
                            result = Optimization.Marquardt(F2, G1, ref Values, new double[0], Constants, out tmp, Hess,
                              out StopReason, MaxIter, Tol, GradTol, 0.01, Verbose);
                            break;
                        // optBFGS and optDFP call the same routine and differ only in the boolean
                        // passed after StopReason.
                        case TOptMethod.optBFGS:
                            TRealFunction F3 = NLObjFun;
                            TGrad G2 = NLGradProc;
                            result = Optimization.BFGS(F3, G2, ref Values, new double[0], Constants, out tmp, Hess,
                              out StopReason, false, SoftSearch, MaxIter, Tol, GradTol, Verbose);
                            break;
                        case TOptMethod.optDFP:
                            TRealFunction F4 = NLObjFun;
                            TGrad G3 = NLGradProc;
                            result = Optimization.BFGS(F4, G3, ref Values, new double[0], Constants, out tmp, Hess,
                              out StopReason, true, SoftSearch, MaxIter, Tol, GradTol, Verbose);
                            break;
                        // The two conjugate-gradient cases likewise differ only in their boolean
                        // argument.
                        case TOptMethod.optConjGradFR:
                            TRealFunction F5 = NLObjFun;
                            TGrad G4 = NLGradProc;
                            result = Optimization.ConjGrad(F5, G4, ref Values, new double[0],
                              Constants, out tmp, out StopReason, true, SoftSearch, MaxIter, Tol, GradTol, Verbose);
                            break;
                        case TOptMethod.optConjGradPR:
                            TRealFunction F6 = NLObjFun;
                            TGrad G5 = NLGradProc;
                            result = Optimization.ConjGrad(F6, G5, ref Values, new double[0],
                              Constants, out tmp, out StopReason, false, SoftSearch, MaxIter, Tol, GradTol, Verbose);
                            break;
                    }
                }
                finally
                {
                    MtxVec.DismissIt(B, ref Values);
                }
                // YCalc gets the predictions from the last objective evaluation the optimizer
                // made.
                YCalc?.Copy(Res);
            }
            catch (Exception E)
            {
                Math387.ERaise("NLinRegress : " + E.Message);
            }
            finally
            {
                MtxVec.FreeIt(ref Res, ref B2, ref BMin);
                MtxVec.FreeIt(ref Hess);
            }
            return result;
        }
        
        /// <summary>
        /// Like the unbounded NLinRegress, but passes a lower and an upper limit for each
        /// parameter, taken from BLowerB and BUpperB, to the simplex optimizer.
        /// </summary>
        public static int NLinRegress(TVec X, TVec Y, TRegressFun RegFun, TDeriveProc DeriveProc,
            TVec B, TVec BLowerB, TVec BUpperB, TOptMethod Method, out TOptStopReason StopReason,
            TVec Weights = null, TVec YCalc = null, bool SoftSearch = false, int MaxIter = 500,
            double Tol = 1e-8, double GradTol = 1e-8, TStrings Verbose = null)
        {
            TDeriveProc deriv;
            int result;
            double tmp;
            TMtx Hess;
            object[] Constants = new object[8];
            result = 0;
            StopReason = default(TOptStopReason);

            if (X.Length != Y.Length)
                Math387.ERaise("NLinRegress: X.Length <> Y.Length");
            if ((Weights != null) && (Weights.Length != Y.Length))
                Math387.ERaise("NLinRegress: Weights.Length <> Y.Length");
            TVec Res, B2, BMin;
            double[] Values = null;
            double[] Lower = null;
            double[] Upper = null;
            MtxVec.CreateIt(out Res, out B2, out BMin);
            MtxVec.CreateIt(out Hess);
            try
            {
                Res.Size(Y);
                BMin.Size(B);
                Constants[0] = X;
                Constants[1] = Y;
                Constants[2] = Weights;
                Constants[3] = RegFun;
                if (DeriveProc != null)
                    deriv = DeriveProc;
                else
                    deriv = NumericDerive;
                Constants[4] = deriv;
                Constants[5] = Res;
                Constants[6] = B2;
                Constants[7] = BMin;
                MtxVec.Enlist(B, ref Values);
                // The bounds are exposed as arrays for the optimizer and dismissed in the finally
                // block together with B.
                MtxVec.Enlist(BLowerB, BUpperB, ref Lower, ref Upper);
                try
                {
                    switch (Method)
                    {
                        case TOptMethod.optSimplex:
                            TRealFunction F1 = NLObjFun;
                            result = Optimization.Simplex(F1, ref Values, new double[0],
                              Constants, Lower, Upper, out tmp, out StopReason, MaxIter, Tol, Verbose);
                            break;
                    }
                }
                finally
                {
                    MtxVec.DismissIt(B, ref Values);
                    MtxVec.DismissIt(BLowerB, BUpperB, ref Lower, ref Upper);
                }
                YCalc?.Copy(Res);
            }
            catch (Exception E)
            {
                Math387.ERaise("NLinRegress : " + E.Message);
            }
            finally
            {
                MtxVec.FreeIt(ref Res, ref B2, ref BMin);
                MtxVec.FreeIt(ref Hess);
            }
            return result;
        }

        /// <summary>
        /// Poisson regression with a log link by iteratively reweighted least squares, with η =
        /// A·Beta and μ = exp(η + Offset). It stops when successive deviances differ by at most Tol
        /// or after MaxIter passes, and returns the number of passes. It fills the deviance, DF =
        /// rows − columns, the coefficient standard errors and, when asked, the fitted means.
        /// </summary>
        public static int PoissonRegress(TVec y, TMtx A, TVec Beta, TVec BStdErr,
            out double Deviance, out int DF, double Offset = 0, TVec YCalc = null, double Tol = 1E-8,
            int MaxIter = 500)
        {
            int result;
            int i, j, count;
            TVec X, px, pn, eBeta, y2;
            int R = y.Length;
            int P = A.Cols;
            result = 0;
            Deviance = Math387.NAN;
            DF = 0;

            if (R != A.Rows)
                Math387.ERaise("PoissonRegress: Y.Length <> A.Rows");
            try
            {
                TMtx Xp, Temp;
                MtxVec.CreateIt(out X, out px, out pn, out eBeta);
                MtxVec.CreateIt(out y2);
            
                MtxVec.CreateIt(out Xp, out Temp);
                try
                {
                    // y2 replaces zero counts by 0.5 so ln(y2/μ) is defined; the y·ln term still
                    // adds 0 for those rows because it is multiplied by the original y.
                    y2.Copy(y);
                    for (i = 0; i <= y.Length - 1; i++)
                        if (y.Values[i] == 0)
                            y2.Values[i] = y2.Values[i] + 0.5d;
                    // Starting linear predictor ln(y + 0.5) − Offset; e.g. y = 3 starts at ln 3.5
                    // − Offset.
                    px.Copy(y);
                    px.Add(0.5);
                    px.Ln();
                    px.Add(-Offset);
                    Deviance = 1e-5;
                    // oldlik starts one above Deviance so the first pass runs whenever Tol is
                    // below 1.
                    double oldlik = Deviance + 1;
                    count = 0;
                    while ((System.Math.Abs(oldlik - Deviance) > Tol) && (count < MaxIter))
                    {
                        count++;
                        pn.Copy(px);
                        pn.Add(Offset);
                        pn.Exp();
                        oldlik = Deviance;
                        // Deviance = 2·Σ [y·ln(y2/μ) − (y − μ)].
                        eBeta.Divide(y2, pn);
                        eBeta.Ln();
                        eBeta.Mul(y);
                        eBeta.Sub(y);
                        eBeta.Add(pn);
                        Deviance = 2d * eBeta.Sum();
                        // X holds the working response (y − μ)/μ + η.
                        X.Sub(y, pn);
                        X.Divide(pn);
                        X.Add(px);
                        // Xp = diag(μ)·A row by row, so Temp = AᵀWA with weights μ.
                        Xp.Size(R, P);
                        for (j = 0; j <= Xp.Cols - 1; j++)
                            Xp.SetCol(pn, j);
                        Xp.MulElem(A);
                        Temp.Mul(A, Xp, TMtxOperation.opTrans, TMtxOperation.opNone);
                        // px is reused as μ·z and X as Aᵀ·(μ·z), so the LU solve yields the next
                        // Beta; px is then rebuilt as the new η.
                        px.Mul(pn, X);
                        X.TensorProd(A, px, TMtxType.mtGeneral, TMtxOperation.opTrans);
                        Temp.LUSolve(X, Beta);
                        px.TensorProd(A, Beta);
                    }
                    // Temp still holds AᵀWA from the final pass, and its inverse gives the
                    // coefficient variances.
                    result = count;
                    DF = y.Length - P;
                    Temp.Inv();
                    BStdErr.Diag(Temp);
                    BStdErr.Sqrt();
                    YCalc?.Copy(pn);
                }
                finally
                {
                    MtxVec.FreeIt(ref X, ref px, ref pn, ref eBeta);
                    MtxVec.FreeIt(ref y2);
                    MtxVec.FreeIt(ref Xp, ref Temp);
                }
            }
            catch (Exception E)
            {
                Math387.ERaise("PoissonRegress : " + E.Message);
            }
            return result;
        }

        /// <summary>
        /// R² = 1 − SSres/SStot, with SStot taken about the mean of Y; e.g. Y = {1,2,3} and YCalc =
        /// {1,2,4} give SStot = 2 and SSres = 1, so 0.5. A constant Y makes SStot zero.
        /// </summary>
        public static double R2(TVec Y, TVec YCalc)
        {
            double result, SStot, SSres;
            TVec temp;

            MtxVec.CreateIt(out temp);
            try
            {
                temp.Normalize(Y, Y.Mean());
                SStot = temp.SumOfSquares();
                temp.Sub(YCalc, Y);
                SSres = temp.SumOfSquares();
                result = 1 - (SSres / SStot);
            }
            finally
            {
                MtxVec.FreeIt(ref temp);
            }
            return result;
        }

        /// <summary>
        /// Prediction error sum of squares: fits Y on [1 | A] once and divides each residual by 1 −
        /// hᵢᵢ, taken from the hat matrix, which gives the leave-one-out residuals without
        /// refitting. Xhat is A.Rows × A.Rows.
        /// </summary>
        public static double PRESS(TMtx A, TVec Y)
        {
            double result = Math387.NAN;

            try
            {
                TMtx Xhat, IXhat, Temp1, Temp2;
                TVec YHat, Res;

                MtxVec.CreateIt(out Xhat, out IXhat, out Temp1, out Temp2);
                MtxVec.CreateIt(out YHat, out Res);

                try
                {
                    Temp2.Size(A.Rows, A.Cols + 1, false);
                    Temp2.SetVal(1);
                    Temp2.Copy(A, 0, 0, 0, 1, A.Rows, A.Cols);
                    // The column of ones is added here, so Constant is false; YHat only holds the
                    // coefficients for now, while Res gets the fitted values and IXhat gets
                    // (XᵀX)⁻¹.
                    MulLinRegress(Y, Temp2, YHat, false, Res, IXhat);
                    Res.Sub(Y, Res);
                    // Hat matrix H = X·(XᵀX)⁻¹·Xᵀ, built as Temp2·(IXhat·Temp2ᵀ).
                    Temp1.Mul(IXhat, Temp2, TMtxOperation.opNone, TMtxOperation.opTrans);
                    Xhat.Mul(Temp2, Temp1);
                    // YHat is reused for 1 − hᵢᵢ; e.g. a residual of 0.6 at leverage 0.25 becomes
                    // 0.8.
                    YHat.Diag(Xhat);
                    YHat.SubFrom(1);
                    Res.Divide(YHat);
                    result = Res.SumOfSquares();
                }
                finally
                {
                    MtxVec.FreeIt(ref YHat, ref Res);
                    MtxVec.FreeIt(ref Xhat, ref IXhat, ref Temp1, ref Temp2);
                }
            }
            catch (Exception E)
            {
                Math387.ERaise("PRESS : " + E.Message);
            }
            return result;
        }
        
    }
}
