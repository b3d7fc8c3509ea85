/*
 * Fits probability distributions to a real sample vector X and returns the parameter estimates
 * through out parameters. The interval overloads also return two-element confidence arrays.
 * Closed-form fits use moments, the median, min/max, or log and square transforms of X. FFit,
 * GammaFit, StudentFit, TriangularFit and WeibullFit first compute moment or line-fit starting
 * values, then refine them with Optimization.Simplex over a likelihood callback, which receives X
 * and a second vector through an object array. Each interval overload calls its point-estimate
 * overload first, and most then build bounds from quantile functions in Probabilities. Work
 * vectors come from MtxVec.CreateIt and are released with FreeIt in finally blocks. Many methods
 * catch exceptions and pass the message to Math387.ERaise with the method name prefixed.
 */
using System;
using System.Runtime.InteropServices;
namespace Zalveria.Stats.Units{
public sealed partial class Statistics{
    /// <summary>
    /// Estimates the two degrees of freedom of an F distribution. Moment estimates seed a bounded
    /// Simplex search over FLike. Nu1 and Nu2 then receive either the truncated search result or
    /// the rounded seeds.
    /// </summary>
    public static void FFit( JalraVik.TVec X , out int Nu1 , out int Nu2 , [Optional, DefaultParameterValue(500)] int MaxIter , [Optional, DefaultParameterValue(0.00000001)] double Tolerance ) {
        Nu1 = 0;
        Nu2 = 0;
        if ( X.Complex ) {
            JalraVik.Units.Math387.ERaise( "FFit: X.Complex=True" );
        }
        try {
            double m;
            double v , v2;
            double[] nu;
            nu = new double[ 2 ];
            JalraVik.TVec tmpX;
            JalraVik.Units.MtxVec.CreateIt( out tmpX );
            try {
                m = X.Mean();
                // Inverts the F mean m = Nu2/(Nu2-2). For example, a sample mean of 1.5 gives
                // 2*1.5/0.5 = 6. A mean below 1 gives a negative value, which the next line clamps
                // to 2.
                nu[ 1 ] = 2 * m / (m - 1);
                nu[ 1 ] = JalraVik.Units.Math387.Max( nu[ 1 ] , 2 );
                // Nu2 is rounded for use in the variance formula below, but nu[1] keeps the
                // unrounded clamped value, and that value is where Simplex starts. Nu1 and nu[0]
                // are treated the same way.
                Nu2 = (Int32) System.Math.Round( nu[ 1 ] );
                v2 = X.StdDev( m );
                v = v2 * v2;
                // This solves the F variance formula for Nu1, given the rounded Nu2. For Nu2 = 4 the
                // (Nu2 - 4) factor is zero, so the divisor is -1 and Nu1 starts at -2 before the clamp
                // to 4 below.
                nu[ 0 ] = ( Nu2 - 2.0 ) / ( v * ( Nu2 - 4 ) * (Nu2 - 2) * (Nu2 - 2) * 0.5 / ( (double) Nu2 * Nu2 ) - 1 );
                // For Nu2 = 2 the (Nu2 - 2.0) numerator is zero and the divisor is -1, so nu[0]
                // becomes zero and is clamped to 4 here.
                nu[ 0 ] = JalraVik.Units.Math387.Max( nu[ 0 ] , 4 );
                Nu1 = (Int32) System.Math.Round( nu[ 0 ] );
                // FLike becomes the objective. Its parameters arrive as the nu array, with tmpArgF
                // empty, and X and the work vector tmpX reach it through the object array.
                JalraVik.TRealFunction tmpF = new JalraVik.TRealFunction( FLike );
                double[] tmpArgF = new double[ 0 ];
                double tmpScale;
                JalraVik.TOptStopReason tmpStop;
                double[] tmpMin = new double[ 2 ];
                tmpMin[ 0 ] = 1;
                tmpMin[ 1 ] = 1;
                double[] tmpMax = new double[ 2 ];
                // Each degree of freedom is searched between 1 and its rounded seed plus 2. For
                // example, seeds 5 and 6 give upper bounds 7 and 8.
                tmpMax[ 0 ] = Nu1 + 2;
                tmpMax[ 1 ] = Nu2 + 2;
                JalraVik.Units.Optimization.Simplex( tmpF , ref nu , tmpArgF , new object[]{ X , tmpX } , tmpMin , tmpMax , out tmpScale , out tmpStop , MaxIter , Tolerance , null );
                // Every stop reason except this one copies the simplex result back, truncated as FLike
                // reads it. On this one the rounded moment estimates are what the caller receives.
                if ( tmpStop != JalraVik.TOptStopReason.badArguments ) {
                    Nu1 = (Int32) System.Math.Truncate( nu[ 0 ] );
                    Nu2 = (Int32) System.Math.Truncate( nu[ 1 ] );
                }
            } finally {
                // tmpX is released here whether Simplex returns or throws, so no reference to it
                // may be kept past this call.
                JalraVik.Units.MtxVec.FreeIt( ref tmpX );
            }
        } catch( Exception e ) {
            // Any exception raised in the body, including one from Simplex or FLike, is reported
            // through ERaise with "FFit : " prefixed to its message.
            JalraVik.Units.Math387.ERaise( "FFit : " + ( e.Message ) );
        }
    }

    /// <summary>
    /// Fits Gamma shape A and scale B by the method of moments, then refines both with an unbounded
    /// Simplex over GammaLike. Unlike FFit, A and B take the search result whatever the stop
    /// reason.
    /// </summary>
    public static void GammaFit( JalraVik.TVec X , out double A , out double B , [Optional, DefaultParameterValue(500)] int MaxIter , [Optional, DefaultParameterValue(0.00000001)] double Tolerance ) {
        A = 0;
        B = 0;
        if ( X.Complex ) {
            JalraVik.Units.Math387.ERaise( "GammaFit: X.Complex=True" );
        }
        try {
            double m;
            double v , v2;
            double[] t;
            // Two slots, holding A and then B, in the order GammaLike receives them.
            t = new double[  2 + -1 + 1 ];
            JalraVik.TVec tmpX;
            JalraVik.Units.MtxVec.CreateIt( out tmpX );
            try {
                m = X.Mean();
                v2 = X.StdDev( m );
                v = v2 * v2;
                // A Gamma has mean m = A*B and variance v = A*B*B, so B = v/m and A = m/B = m*m/v.
                // For example, m = 4 and v = 8 give B = 2 and A = 2. A zero mean makes the
                // starting point infinite or NaN.
                B = v / m;
                A = m / B;
                t[ 0 ] = A;
                t[ 1 ] = B;
                JalraVik.TRealFunction tmpF = new JalraVik.TRealFunction( GammaLike );
                double[] tmpArgF = new double[ 0 ];
                object[] tmpArgs = new object[ 2 ];
                tmpArgs[ 0 ] = X;
                tmpArgs[ 1 ] = tmpX;
                double tmpScale;
                JalraVik.TOptStopReason tmpStop;
                // This Simplex overload takes no lower or upper bounds.
                JalraVik.Units.Optimization.Simplex( tmpF , ref t , tmpArgF , tmpArgs , out tmpScale , out tmpStop , MaxIter , Tolerance , null );
                A = t[ 0 ];
                B = t[ 1 ];
            } finally {
                JalraVik.Units.MtxVec.FreeIt( ref tmpX );
            }
        } catch( Exception e ) {
            JalraVik.Units.Math387.ERaise( "GammaFit : " + ( e.Message ) );
        }
    }

    /// <summary>
    /// Adds normal-approximation intervals around the refined Gamma estimates. GammaLike is called
    /// once directly at the fitted point. The two values it writes into tmpCI serve as the standard
    /// deviations of normals centred on A and on B.
    /// </summary>
    public static void GammaFit( JalraVik.TVec X , out double A , out double B , out double[] PCIA , out double[] PCIB , [Optional, DefaultParameterValue(500)] int MaxIter , [Optional, DefaultParameterValue(0.00000001)] double Tolerance , [Optional, DefaultParameterValue(0.05)] double alpha ) {
        A = 0;
        B = 0;
        PCIA = new double[ 2 ];
        PCIB = new double[ 2 ];
        if ( X.Complex ) {
            JalraVik.Units.Math387.ERaise( "GammaFit: X.Complex=True" );
        }
        try {
            JalraVik.TVec tmpX;
            JalraVik.TVec t;
            JalraVik.Units.MtxVec.CreateIt( out tmpX , out t );
            try {
                GammaFit( X , out A , out B , MaxIter , Tolerance );
                // t carries the fitted point in the same A, B order that Simplex used.
                t.Size( 2 );
                t.set_DefaultArray( 0 , A );
                t.set_DefaultArray( 1 , B );
                double[] tmpArgF = new double[ 0 ];
                object[] tmpArgs = new object[ 2 ];
                tmpArgs[ 0 ] = X;
                tmpArgs[ 1 ] = tmpX;
                double[] tmpCI = new double[ 2 ];
                GammaLike( t , tmpArgF , tmpArgs , ref tmpCI );
                // Index 0 takes the alpha/2 quantile and index 1 the 1 - alpha/2 quantile. With
                // the default alpha of 0.05 these are the 0.025 and 0.975 points, which lie about
                // 1.96 standard deviations on either side of each estimate.
                PCIA[ 0 ] = JalraVik.Units.Probabilities.NormalCDFInv( 0.5 * alpha , A , tmpCI[ 0 ] );
                PCIB[ 0 ] = JalraVik.Units.Probabilities.NormalCDFInv( 0.5 * alpha , B , tmpCI[ 1 ] );
                PCIA[ 1 ] = JalraVik.Units.Probabilities.NormalCDFInv( 1 - 0.5 * alpha , A , tmpCI[ 0 ] );
                PCIB[ 1 ] = JalraVik.Units.Probabilities.NormalCDFInv( 1 - 0.5 * alpha , B , tmpCI[ 1 ] );
            } finally {
                JalraVik.Units.MtxVec.FreeIt( ref tmpX , ref t );
            }
        } catch( Exception e ) {
            JalraVik.Units.Math387.ERaise( "GammaFit : " + ( e.Message ) );
        }
    }

    /// <summary>
    /// Moment fit of the geometric parameter, P = 1/(1 + mean). A mean of 3 gives 0.25, and a mean
    /// of 0 gives 1.
    /// </summary>
    public static void GeometricFit( JalraVik.TVec X , out double P ) {
        P = 0;
        if ( X.Complex ) {
            JalraVik.Units.Math387.ERaise( "GeometricFit: X.Complex=True" );
        }
        try {
            P = 1 / (1 + X.Mean());
        } catch( Exception e ) {
            JalraVik.Units.Math387.ERaise( "GeometricFit : " + ( e.Message ) );
        }
    }

    public static void GeometricFit( JalraVik.TVec X , out double P , out double[] PCI , [Optional, DefaultParameterValue(0.05)] double alpha ) {
        P = 0;
        PCI = new double[ 2 ];
        if ( X.Complex ) {
            JalraVik.Units.Math387.ERaise( "GeometricFit: X.Complex=True" );
        }
        try {
            int n;
            double invN;
            n = X.Length;
            // For an empty X, n is 0 and invN becomes positive infinity rather than throwing,
            // because the division is done in double.
            invN = 1 / (double) n;
            GeometricFit( X , out P );
            // The bounds are negative binomial quantiles, with n as the count parameter and P as
            // the probability, divided by n. Index 0 uses alpha/2 and index 1 uses 1 - alpha/2.
            PCI[ 0 ] = JalraVik.Units.Probabilities.NegBinomCDFInv( 0.5 * alpha , n , P ) * invN;
            PCI[ 1 ] = JalraVik.Units.Probabilities.NegBinomCDFInv( 1 - 0.5 * alpha , n , P ) * invN;
        } catch( Exception e ) {
            JalraVik.Units.Math387.ERaise( "GeometricFit : " + ( e.Message ) );
        }
    }

    public static void LaplaceFit( JalraVik.TVec X , out double mu , out double b ) {
        mu = 0;
        b = 0;
        if ( X.Complex ) {
            JalraVik.Units.Math387.ERaise( "LaplaceFit: X.Complex=True" );
        }
        try {
            JalraVik.TVec tmpX;
            JalraVik.Units.MtxVec.CreateIt( out tmpX );
            try {
                // mu is the sample median. tmpX receives X normalized with mu and a divisor of 1,
                // is made absolute, and its mean becomes the scale b.
                mu = X.Median();
                tmpX.Normalize( X , mu , 1 );
                tmpX.Abs();
                b = tmpX.Mean();
            } finally {
                JalraVik.Units.MtxVec.FreeIt( ref tmpX );
            }
        } catch( Exception e ) {
            JalraVik.Units.Math387.ERaise( "LaplaceFit : " + ( e.Message ) );
        }
    }

    public static void LogisticFit( JalraVik.TVec X , out double m , out double b ) {
        m = 0;
        b = 0;
        if ( X.Complex ) {
            JalraVik.Units.Math387.ERaise( "LogisticFit: X.Complex=True" );
        }
        try {
            m = X.Mean();
            // A logistic with scale b has standard deviation b*π/√3, so b = s*√3/π. For example, s
            // = π/√3 ≈ 1.814 gives b = 1. The location m is the sample mean.
            b = X.StdDev( m ) * System.Math.Sqrt( 3 ) / JalraVik.Units.Math387.PI;
        } catch( Exception e ) {
            JalraVik.Units.Math387.ERaise( "LogisticFit : " + ( e.Message ) );
        }
    }

    /// <summary>
    /// mu and sigma are the mean and standard deviation of ln X, computed in the work vector. There
    /// is no catch, so errors reach the caller without a method-name prefix.
    /// </summary>
    public static void LogNormalFit( JalraVik.TVec X , out double mu , out double sigma ) {
        if ( X.Complex ) {
            JalraVik.Units.Math387.ERaise( "LogNormalFit: X.Complex=True" );
        }
        JalraVik.TVec tmpX;
        JalraVik.Units.MtxVec.CreateIt( out tmpX );
        try {
            tmpX.Ln( X );
            mu = tmpX.Mean();
            sigma = tmpX.StdDev( mu );
        } finally {
            JalraVik.Units.MtxVec.FreeIt( ref tmpX );
        }
    }

    public static void LogNormalFit( JalraVik.TVec X , out double mu , out double sigma , out double[] PCIMu , out double[] PCISigma , [Optional, DefaultParameterValue(0.05)] double alpha ) {
        int i;
        double r;
        int n;
        double[] t;
        PCIMu = new double[ 2 ];
        PCISigma = new double[ 2 ];
        if ( X.Complex ) {
            JalraVik.Units.Math387.ERaise( "LogNormalFit: X.Complex=True" );
        }
        t = new double[ 2 ];
        n = X.Length;
        // The point fit runs outside the try, so its errors are not prefixed here. With n below 2,
        // the quantile calls receive zero or negative degrees of freedom.
        LogNormalFit( X , out mu , out sigma );
        try {
            t[ 0 ] = JalraVik.Units.Probabilities.StudentCDFInv( 0.5 * alpha , n - 1 );
            t[ 1 ] = JalraVik.Units.Probabilities.StudentCDFInv( 1 - 0.5 * alpha , n - 1 );
            // The loop runs for i = 0 and 1. Each bound is mu + t[i]*sigma/√n, and t[0] is the
            // lower-tail Student quantile with n - 1 degrees of freedom, so PCIMu[0] is the lower
            // bound of mu on the log scale.
            i = 1 - 1;
            do {
                double tmpCI = t[ i ];
                tmpCI *= sigma;
                tmpCI /= System.Math.Sqrt( n );
                r = mu + tmpCI;
                PCIMu[ i ] = r;
                i++;
            } while ( !(i == 1 + -1 + 2) );
            t[ 0 ] = JalraVik.Units.Probabilities.ChiSquareCDFInv( 0.5 * alpha , n - 1 );
            t[ 1 ] = JalraVik.Units.Probabilities.ChiSquareCDFInv( 1 - 0.5 * alpha , n - 1 );
            i = 1 - 1;
            do {
                // The indices are crossed, so the lower sigma bound divides by the larger
                // chi-square quantile t[1]. For n = 10 the 9-df quantiles are about 2.70 and
                // 19.02, giving factors √(9/19.02) ≈ 0.69 and √(9/2.70) ≈ 1.83 times sigma.
                r = System.Math.Sqrt( ( n - 1 ) / t[ 1 - i ] );
                PCISigma[ i ] = r * sigma;
                i++;
            } while ( !(i == 1 + -1 + 2) );
        } catch( Exception e ) {
            JalraVik.Units.Math387.ERaise( "LogNormalFit : " + ( e.Message ) );
        }
    }

    public static void NegBinomFit( JalraVik.TVec X , out double r , out double p ) {
        if ( X.Complex ) {
            JalraVik.Units.Math387.ERaise( "NegBinomFit: X.Complex=True" );
        }
        double m;
        double v;
        m = X.Mean();
        v = X.StdDev( m );
        // v is a standard deviation here, so v*v is the variance. A negative binomial has mean
        // r(1-p)/p and variance r(1-p)/p², so p = mean/variance and r = p*mean/(1-p). For example,
        // mean 2 and variance 4 give p = 0.5 and r = 2. When the mean equals the variance, p is 1
        // and r is infinite.
        p = m / (v * v);
        r = p * m / (1 - p);
    }

    public static void NormalFit( JalraVik.TVec X , out double mu , out double sigma ) {
        if ( X.Complex ) {
            JalraVik.Units.Math387.ERaise( "NormalFit: X.Complex=True" );
        }
        // mu is the sample mean and sigma the standard deviation about it. There is no catch here,
        // so errors propagate without a prefix.
        mu = X.Mean();
        sigma = X.StdDev( mu );
    }

    /// <summary>
    /// Uses the same Student t and crossed chi-square interval steps as the log-normal overload,
    /// applied to X itself rather than ln X.
    /// </summary>
    public static void NormalFit( JalraVik.TVec X , out double mu , out double sigma , out double[] PCIMu , out double[] PCISigma , [Optional, DefaultParameterValue(0.05)] double alpha ) {
        int i;
        double r;
        int n;
        double[] t;
        PCIMu = new double[ 2 ];
        PCISigma = new double[ 2 ];
        if ( X.Complex ) {
            JalraVik.Units.Math387.ERaise( "NormalFit: X.Complex=True" );
        }
        t = new double[ 2 ];
        n = X.Length;
        NormalFit( X , out mu , out sigma );
        try {
            t[ 0 ] = JalraVik.Units.Probabilities.StudentCDFInv( 0.5 * alpha , n - 1 );
            t[ 1 ] = JalraVik.Units.Probabilities.StudentCDFInv( 1 - 0.5 * alpha , n - 1 );
            i = 1 - 1;
            do {
                double tmpCI = t[ i ];
                tmpCI *= sigma;
                tmpCI /= System.Math.Sqrt( n );
                r = mu + tmpCI;
                PCIMu[ i ] = r;
                i++;
            } while ( !(i == 1 + -1 + 2) );
            t[ 0 ] = JalraVik.Units.Probabilities.ChiSquareCDFInv( 0.5 * alpha , n - 1 );
            t[ 1 ] = JalraVik.Units.Probabilities.ChiSquareCDFInv( 1 - 0.5 * alpha , n - 1 );
            i = 1 - 1;
            do {
                r = System.Math.Sqrt( ( n - 1 ) / t[ 1 - i ] );
                PCISigma[ i ] = r * sigma;
                i++;
            } while ( !(i == 1 + -1 + 2) );
        } catch( Exception e ) {
            JalraVik.Units.Math387.ERaise( "NormalFit : " + ( e.Message ) );
        }
    }

    public static void PoissonFit( JalraVik.TVec X , out double lambda ) {
        if ( X.Complex ) {
            JalraVik.Units.Math387.ERaise( "PoissonFit: X.Complex=True" );
        }
        // lambda is the sample mean.
        lambda = X.Mean();
    }

    public static void PoissonFit( JalraVik.TVec X , out double lambda , out double[] lambdaConfInt , [Optional, DefaultParameterValue(0.05)] double alpha ) {
        lambdaConfInt = new double[ 2 ];
        if ( X.Complex ) {
            JalraVik.Units.Math387.ERaise( "PoissonFit: X.Complex=True" );
        }
        double tmpLambda;
        int n;
        n = X.Length;
        PoissonFit( X , out lambda );
        try {
            // tmpLambda = n*lambda is the total count of the sample. Below 100, the bounds are
            // exact Poisson quantiles of that total divided by n; for example, n = 10 and lambda =
            // 3 give a total of 30. At 100 or more, a normal with mean and variance equal to the
            // total is used instead; for example, n = 50 and lambda = 3 give 150.
            tmpLambda = n * lambda;
            if ( tmpLambda < 100.0F ) {
                lambdaConfInt[ 0 ] = JalraVik.Units.Probabilities.PoissonCDFInv( 0.5 * alpha , tmpLambda ) / n;
                lambdaConfInt[ 1 ] = JalraVik.Units.Probabilities.PoissonCDFInv( 1 - 0.5 * alpha , tmpLambda ) / n;
            } else {
                lambdaConfInt[ 0 ] = JalraVik.Units.Probabilities.NormalCDFInv( 0.5 * alpha , tmpLambda , System.Math.Sqrt( tmpLambda ) ) / n;
                lambdaConfInt[ 1 ] = JalraVik.Units.Probabilities.NormalCDFInv( 1 - 0.5 * alpha , tmpLambda , System.Math.Sqrt( tmpLambda ) ) / n;
            }
        } catch( Exception e ) {
            JalraVik.Units.Math387.ERaise( "PoissonFit : " + ( e.Message ) );
        }
    }

    /// <summary>
    /// mu is the sample mean and lambda = n / Σ(1/x − 1/mu). For X = {1, 2}: mu = 1.5, the terms
    /// are 1 − 0.667 and 0.5 − 0.667, and they sum to 0.167, so lambda = 12.
    /// </summary>
    public static void InverseGaussianFit( JalraVik.TVec X , out double mu , out double lambda ) {
        if ( X.Complex ) {
            JalraVik.Units.Math387.ERaise( "InverseGaussianFit: X.Complex=True" );
        }
        mu = X.Mean();
        int n = X.Length;
        JalraVik.TVec tmpX;
        JalraVik.Units.MtxVec.CreateIt( out tmpX );
        try {
            tmpX.Inv( X );
            tmpX.Sub( 1.0 / mu );
            lambda = n / tmpX.Sum();
        } finally {
            JalraVik.Units.MtxVec.FreeIt( ref tmpX );
        }
    }

    public static void InverseGaussianFit( JalraVik.TVec X , out double mu , out double lambda , out double[] muConfInt , out double[] lambdaConfInt , [Optional, DefaultParameterValue(0.05)] double alpha ) {
        mu = 0;
        lambda = 0;
        muConfInt = new double[ 2 ];
        lambdaConfInt = new double[ 2 ];
        if ( X.Complex ) {
            JalraVik.Units.Math387.ERaise( "InverseGaussianFit: X.Complex=True" );
        }
        try {
            // The estimate comes from the point overload, and its exceptions are routed through
            // ERaise with the method name prefixed.
            InverseGaussianFit( X , out mu , out lambda );
        } catch( Exception e ) {
            JalraVik.Units.Math387.ERaise( "InverseGaussianFit : " + ( e.Message ) );
        }
    }

    public static void MaxwellFit( JalraVik.TVec X , out double a ) {
        if ( X.Complex ) {
            JalraVik.Units.Math387.ERaise( "MaxwellFit: X.Complex=True" );
        }
        JalraVik.TVec tmpX;
        JalraVik.Units.MtxVec.CreateIt( out tmpX );
        try {
            tmpX.Sqr( X );
            // A Maxwell with parameter a has E[x²] = 3a², so a = √(mean(x²)/3). Data all equal to
            // 3 give a mean square of 9 and a = √3 ≈ 1.73.
            a = System.Math.Sqrt( tmpX.Mean() / 3 );
        } finally {
            JalraVik.Units.MtxVec.FreeIt( ref tmpX );
        }
    }

    public static void RayleighFit( JalraVik.TVec X , out double b , out double[] PCIb , [Optional, DefaultParameterValue(0.05)] double Alpha ) {
        b = 0;
        PCIb = new double[ 2 ];
        if ( X.Complex ) {
            JalraVik.Units.Math387.ERaise( "RayleighFit: X.Complex=True" );
        }
        try {
            // Resolves to the two-argument overload below. b is then scaled by √(2n/χ²) with 2n
            // degrees of freedom. The upper χ² quantile gives the lower bound at index 0, and the
            // lower quantile gives the upper bound at index 1.
            RayleighFit( X , out b );
            int n = X.Length;
            PCIb[ 0 ] = b * System.Math.Sqrt( 2 * n / JalraVik.Units.Probabilities.ChiSquareCDFInv( 1 - Alpha * 0.5 , 2 * n ) );
            PCIb[ 1 ] = b * System.Math.Sqrt( 2 * n / JalraVik.Units.Probabilities.ChiSquareCDFInv( Alpha * 0.5 , 2 * n ) );
        } catch( Exception e ) {
            JalraVik.Units.Math387.ERaise( "RayleighFit : " + ( e.Message ) );
        }
    }

    public static void RayleighFit( JalraVik.TVec X , out double b ) {
        if ( X.Complex ) {
            JalraVik.Units.Math387.ERaise( "RayleighFit: X.Complex=True" );
        }
        JalraVik.TVec tmpX;
        JalraVik.Units.MtxVec.CreateIt( out tmpX );
        try {
            tmpX.Sqr( X );
            // A Rayleigh with scale b has E[x²] = 2b², so b = √(0.5·mean(x²)). For example, a mean
            // square of 8 gives b = 2.
            b = System.Math.Sqrt( 0.5 * tmpX.Mean() );
        } finally {
            JalraVik.Units.MtxVec.FreeIt( ref tmpX );
        }
    }

    /// <summary>
    /// Seeds Nu from the sample variance, then refines it with a one-parameter bounded Simplex over
    /// StudentLike.
    /// </summary>
    public static void StudentFit( JalraVik.TVec X , out int Nu , [Optional, DefaultParameterValue(500)] int MaxIter , [Optional, DefaultParameterValue(0.00000001)] double Tolerance ) {
        Nu = 0;
        if ( X.Complex ) {
            JalraVik.Units.Math387.ERaise( "StudentFit: X.Complex=True" );
        }
        try {
            double v;
            JalraVik.TVec tmpX;
            JalraVik.Units.MtxVec.CreateIt( out tmpX );
            try {
                double tmpStD;
                tmpStD = X.StdDev();
                v = tmpStD * tmpStD;
                // Inverts the Student variance ν/(ν−2). For example, a sample variance of 2 gives
                // 2*2/1 = 4. A variance below 1 gives a negative value, which the next line raises
                // to 2.
                Nu = (Int32) System.Math.Round( 2 * v / (v - 1) );
                Nu = JalraVik.Units.Math387.Max( Nu , 2 );
                double[] nu = new double[ 1 ];
                nu[ 0 ] = Nu;
                JalraVik.TRealFunction tmpF = new JalraVik.TRealFunction( StudentLike );
                double[] tmpArgF = new double[ 0 ];
                object[] tmpArgs = new object[ 2 ];
                tmpArgs[ 0 ] = X;
                tmpArgs[ 1 ] = tmpX;
                double tmpScale;
                JalraVik.TOptStopReason tmpStop;
                double[] tmpMin = new double[ 1 ];
                tmpMin[ 0 ] = 1;
                double[] tmpMax = new double[ 1 ];
                // The search runs from 1 to twice the clamped seed; for example, a seed of 4 gives
                // an upper bound of 8.
                tmpMax[ 0 ] = 2 * Nu;
                JalraVik.Units.Optimization.Simplex( tmpF , ref nu , tmpArgF , tmpArgs , tmpMin , tmpMax , out tmpScale , out tmpStop , MaxIter , Tolerance , null );
                // Just as in FFit, Nu is replaced by the truncated result on every stop reason except this one.
                if ( tmpStop != JalraVik.TOptStopReason.badArguments ) {
                    Nu = (Int32) System.Math.Truncate( nu[ 0 ] );
                }
            } finally {
                JalraVik.Units.MtxVec.FreeIt( ref tmpX );
            }
        } catch( Exception e ) {
            JalraVik.Units.Math387.ERaise( "StudentFit : " + ( e.Message ) );
        }
    }

    /// <summary>
    /// Seeds a and b with the sample min and max and c from the mean. It then searches all three
    /// with TriangularLike inside the observed range and copies the results back whatever the stop
    /// reason.
    /// </summary>
    public static void TriangularFit( JalraVik.TVec X , out double a , out double b , out double c , [Optional, DefaultParameterValue(500)] int MaxIter , [Optional, DefaultParameterValue(0.00000001)] double Tolerance ) {
        a = 0;
        b = 0;
        c = 0;
        if ( X.Complex ) {
            JalraVik.Units.Math387.ERaise( "TriangularFit: X.Complex=True" );
        }
        try {
            JalraVik.TVec tmpX;
            JalraVik.Units.MtxVec.CreateIt( out tmpX );
            try {
                a = X.Min();
                b = X.Max();
                // A triangular distribution's mean is (a + b + c)/3, so c = 3·mean − a − b. For
                // example, min 0, max 6 and mean 3 give c = 3.
                c = 3 * X.Mean() - a - b;
                double[] tmpFind2;
                tmpFind2 = new double[ 3 ];
                tmpFind2[ 0 ] = a;
                tmpFind2[ 1 ] = b;
                tmpFind2[ 2 ] = c;
                JalraVik.TRealFunction tmpF = new JalraVik.TRealFunction( TriangularLike );
                double[] tmpArgF = new double[ 0 ];
                object[] tmpArgs = new object[ 2 ];
                tmpArgs[ 0 ] = X;
                tmpArgs[ 1 ] = tmpX;
                double tmpScale;
                JalraVik.TOptStopReason tmpStop;
                double[] tmpMin = new double[ 3 ];
                // Every parameter, including c, is confined to [min, max] of the data. The c seed
                // can still fall outside that box: min 0, max 6 and mean 5 give a seed of 9, above
                // the bound of 6.
                tmpMin[ 0 ] = a;
                tmpMin[ 1 ] = a;
                tmpMin[ 2 ] = a;
                double[] tmpMax = new double[ 3 ];
                tmpMax[ 0 ] = b;
                tmpMax[ 1 ] = b;
                tmpMax[ 2 ] = b;
                JalraVik.Units.Optimization.Simplex( tmpF , ref tmpFind2 , tmpArgF , tmpArgs , tmpMin , tmpMax , out tmpScale , out tmpStop , MaxIter , Tolerance , null );
                a = tmpFind2[ 0 ];
                b = tmpFind2[ 1 ];
                c = tmpFind2[ 2 ];
            } finally {
                JalraVik.Units.MtxVec.FreeIt( ref tmpX );
            }
        } catch( Exception e ) {
            JalraVik.Units.Math387.ERaise( "TriangularFit : " + ( e.Message ) );
        }
    }

    public static void UniformDFit( JalraVik.TVec X , out int N ) {
        N = 0;
        if ( X.Complex ) {
            JalraVik.Units.Math387.ERaise( "UniformDFit: X.Complex=True" );
        }
        try {
            // N is the sample maximum rounded up and cast to int; for example, a maximum of 7.2
            // gives 8.
            N = (Int32) JalraVik.Units.Math387.Ceil( X.Max() );
        } catch( Exception e ) {
            JalraVik.Units.Math387.ERaise( "UniformDFit : " + ( e.Message ) );
        }
    }

    public static void UniformDFit( JalraVik.TVec X , out int N , out double[] NConfInt , [Optional, DefaultParameterValue(0.05)] double Alpha ) {
        NConfInt = new double[ 2 ];
        // There is no complex check in this overload; the point overload makes it.
        UniformDFit( X , out N );
        try {
            double tmpX;
            // The bounds are N·Alpha and N − N·Alpha. For example, N = 20 with Alpha 0.05 gives 1
            // at index 0 and 19 at index 1.
            tmpX = N * Alpha;
            NConfInt[ 1 ] = N - tmpX;
            NConfInt[ 0 ] = tmpX;
        } catch( Exception e ) {
            JalraVik.Units.Math387.ERaise( "UniformDFit : " + ( e.Message ) );
        }
    }

    public static void UniformFit( JalraVik.TVec X , out double low , out double high ) {
        if ( X.Complex ) {
            JalraVik.Units.Math387.ERaise( "UniformFit: X.Complex=True" );
        }
        // low and high are the sample minimum and maximum, with no catch.
        low = X.Min();
        high = X.Max();
    }

    public static void UniformFit( JalraVik.TVec X , out double low , out double high , out double[] PCILow , out double[] PCIHigh , [Optional, DefaultParameterValue(0.05)] double alpha ) {
        PCILow = new double[ 2 ];
        PCIHigh = new double[ 2 ];
        UniformFit( X , out low , out high );
        try {
            double tmp;
            // tmp is the fraction alpha of the range. For example, low 0, high 10 and alpha 0.05
            // give tmp = 0.5, PCILow = [0, 9.5] and PCIHigh = [0.5, 10].
            tmp = ( high - low ) * alpha;
            PCILow[ 1 ] = high - tmp;
            PCILow[ 0 ] = low;
            PCIHigh[ 1 ] = high;
            PCIHigh[ 0 ] = low + tmp;
        } catch( Exception e ) {
            JalraVik.Units.Math387.ERaise( "UniformFit : " + ( e.Message ) );
        }
    }

    /// <summary>
    /// Fits scale A and shape B. A straight-line fit of transformed ramp values against sorted ln X
    /// gives the starting values, then an unbounded Simplex over WeibullLike refines them. Unlike
    /// the other fits, this method makes no complex check.
    /// </summary>
    public static void WeibullFit( JalraVik.TVec X , out double A , out double B , [Optional, DefaultParameterValue(500)] int MaxIter , [Optional, DefaultParameterValue(0.00000001)] double Tolerance ) {
        int n;
        A = 0;
        B = 0;
        try {
            n = X.Length;
            JalraVik.TVec ii , jj;
            JalraVik.Units.MtxVec.CreateIt( out ii , out jj );
            try {
                ii.Size( n );
                // The ramp arguments are 0.5/n and 1/n, which for n = 4 are 0.125 and 0.25. The
                // in-place Sign, Add(1), Inv, Ln and Ln steps that follow turn the ramp into the
                // y-data of the line fit. An empty X makes both arguments infinite.
                ii.Ramp( 0.5 / n , 1.0 / n );
                ii.Sign();
                ii.Add( 1 );
                ii.Inv();
                ii.Ln();
                ii.Ln();
                // jj holds ln X sorted ascending and is the x-data of the line fit. It is also
                // passed to WeibullLike, so it must stay alive until Simplex returns.
                jj.Ln( X );
                jj.SortAscend();
                double[] B1;
                double[] r;
                B1 = new double[ 2 ];
                r = new double[ 2 ];
                // Only the first two coefficients returned by FitLine are copied.
                Array.Copy( FitLine( jj , ii ) , B1 , 2 );
                // The first coefficient is the line's slope and becomes the starting shape B. The
                // scale start is exp(-B1[1] / B1[0]), so a zero slope makes this start infinite or
                // undefined.
                r[ 0 ] = System.Math.Exp( -B1[ 1 ] / B1[ 0 ] );
                r[ 1 ] = B1[ 0 ];
                JalraVik.TRealFunction tmpF = new JalraVik.TRealFunction( WeibullLike );
                double tmpScale;
                JalraVik.TOptStopReason tmpStop;
                double[] tmpArgF = new double[ 0 ];
                object[] tmpArgs = new object[ 2 ];
                tmpArgs[ 0 ] = X;
                tmpArgs[ 1 ] = jj;
                // As in GammaFit, A and B take the search result whatever the stop reason.
                JalraVik.Units.Optimization.Simplex( tmpF , ref r , tmpArgF , tmpArgs , out tmpScale , out tmpStop , MaxIter , Tolerance , null );
                A = r[ 0 ];
                B = r[ 1 ];
            } finally {
                JalraVik.Units.MtxVec.FreeIt( ref ii , ref jj );
            }
        } catch( Exception e ) {
            JalraVik.Units.Math387.ERaise( "WeibullFit : " + ( e.Message ) );
        }
    }
	}
}
