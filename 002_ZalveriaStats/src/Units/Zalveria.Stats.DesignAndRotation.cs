using System;
using System.Drawing;
using Borland.Delphi;
using JalraVik;
using JalraVik.Units;
using Zalveria.Stats;
using Zalveria.Stats.Units;
namespace Zalveria.Stats.Units {

/// <source>
/// TStatistics = object(Zalveria`Math`Units`TObject)
///   procedure LatinHyperCubeDesign(X: Zalveria`Math`TMtx;n: System`Int32;p: System`Int32;smooth: System`Boolean = true;IterCriteria: TLHCImprove = Zalveria`Stats`Units`TLHCImprove`lhcImproveMinDist;MaxIter: System`Int32 = 4);
///   procedure Unique(Src: Zalveria`Math`TMtxVec;Dst: Zalveria`Math`TVec;Counts: Zalveria`Math`TVec = null);
///   function OrthogonalRotation(X: Zalveria`Math`TMtx;Y: Zalveria`Math`TMtx;R: Zalveria`Math`TMtx;Gamma: System`Double = 1;Normalize: System`Boolean = true;Tolerance: System`Double = 1.49011611938477E-08;MaxIter: System`Int32 = 200): System`Boolean;
/// end
/// </source>
public sealed partial class Statistics {

    /// <summary>
    /// Generates Latin hypercube design
    /// </summary>
    /// <param name="X">
    /// both input and output parameter, on output, each column is set to a random permutation
    /// </param>
    /// <param name="n">
    /// number of samples
    /// </param>
    /// <param name="p">
    /// number of elements in each sample
    /// </param>
    /// <param name="smooth">
    /// flag indicating if sample should be smoothed
    /// </param>
    /// <param name="IterCriteria">
    /// Criteria for optimization, with lhcImproveMinDist several samples are generated and the best scoring one is kept
    /// </param>
    /// <param name="MaxIter">
    /// maximum iterations to improve criteria
    /// </param>
    /// <remarks>
    /// LHC is generalization of Latin square sampling concept
    /// </remarks>
    public static void LatinHyperCubeDesign(TMtx X, int n, int p, [System.Runtime.InteropServices.DefaultParameterValue(true)]bool smooth, [System.Runtime.InteropServices.DefaultParameterValue(TLHCImprove.lhcImproveMinDist)]TLHCImprove IterCriteria, [System.Runtime.InteropServices.DefaultParameterValue(4)]int MaxIter) {

        TMtx Xtest; 
        double TestObj; 
        double BestObj; 
        int i; 


        JalraVik.Units.MtxVec.CreateIt(out Xtest);
        try {

            LHCGenerateSample(X, n, p, smooth);
            BestObj = LHCScore(X, IterCriteria);
            // Only lhcImproveMinDist draws extra samples, MaxIter-1 of them. Any other criterion
            // keeps the first design.
            if (IterCriteria == TLHCImprove.lhcImproveMinDist) {
                //  randomize optimization by sampling
            
                //  more iterations, better randomization
                for(i=1;i<=(MaxIter-1);i++) {
                    // Xtest is regenerated each time, and X changes only when it is copied over,
                    // so X always holds the best design seen so far.
                    LHCGenerateSample(Xtest, n, p, smooth);
                    // test the sample
                    TestObj = LHCScore(Xtest, IterCriteria);
                    // store if optimal solution
                    if (BestObj < TestObj) {
                        BestObj = TestObj;
                        X.Copy((TMtxVec)Xtest);
                    };
                };
            };
        } finally {
            JalraVik.Units.MtxVec.FreeIt(ref Xtest);
        };
    }

    /// <summary>
    /// Computes appropriate unique values from a source vector
    /// </summary>
    /// <param name="Src">
    /// source vector
    /// </param>
    /// <param name="Dst">
    /// destination vector, destination and source vectors must both be real
    /// </param>
    /// <param name="Counts">
    /// if given must be integer type
    /// </param>
    public static void Unique(TMtxVec Src, TVec Dst, [System.Runtime.InteropServices.DefaultParameterValue(null)]TVec Counts) {
        // Only real input is supported. The check runs before the try, so this error is not given
        // the extra "Unique :" prefix.
        if (Src.Complex) {
            JalraVik.Units.Math387.ERaise("Unique: Src.Complex");
        }

        try {

            int i;
            int j;
            int cnt; 

            TVec XArray; 

            JalraVik.Units.MtxVec.CreateIt(out XArray);
            try {
                // Dst and Counts are sized for the worst case of all values distinct, then trimmed
                // to j once the scan is done.
                Dst.Size(Src.Length);
                Counts?.Size(Dst);
                XArray.Copy(Src);
                XArray.SortAscend();
                // The smallest value always starts Dst, so j counts the unique values written so
                // far, beginning at 1.
                Dst.Copy(XArray, 0, 0, 1);
                i=1;
                j=1;
                cnt=0;
                while(i<XArray.Length) {
                    cnt=cnt+1;
                    // Values are compared with Equal rather than ==, so entries that Equal treats
                    // as the same fall into one group. Sorting first places equal values next to
                    // each other.
                    if (!JalraVik.Units.Math387.Equal(XArray.Values[i-1], XArray.Values[i])) {
                        Dst.Values[j]=XArray.Values[i];
                        if (Counts != null) {
                            // A change closes the group before it. Its count goes to j-1 while the
                            // new value goes to j. For example, 1,1,2 gives Dst 1,2 and Counts
                            // 2,1.
                            Counts.Values[j-1]=cnt;
                        };
                        cnt=0;
                        j=j+1;
                    };
                    i=i+1;
                };
                if (Counts != null) {
                    // The count of the last group is never written inside the main loop, because
                    // that loop stores a count only when a new value begins. This backward scan
                    // counts the equal values at the tail.
                    i=XArray.Length-1;
                    cnt=0;
                    if (i>0) 
                        do {
                            cnt=cnt+1;
                            if (!JalraVik.Units.Math387.Equal(XArray.Values[i-1], XArray.Values[i])) {
                                Counts.Values[j-1]=cnt;
                                break;
                            };
                            i=i-1;
                        } while(!(i<=0));
                    // When every value is equal, the backward scan never finds a change and writes
                    // nothing, so the count is the full length.
                    if (j == 1 && XArray.Length > 0) {
                        Counts.Values[0]=XArray.Length;
                    };
                };
                Dst.Resize(j, false);
                Counts?.Resize(j, false);
            } finally {
                JalraVik.Units.MtxVec.FreeIt(ref XArray);
            };
        } catch (Exception e) {
            JalraVik.Units.Math387.ERaise("Unique : " + e.Message);
        };
    }

    /// <summary>
    /// Calculates the Orthogonal Rotation that maximizes the normalized criterion
    /// </summary>
    /// <param name="X">
    /// source matrix, n x m, if should be normalized then first each row is normalized
    /// </param>
    /// <param name="Y">
    /// destination matrix, n x m, X * R
    /// </param>
    /// <param name="R">
    /// destination matrix, m x m, the rotation matrix
    /// </param>
    /// <param name="Gamma">
    /// gamma parameter, values between 0 and 1 use the SVD based iteration, other values use pairwise column rotations
    /// </param>
    /// <param name="Normalize">
    /// if should normalize the source matrix
    /// </param>
    /// <param name="Tolerance">
    /// evaluation tolerance to exit optimisation
    /// </param>
    /// <param name="MaxIter">
    /// maximum iterations
    /// </param>
    /// <returns>
    /// True if algorithm converged, False otherwise
    /// </returns>
    public static bool OrthogonalRotation(TMtx X, TMtx Y, TMtx R, [System.Runtime.InteropServices.DefaultParameterValue(1d)]double Gamma, [System.Runtime.InteropServices.DefaultParameterValue(true)]bool Normalize, [System.Runtime.InteropServices.DefaultParameterValue(1.49011611938477E-08)]double Tolerance, [System.Runtime.InteropServices.DefaultParameterValue(200)]int MaxIter) {
        bool HasConverged=false;
        if (X.Complex) {
            JalraVik.Units.Math387.ERaise("OrthogonalRotation: X.Complex");
        }
        try {
            double val; 
            double tr_GT; 
            double PrevVal; 
            int i; 
            int j; 
            int k; 
            double tmpSum; 
            double Tr_ZM; 
            double Tr_ZZ; 
            double A; 

            TMtx Z; 
            TMtx Theta; 
            TMtx Lambda; 
            TMtx M; 
            TVec Norms; 
            TVec d; 
            TVec p; 
            TVec q; 

            JalraVik.Units.MtxVec.CreateIt(out Z, out Theta, out Lambda, out M);
            JalraVik.Units.MtxVec.CreateIt(out Norms, out d, out p, out q);
            try {
                Z.Copy((TMtxVec)X);
                Norms.Size(Z.Rows, Z.Complex);
                // normalize
                if (Normalize) {
                    for(i=0;i<=(Z.Rows-1);i++) {
                        // Each row is scaled to unit length. A row of all zeros gives a zero norm
                        // here, so the division produces non-finite values.
                        Norms.Values[i]=System.Math.Sqrt(((TDenseMtxVec)Z).SumOfSquares(i * Z.Cols, Z.Cols));
                        Z.Mul(1.0 / Norms.Values[i], i * Z.Cols, Z.Cols);
                    };
                };
                // initialize R
                R.Eye(X.Cols, X.Cols, false);
                Y.Copy((TMtxVec)Z);
                // Gamma within [0, 1] uses the SVD iteration. Any other value, including a
                // negative one, uses pairwise plane rotations.
                if (Gamma >= 0 && Gamma <= 1) {
                    val=0;
                    for(i=0;i<=(MaxIter-1);i++) {
                        PrevVal=val;
                        Lambda.IntPower((TMtxVec)Y, 2);
                        Lambda.SumCols(d);
                        Lambda.SetZero();
                        Lambda.Diag(d, 0);
                        Theta.Mul(Y, Lambda);
                        Theta.Mul(-Gamma);
                        Lambda.IntPower((TMtxVec)Y, 3);
                        // The cubed loadings are scaled by the row count n, and the
                        // squared-column-sum term is scaled by -Gamma, before the two are added
                        // into M.
                        Lambda.Mul(X.Rows);
                        ((TDenseMtxVec)M).Add((TMtxVec)Theta, (TMtxVec)Lambda);
                        Theta.Mul(Z, M, JalraVik.TMtxOperation.opTrans, JalraVik.TMtxOperation.opNone);
                        Theta.SVD(M, d, Lambda, true);
                        // R is set to the polar factor U*V' of Z'M, which is the orthogonal matrix
                        // closest to the gradient.
                        R.Mul(M, Lambda, JalraVik.TMtxOperation.opNone, JalraVik.TMtxOperation.opTrans);
                        val=d.Sum();
                        Y.Mul(Z, R);
                        // This is the relative change in the sum of singular values between
                        // iterations. val comes after PrevVal, so the first pass compares against
                        // zero.
                        HasConverged=System.Math.Abs(PrevVal - val) / val < Tolerance;
                        if (HasConverged) {
                            break;
                        };
                    };
                }
                else {
                // Rotate pairs of columns in all iterations
                // Call to move_row/column - is only to move elements we are working on to a proper place in memory
                // Everything else is simple elementary algebra
                    for(i=0;i<=(MaxIter-1);i++) {
                        val=0;
                        for(j=0;j<=(X.Cols-2);j++) {
                            for(k=j+1;k<=(X.Cols-1);k++) {
                                d.GetCol(Y, j);
                                p.GetCol(Y, k);
                                // Lambda holds the two current columns side by side, so a single
                                // product with Theta rotates both of them.
                                Lambda.Size(Y.Rows, 2);
                                M.Size(Lambda);
                                Lambda.SetCol((TDenseMtxVec)d, 0);
                                Lambda.SetCol((TDenseMtxVec)p, 1);
                                q.Mul((TMtxVec)d, (TMtxVec)p);
                                q.Mul(2.0);
                                d.Sqr();
                                p.Sqr();
                                d.Sub((TMtxVec)p);
                                tmpSum=d.Sum();
                                tr_GT=q.Sum();
                                // Tr_ZM and Tr_ZZ are the sine and cosine terms of the criterion
                                // for this column pair, and the Gamma terms scale the column sums
                                // by the row count n, as in the SVD branch.
                                Tr_ZM=2 * (((TDenseMtxVec)d).DotProd(q) - Gamma * tmpSum * tr_GT / X.Rows);
                                Tr_ZZ=((TDenseMtxVec)d).DotProd(d) - ((TDenseMtxVec)q).DotProd(q) - Gamma * (tmpSum * tmpSum - tr_GT * tr_GT) / X.Rows;
                                // The quarter of atan2 gives the plane angle that is best for this
                                // pair. atan2 keeps the quadrant, so the result lies within plus
                                // or minus pi/4.
                                A=0.25 * JalraVik.Units.Math387.ArcTan2(Tr_ZM, Tr_ZZ);
                                // val holds the largest absolute angle applied during this sweep,
                                // so convergence means every pair moved by less than Tolerance.
                                val=JalraVik.Units.Math387.Max(System.Math.Abs(A), val);
                                Theta.SetIt(2, 2, false, System.Math.Cos(A), -System.Math.Sin(A), System.Math.Sin(A), System.Math.Cos(A));
                                M.Mul(Lambda, Theta);
                                d.GetCol(M, 0);
                                p.GetCol(M, 1);
                                Y.SetCol((TDenseMtxVec)d, j);
                                Y.SetCol((TDenseMtxVec)p, k);
                                // The same 2x2 rotation is applied to columns j and k of R, which
                                // keeps Y equal to Z times R after each pair update.
                                d.GetCol(R, j);
                                p.GetCol(R, k);
                                Lambda.Size(R.Rows, 2);
                                Lambda.SetCol((TDenseMtxVec)d, 0);
                                Lambda.SetCol((TDenseMtxVec)p, 1);
                                M.Mul(Lambda, Theta);
                                d.GetCol(M, 0);
                                p.GetCol(M, 1);
                                R.SetCol((TDenseMtxVec)d, j);
                                R.SetCol((TDenseMtxVec)p, k);
                            };
                        };
                        // Only the pairwise branch tests convergence against the largest angle. If
                        // MaxIter runs out first, the result stays False.
                        HasConverged=val < Tolerance;
                        if (HasConverged) {
                            break;
                        };
                    };
                };
                // now we need to restore the matrix
                if (Normalize) {
                    for(i=0;i<=(Y.Rows-1);i++) {
                        Y.Mul(Norms.Values[i], i * Y.Cols, Y.Cols);
                    };
                };
            } finally {
                JalraVik.Units.MtxVec.FreeIt(ref Norms, ref d, ref p, ref q);
                JalraVik.Units.MtxVec.FreeIt(ref Z, ref Theta, ref Lambda, ref M);
            };
        } catch (Exception e) {
            // Any failure inside is raised again with the method name as a prefix, so the caller
            // never receives a False result from an exception.
            JalraVik.Units.Math387.ERaise("OrthogonalRotation : " + e.Message);
        };
        return HasConverged;
    }
}
}
