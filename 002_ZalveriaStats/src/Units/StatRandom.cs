/*
 * Fills an already sized real vector with random samples from many probability distributions. Each
 * public method checks its parameters, rejects complex Results, and replaces a Seed of -1 with one
 * drawn from the global Random(). It then creates its own TRandomGenerator with one MRG32k3a
 * stream, fills Results at its current length and frees the generator in a finally block.
 * Distributions the generator lacks are built from the others here: chi-square and Erlang call
 * RandomGamma, F calls RandomChiSquare twice, Student may call RandomBeta, and logistic, Maxwell
 * and triangular reshape RandomUniform output. Integer draws go through a temporary TVecInt, and
 * since every call reseeds, equal seeds reproduce equal samples.
 */
using System;
using System.Drawing;

using Borland.Delphi;
using Borland.Delphi.Units;

using Zalveria;
using JalraVik;
using JalraVik.Units;

namespace Zalveria.Stats.Units {
	// Statistical random number generator
	public sealed class StatRandom {
	
		/// <summary>
		/// Fills every element of Results with a Beta(A, B) draw; the sample count is
		/// Results.Length, so the caller must size Results first.
		/// </summary>
		public static void RandomBeta (double A, double B, TDenseMtxVec Results, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Seed) {
			if ((A <= 0) || (B <= 0)) 
				Math387.ERaise( "RandomBeta: (A<=0) or (B<=)" );
			if (Results.Complex) 
				Math387.ERaise( "RandomBeta: Results.Complex=true" );
			try
			{ 
				// Seed -1 is the "no seed" value: Random() in [0, 1) scaled by 4294967295 and
				// rounded gives a fresh seed per call, while any other Seed makes the draw
				// repeatable.
				if (Seed==-1)
					Seed = MtxVecUtils.aRound((Borland.Delphi.Units.System.Random() * 4.294967295e+09));
				TRandomGenerator RandomGenerator = new TRandomGenerator();
				try
				{ 
					RandomGenerator.StreamCount = 1;
					// A new generator is seeded on every call, so calling twice with the same
					// explicit Seed returns identical vectors rather than continuing one sequence.
					RandomGenerator.Init( TBasicRandomGenerator.brgMRG32k3a, Seed);
					RandomGenerator[0].RandomBeta( Results, A, B, 0, 1);
				}
				finally
				{ 
					// Freed in finally so the generator is released even when the draw throws.
					RandomGenerator.Free();
				}
			}
			catch(Exception E)
			{ 
				// Errors raised inside the try are reported again with the method name in front,
				// so a nested call gives a chained message.
				Math387.ERaise( "RandomBeta : "+E.Message);
			}
		}

		/// <summary>
		/// Binomial counts out of AN trials with success probability P; P of exactly 0 or 1 passes
		/// the range check.
		/// </summary>
		public static void RandomBinom (int AN, double P, TDenseMtxVec Results, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Seed) {
			TVecInt IntResult;
			if ((P < 0) || (P > 1)) 
				Math387.ERaise( "RandomBinom: (p < 0) or ( p > 1)" );
			if (Results.Complex) 
				Math387.ERaise( "RandomBinom: Results.Complex=true" );
			try
			{ 
				if (Seed==-1)
					Seed = MtxVecUtils.aRound((Borland.Delphi.Units.System.Random() * 4.294967295e+09));
				TRandomGenerator RandomGenerator = new TRandomGenerator();
				IntResult = new TVecInt();
				try
				{ 
				
					// The generator writes integers, so a 32-bit integer vector of the same length
					// as Results receives the counts.
					IntResult.Size( Results.Length, TIntPrecision.ip32);
					RandomGenerator.StreamCount = 1;
					RandomGenerator.Init( TBasicRandomGenerator.brgMRG32k3a, Seed);
					RandomGenerator[0].RandomBinomial( IntResult, AN, P);
					// Copy converts the integer counts into the real elements of Results.
					Results.Copy(  IntResult);
				}
				finally
				{ 
					RandomGenerator.Free();
					IntResult.Destroy();
				}
			}
			catch(Exception E1)
			{ 
				Math387.ERaise( "RandomBinom : "+E1.Message);
			}
		}

		/// <summary>
		/// m and b are passed unchecked to the generator's Cauchy routine.
		/// </summary>
		public static void RandomCauchy (double m, double b, TDenseMtxVec Results, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Seed) {
			if (Results.Complex) 
				Math387.ERaise( "RandomCauchy: Results.Complex=true" );
			try
			{ 
				if (Seed==-1)
					Seed = MtxVecUtils.aRound((Borland.Delphi.Units.System.Random() * 4.294967295e+09));
				TRandomGenerator RandomGenerator = new TRandomGenerator();
				try
				{ 
					RandomGenerator.StreamCount = 1;
					RandomGenerator.Init( TBasicRandomGenerator.brgMRG32k3a, Seed);
					RandomGenerator[0].RandomCauchy( Results, m, b);
				}
				finally
				{ 
					RandomGenerator.Free();
				}
			}
			catch(Exception E2)
			{ 
				Math387.ERaise( "RandomCauchy : "+E2.Message);
			}
		}

		public static void RandomChiSquare (int ANu, TDenseMtxVec Results, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Seed) {
			if (Results.Complex) 
				Math387.ERaise( "RandomChiSquare : Results.Complex=true" );
			try
			{ 
			
				Results.SetZero();
				// Chi-square with ANu degrees of freedom is Gamma with shape ANu/2 and scale 2;
				// e.g. ANu = 5 gives shape 2.5. ANu is not checked here, so ANu <= 0 makes the
				// shape <= 0 and RandomGamma's own check raises, wrapped with this method's
				// prefix.
				RandomGamma( 0.5 * ANu, 2.0, Results, Seed);
			}
			catch(Exception E3)
			{ 
				Math387.ERaise( "RandomChiSquare : "+E3.Message);
			}
		}

		public static void RandomErlang (int k, double lambda, TDenseMtxVec Results, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Seed) {
			if (k <= 0 || lambda <= 0) 
				Math387.ERaise( "RandomErlang : (k<=0) or (lambda<=0)" );
			if (Results.Complex) 
				Math387.ERaise( "RandomErlang : Results.Complex=true" );
			if (Seed==-1)
				Seed = MtxVecUtils.aRound((Borland.Delphi.Units.System.Random() * 4.294967295e+09));
			try
			{ 
				// Erlang(k, lambda) is Gamma with integer shape k and scale 1/lambda; e.g. k = 3,
				// lambda = 2 gives Gamma(3, 0.5) with mean 3 * 0.5 = 1.5.
				RandomGamma( k, 1/lambda, Results, Seed);
			}
			catch(Exception E4)
			{ 
				Math387.ERaise( "RandomErlang : "+E4.Message);
			}
		}

		public static void RandomExponent (double mu, TDenseMtxVec Results, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Seed) {
			if (mu <= 0) 
				Math387.ERaise( "RandomExponent: mu <= 0!" );
			if (Results.Complex) 
				Math387.ERaise( "RandomExponent : Results.Complex=true" );
			if (Seed==-1)
				Seed = MtxVecUtils.aRound((Borland.Delphi.Units.System.Random() * 4.294967295e+09));
			try
			{ 
				TRandomGenerator RandomGenerator = new TRandomGenerator();
				try
				{ 
					RandomGenerator.StreamCount = 1;
					RandomGenerator.Init( TBasicRandomGenerator.brgMRG32k3a, Seed);
					// Zero goes in the displacement slot and mu is passed as the generator's last
					// parameter.
					RandomGenerator[0].RandomExponential( Results, 0, mu);
				}
				finally
				{ 
					RandomGenerator.Free();
				}
			}
			catch(Exception E5)
			{ 
				Math387.ERaise( "RandomExponent : "+E5.Message);
			}
		}

		/// <summary>
		/// Builds F(ANu1, ANu2) as (Chi1/ANu1) / (Chi2/ANu2) from two chi-square vectors of
		/// Results' length.
		/// </summary>
		public static void RandomF (int ANu1, int ANu2, TDenseMtxVec Results, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Seed) {
			if (ANu1 <= 0 || ANu2 <= 0) 
				Math387.ERaise( "RandomF:(ANu1<=0) or (ANu2<=0)" );
			if (Results.Complex) 
				Math387.ERaise( "RandomF : Results.Complex=true" );
			try
			{ 
				TVec Chi1;
				TVec Chi2;
				MtxVec.CreateIt( out Chi1, out Chi2);
				try
				{ 
					// Both helpers take Results' size so the element-wise divide below lines up
					// one to one.
					Chi1.Size( Results);
					Chi2.Size( Results);
					// When a seed is given, Chi2 uses the next seed value so that Chi1 and Chi2
					// come from different uniform streams.
					RandomChiSquare( ANu1, Chi1, Seed);
					Chi1.Mul( 1.0 / ANu1);
					// With Seed 7, Chi1 is drawn from seed 7 and Chi2 from seed 8; with Seed -1
					// each RandomGamma picks its own seed.
					RandomChiSquare( ANu2, Chi2, (Seed == -1) ? Seed : Seed + 1);
					Chi2.Mul( 1.0 / ANu2);
					// Writes Chi1[i] / Chi2[i] into Results[i] for every element.
					Results.Divide( Chi1, Chi2);
				}
				finally
				{ 
					MtxVec.FreeIt( ref Chi1, ref Chi2);
				}
			}
			catch(Exception E6)
			{ 
				Math387.ERaise( "RandomF : "+E6.Message);
			}
		}
	
		public static void RandomGamma (double A, double B, TDenseMtxVec Results, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Seed) {
			if ((A <= 0) || (B <= 0)) 
				Math387.ERaise( "RandomGamma: A<=0 or B<=0 " );
			if (Results.Complex) 
				Math387.ERaise( "RandomGamma : Results.Complex=true" );
			try
			{ 
				if (Seed == -1)
					Seed = MtxVecUtils.aRound((Borland.Delphi.Units.System.Random() * 4.294967295e+09));
				TRandomGenerator RandomGenerator = new TRandomGenerator();
				try
				{ 
					RandomGenerator.StreamCount = 1;
					RandomGenerator.Init( TBasicRandomGenerator.brgMRG32k3a, Seed);
					// A is passed as the shape, 0 as the displacement and B as the scale, which is
					// why chi-square passes 2.0 here.
					RandomGenerator[0].RandomGamma( Results, A, 0, B);
				}
				finally
				{ 
					RandomGenerator.Free();
				}
			}
			catch(Exception E7)
			{ 
				Math387.ERaise( "RandomGamma : "+E7.Message);
			}
		}

		/// <summary>
		/// Generalized Pareto with shape k, location mu and scale sigma, built by transforming
		/// uniform draws in place in Results.
		/// </summary>
		public static void RandomGenPareto (double k, double mu, double sigma, TDenseMtxVec Results, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Seed) {
			if (sigma <= 0) 
				Math387.ERaise( "RandomGenPareto: sigma <= 0" );
			if (Seed == -1)
				Seed = MtxVecUtils.aRound((Borland.Delphi.Units.System.Random() * 4.294967295e+09));
			try
			{ 
				TRandomGenerator RandomGenerator = new TRandomGenerator();
				try
				{ 
					RandomGenerator.StreamCount = 1;
					RandomGenerator.Init( TBasicRandomGenerator.brgMRG32k3a, Seed);
					// The lower bound is machine epsilon so U is never zero and U^(-k) stays
					// finite; the next steps give mu + sigma/k*(U^(-k) - 1), the inverse CDF of
					// the generalized Pareto. k = 0 uses the limit mu - sigma*ln(U).
					RandomGenerator[0].RandomUniform( Results, 2.220446049250313e-16, 1.0);
					// k = 0 needs its own branch because the general formula divides by k.
					if (k == 0)
					{ 
						Results.Ln();
						Results.Mul( -sigma);
					}
					else
					{ 
						// Example with k = 0.5, mu = 0, sigma = 1 and U = 0.25: 0.25^-0.5 = 2,
						// minus 1 gives 1, times sigma/k = 2 gives 2, plus mu gives 2.
						Results.Power( -k);
						Results.Sub( 1.0);
						Results.Mul( sigma/k);
					}
					Results.Add( mu);
				}
				finally
				{ 
					RandomGenerator.Free();
				}
			}
			catch(Exception E8)
			{ 
				Math387.ERaise( "RandomGenPareto : "+E8.Message);
			}
		}

		public static void RandomGeometric (double P, TDenseMtxVec Results, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Seed) {
			if (P < 0 || P >= 1) 
				Math387.ERaise( "RandomGeometric: (p < 0 ) or (p >= 1)" );
			if (Results.Complex) 
				Math387.ERaise( "RandomGeometric : Results.Complex=true" );
			if (Seed==-1)
				Seed = MtxVecUtils.aRound((Borland.Delphi.Units.System.Random() * 4.294967295e+09));
			try
			{ 
				TRandomGenerator RandomGenerator = new TRandomGenerator();
				try
				{ 
					RandomGenerator.StreamCount = 1;
					RandomGenerator.Init( TBasicRandomGenerator.brgMRG32k3a, Seed);
					// Uniform draws stay strictly inside (0, 1), so ln(U) is finite and negative;
					// dividing by ln(1 - P), also negative, gives a positive value whose integer
					// part is the sample.
					RandomGenerator[0].RandomUniform( Results, 2.220446049250313e-16, 0.9999999999999998);
					Results.Ln();
					Results.Mul( 1.0 / Borland.Delphi.Units.System.Ln( 1 - P));
					// Example with P = 0.5 and U = 0.3: ln 0.3 = -1.204, ln 0.5 = -0.693, ratio
					// 1.737, truncated to 1.
					Results.Trunc(); 
				}
				finally
				{ 
					RandomGenerator.Free();
				}
			}
			catch(Exception E9)
			{ 
				Math387.ERaise( "RandomGeometric : "+E9.Message);
			}
		}

		public static void RandomGumbel (double mu, double beta, TDenseMtxVec Results, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Seed) {
			if (beta <= 0) 
				Math387.ERaise( "RandomGumbel: beta<=0" );
			if (Results.Complex) 
				Math387.ERaise( "RandomGumbel : Results.Complex=true" );
			try
			{ 
				if (Seed==-1)
					Seed = MtxVecUtils.aRound((Borland.Delphi.Units.System.Random() * 4.294967295e+09));
				TRandomGenerator RandomGenerator = new TRandomGenerator();
				try
				{ 
					RandomGenerator.StreamCount = 1;
					RandomGenerator.Init( TBasicRandomGenerator.brgMRG32k3a, Seed);
					// mu and beta go straight to the generator; only beta is range-checked above.
					RandomGenerator[0].RandomGumbel( Results, mu, beta);
				}
				finally
				{ 
					RandomGenerator.Free();
				}
			}
			catch(Exception E10)
			{ 
				Math387.ERaise( "RandomGumbel : "+E10.Message);
			}
		}

		/// <summary>
		/// Hypergeometric draws use the same integer-vector path as RandomBinom; the only parameter
		/// check is N &gt; M + K.
		/// </summary>
		public static void RandomHypGeometric (int M, int K, int N, TDenseMtxVec Results, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Seed) {
			TVecInt IntResult;
			if (N > M + K) 
				Math387.ERaise( "RandomHypGeometric: N > M + K");
			if (Results.Complex) 
				Math387.ERaise( "RandomHypGeometric : Results.Complex=true" );
			try
			{ 
				if (Seed==-1)
					Seed = MtxVecUtils.aRound((Borland.Delphi.Units.System.Random() * 4.294967295e+09));
				TRandomGenerator RandomGenerator = new TRandomGenerator();
				IntResult = new TVecInt();
				try
				{ 
					RandomGenerator.StreamCount = 1;
					IntResult.Size( Results.Length, TIntPrecision.ip32);
					RandomGenerator.Init( TBasicRandomGenerator.brgMRG32k3a, Seed);
					// Draws into the 32-bit integer buffer, which must have been sized before this
					// call.
					RandomGenerator[0].RandomHypergeometric( IntResult, M, K, N);
					Results.Copy( IntResult);
				}
				finally
				{ 
					IntResult.Destroy();
					RandomGenerator.Free();
				}
			}
			catch(Exception E11)
			{ 
				Math387.ERaise( "RandomHypGeometric : "+E11.Message);
			}
		}

		/// <summary>
		/// b = 0 passes the check; only negative b is rejected.
		/// </summary>
		public static void RandomLaplace (double m, double b, TDenseMtxVec Results, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Seed) {
			if (b < 0) 
				Math387.ERaise( "RandomLaplace: b < 0" );
			if (Results.Complex) 
				Math387.ERaise( "RandomLaplace : Results.Complex=true" );
			try
			{ 
			
				if (Seed==-1)
					Seed = MtxVecUtils.aRound((Borland.Delphi.Units.System.Random() * 4.294967295e+09));
				TRandomGenerator RandomGenerator = new TRandomGenerator();
				try
				{ 
					RandomGenerator.StreamCount = 1;
					RandomGenerator.Init( TBasicRandomGenerator.brgMRG32k3a, Seed);
					RandomGenerator[0].RandomLaplace( Results, m, b);
				}
				finally
				{ 
					RandomGenerator.Free();
				}
			}
			catch(Exception E12)
			{ 
				Math387.ERaise( "RandomLaplace : "+E12.Message);
			}
		}

		/// <summary>
		/// Logistic samples come from inverse-CDF sampling: uniform values are mapped through
		/// LogisticCDFInv into Results.
		/// </summary>
		public static void RandomLogistic (double m, double b, TDenseMtxVec Results, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Seed) {
			TVec RndResults;
			if (b <= 0) 
				Math387.ERaise( "RandomLogistic: b<=0" );
			if (Results.Complex) 
				Math387.ERaise( "RandomLogistic : Results.Complex=true" );
			if (Seed == -1)
				Seed = MtxVecUtils.aRound((Borland.Delphi.Units.System.Random() * 4.294967295e+09));
			try
			{ 
				RndResults = new TVec();
				try
				{ 
					RndResults.Size( Results);
					// The bounds keep U away from 0 and 1, where the inverse CDF would go to minus
					// or plus infinity.
					RandomUniform( 2.220446049250313e-16, 0.9999999999999998, RndResults, Seed);
					Probabilities.LogisticCDFInv( RndResults, m, b, Results);
				}
				finally
				{ 
					RndResults.Destroy();
				}
			}
			catch(Exception E13)
			{ 
				Math387.ERaise( "RandomLogistic : "+E13.Message);
			}
		}
	
		/// <summary>
		/// Log-normal as exp(mu + sigma * Z) with Z standard normal; e.g. mu = 0, sigma = 1, Z =
		/// 0.5 gives e^0.5 = 1.6487.
		/// </summary>
		public static void RandomLogNormal (double mu, double sigma, TDenseMtxVec Results, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Seed) {
			if (sigma <= 0) Math387.ERaise( "RandomLogNormal: sigma < 0" );
			if (Results.Complex) 
				Math387.ERaise( "RandomLogNormal : Results.Complex=true" );
			if (Seed == -1)
				Seed = MtxVecUtils.aRound((Borland.Delphi.Units.System.Random() * 4.294967295e+09));
			try
			{ 
				TRandomGenerator RandomGenerator = new TRandomGenerator();
				try
				{ 
					RandomGenerator.StreamCount = 1;
					RandomGenerator.Init( TBasicRandomGenerator.brgMRG32k3a, Seed);
					// A standard normal is drawn first and then shifted, scaled and exponentiated
					// in place, so Results also serves as the working buffer.
					RandomGenerator[0].RandomGaussian( Results, 0, 1, TGaussRandMethod.brgmICDF);
					Results.Mul( sigma);
					Results.Add( mu);
					Results.Exp();
				}
				finally
				{ 
					RandomGenerator.Free();
				}
			}
			catch(Exception E14)
			{ 
				Math387.ERaise( "RandomLogNormal : "+E14.Message);
			}
		}
	
		/// <summary>
		/// Maxwell samples come from inverse-CDF sampling in the same way as RandomLogistic, using
		/// MaxwellCDFInv with parameter a.
		/// </summary>
		public static void RandomMaxwell (double a, TDenseMtxVec Results, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Seed) {
			TVec RndResults;
			if (a < 0) 
				Math387.ERaise( "RandomMaxwell: (a < 0 )" );
			if (Results.Complex) 
				Math387.ERaise( "RandomMaxwell : Results.Complex=true" );
			if (Seed == -1)
				Seed = MtxVecUtils.aRound((Borland.Delphi.Units.System.Random() * 4.294967295e+09));
			try
			{ 
				RndResults = new TVec();
				try
				{ 
					RndResults.Size( Results);
					RandomUniform( 2.220446049250313e-16, 0.9999999999999998, RndResults, Seed);
					// RndResults holds uniforms in (0, 1) and Results receives the mapped values,
					// so the two must have equal size.
					Probabilities.MaxwellCDFInv( RndResults, a, Results);
				}
				finally
				{ 
					RndResults.Destroy();
				}
			}
			catch(Exception E15)
			{ 
				Math387.ERaise( "RandomMaxwell : "+E15.Message);
			}
		}	

		/// <summary>
		/// Negative binomial with R successes and success probability p; R below 1 is rejected by
		/// the same check as p.
		/// </summary>
		public static void RandomNegBinom (double R, double p, TDenseMtxVec Results, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Seed) {
			TVecInt IntResults;
			if ((p < 0) || (p >= 1) || (R < 1)) 
				Math387.ERaise( "RandomNegBinom: (p < 0 ) or (p >= 1)" );
			if (Results.Complex) 
				Math387.ERaise( "RandomNegBinom : Results.Complex=true" );
			try
			{ 
				if (Seed == -1)
					Seed = MtxVecUtils.aRound((Borland.Delphi.Units.System.Random() * 4.294967295e+09));
				TRandomGenerator RandomGenerator = new TRandomGenerator();
				IntResults = new TVecInt();
				try
				{ 
					RandomGenerator.StreamCount = 1;
					IntResults.Size( Results.Length, TIntPrecision.ip32);
					RandomGenerator.Init( TBasicRandomGenerator.brgMRG32k3a, Seed);
					// Integer counts land in IntResults and are copied into the real vector
					// afterwards.
					RandomGenerator[0].RandomNegbinomial( IntResults, R, p);
					Results.Copy( IntResults);
				}
				finally
				{ 
					IntResults.Destroy();
					RandomGenerator.Free();
				}
			}
			catch(Exception E16)
			{ 
				Math387.ERaise( "RandomNegBinom : "+E16.Message);
			}
		}	
	
		/// <summary>
		/// Normal samples with mean mu and standard deviation sigma; sigma = 0 passes the check.
		/// </summary>
		public static void RandomNormal (double mu, double sigma, TDenseMtxVec Results, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Seed) {
			if (sigma < 0) 
				Math387.ERaise( "RandomNormal: sigma < 0" );
			if (Results.Complex) 
				Math387.ERaise( "RandomNormal : Results.Complex=true" );
			if (Seed == -1)
				Seed = MtxVecUtils.aRound((Borland.Delphi.Units.System.Random() * 4.294967295e+09));
			try
			{ 
				TRandomGenerator RandomGenerator = new TRandomGenerator();
				try
				{ 
					RandomGenerator.StreamCount = 1;
					RandomGenerator.Init( TBasicRandomGenerator.brgMRG32k3a, Seed);
					// Gaussian draws use the inverse-CDF method, matching RandomLogNormal.
					RandomGenerator[0].RandomGaussian( Results, mu, sigma, TGaussRandMethod.brgmICDF);
				}
				finally
				{ 
					RandomGenerator.Free();
				}
			}
			catch(Exception E17)
			{ 
				Math387.ERaise( "RandomNormal : "+E17.Message);
			}
		}	
	
		/// <summary>
		/// Poisson counts with mean lambda, drawn into a 32-bit integer buffer and copied into
		/// Results.
		/// </summary>
		public static void RandomPoisson (double lambda, TDenseMtxVec Results, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Seed) {
			TVecInt IntResults;
			if (lambda <= 0) 
				Math387.ERaise( "RandomPoisson: lambda <= 0" );
			if (Results.Complex) 
				Math387.ERaise( "RandomPoisson : Results.Complex=true" );
			try
			{ 
				if (Seed==-1)
					Seed = MtxVecUtils.aRound((Borland.Delphi.Units.System.Random() * 4.294967295e+09));
				TRandomGenerator RandomGenerator = new TRandomGenerator();
				IntResults = new TVecInt();
				try
				{ 
					RandomGenerator.StreamCount = 1;
					IntResults.Size( Results.Length, TIntPrecision.ip32);
					RandomGenerator.Init( TBasicRandomGenerator.brgMRG32k3a, Seed);
					RandomGenerator[0].RandomPoisson( IntResults, lambda, TPoissonRandMethod.brgmSmall);
					Results.Copy( IntResults);
				}
				finally
				{ 
					IntResults.Destroy();
					RandomGenerator.Free();
				}
			}
			catch(Exception E18)
			{ 
				Math387.ERaise( "RandomPoisson : "+E18.Message);
			}
		}
	
		public static void RandomRayleigh (double B, TDenseMtxVec Results, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Seed) {
			if (Results.Complex) 
				Math387.ERaise( "RandomRayleigh : Results.Complex=true" );
			if (Seed==-1)
				Seed = MtxVecUtils.aRound((Borland.Delphi.Units.System.Random() * 4.294967295e+09));
			try
			{ 
				TRandomGenerator RandomGenerator = new TRandomGenerator();
				try
				{ 
					RandomGenerator.StreamCount = 1;
					RandomGenerator.Init( TBasicRandomGenerator.brgMRG32k3a, Seed);
					// The generator receives sqrt(2) * B as its scale with displacement 0; e.g. B
					// = 1 passes about 1.4142.
					RandomGenerator[0].RandomRayleigh( Results, 0, Math387.SQRT2 * B);
				}
				finally
				{ 
					RandomGenerator.Free();
				}
			}
			catch(Exception E19)
			{ 
				Math387.ERaise( "RandomRayleigh : "+E19.Message);
			}
		}
	
		/// <summary>
		/// Student's t with V degrees of freedom; V = 1 and V = 2 use their own constructions,
		/// larger V goes through a Beta draw.
		/// </summary>
		public static void RandomStudent (int V, TDenseMtxVec Results, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Seed) {
			if (V <= 0) 
				Math387.ERaise( "RandomStudent: v <= 0" );
			if (Results.Complex) 
				Math387.ERaise( "RandomStudent : Results.Complex=true" );
			if (Seed==-1)
				Seed = MtxVecUtils.aRound((Borland.Delphi.Units.System.Random() * 4.294967295e+09));
			try
			{ 
				TVec RndBeta, RndSqr;
				// RndBeta and RndSqr are work vectors sized like Results so the element-wise steps
				// below line up.
				MtxVec.CreateIt( out RndBeta, out RndSqr);
				RndBeta.Size( Results);
				RndSqr.Size( Results);
				Results.SetZero();
				TRandomGenerator RandomGenerator = new TRandomGenerator();
				try
				{ 
					if (V == 1)
					{ 
						// V = 1 is the ratio of two independent standard normals, so two streams
						// with the MLFG6331_64 independence setting keep numerator and denominator
						// from sharing draws.
						RandomGenerator.StreamCount = 2;
						RandomGenerator.StreamIndependence = TRngStreamIndependence.brgiMLFG6331_64;
						RandomGenerator.Init( TBasicRandomGenerator.brgMRG32k3a, Seed);
						RandomGenerator[0].RandomGaussian( Results, 0, 1, TGaussRandMethod.brgmICDF);
						RandomGenerator[1].RandomGaussian( RndBeta, 0, 1, TGaussRandMethod.brgmICDF);
	
						Results.Divide( RndBeta);
					}
					else
						if (V == 2)
					{ 
						// Efficient computation of Student's distribution with 2 degrees of freedom
						RandomGenerator.StreamCount = 1;
						RandomGenerator.Init( TBasicRandomGenerator.brgMRG32k3a, Seed);
						// For V = 2 the Beta(V/2, V/2) used below is Beta(1, 1), which is uniform
						// on [0, 1], so a plain uniform draw replaces the Beta call.
						RandomGenerator[0].RandomUniform( RndBeta, 0.0, 1);
						Results.Normalize( RndBeta, 0.5, 1/Borland.Delphi.Units.System.Sqrt(2));
						Results.Normalize( RndBeta, 0.5, 1/Borland.Delphi.Units.System.Sqrt(2));
						// RndBeta becomes X - X^2 = X(1 - X) and then its square root, the
						// denominator of the t formula.
						RndSqr.Sqr( RndBeta);
						RndBeta.Sub( RndSqr);
						RndBeta.Sqrt();
						Results.Divide( RndBeta);
					}
					else
					{ 
						// General case: X ~ Beta(V/2, V/2) is centred at 0.5 and scaled with
						// 1/sqrt(V), then divided by sqrt(X(1 - X)). This branch draws through
						// RandomBeta, so RandomGenerator is created and freed without being
						// initialised here.
						RandomBeta( V/2.0, V/2.0, RndBeta, Seed);
						Results.Normalize( RndBeta, 0.5, 1/Borland.Delphi.Units.System.Sqrt( V));
						RndSqr.Mul( RndBeta, RndBeta);
						RndBeta.Sub( RndSqr);
						RndBeta.Sqrt();
						Results.Divide( RndBeta);
					}
				}
				finally
				{ 
					RandomGenerator.Free();
					MtxVec.FreeIt( ref RndBeta, ref RndSqr);
				}
			}
			catch(Exception E20)
			{ 
				Math387.ERaise( "RandomStudent : "+E20.Message);
			}
		}
	
		// Computes the triangular distribution
		public static void RandomTriangular (double a, double b, double c, TDenseMtxVec Results, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Seed) {
			int i;
			double Threshold;
			TVec TmpUniformValues;
			if (a > b) 
				Math387.ERaise( "RandomTriangular: a > b" );
			if ((c > b) || (c < a)) 
				Math387.ERaise( "RandomTriangular: (c>b) or (c<a)" );
			if (Results.Complex) 
				Math387.ERaise( "RandomTriangular : Results.Complex=true" );
			if (Seed==-1)
				Seed = MtxVecUtils.aRound((Borland.Delphi.Units.System.Random() * 4.294967295e+09));
			try
			{ 
				MtxVec.CreateIt( out TmpUniformValues);
				try
				{ 
					TmpUniformValues.Size( Results);
					RandomUniform( 0, 1, TmpUniformValues, Seed);
					// Threshold is the CDF value at the mode c; uniforms at or below it map onto
					// the rising side, and larger ones map onto the falling side.
					Threshold = (c-a)/(b-a);
			
					for(i = 0; i <= Results.Length - 1; i ++)
					{ 
						// Example with a = 0, b = 4, c = 1 (Threshold 0.25): U = 0.16 gives
						// sqrt(0.16 * 4 * 1) = 0.8; U = 0.64 gives 4 - sqrt(0.36 * 4 * 3) = 4 -
						// 2.078 = 1.922.
						if (TmpUniformValues.Values[i] <= Threshold)
							Results.Values[i] = a + Borland.Delphi.Units.System.Sqrt(TmpUniformValues.Values[i]*(b-a)*(c-a));
						else 
							Results.Values[i] = b - Borland.Delphi.Units.System.Sqrt((1-TmpUniformValues.Values[i])*(b-a)*(b-c));
					}
				}
				finally
				{ 
					MtxVec.FreeIt( ref TmpUniformValues);
				}
			}
			catch(Exception E21)
			{ 
				Math387.ERaise( "RandomTriangular : "+E21.Message);
			}
		}
	
		// Computes the uniform distribution
		public static void RandomUniform (double a, double b, TDenseMtxVec Results, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Seed) {
			if (a > b) 
				Math387.ERaise( "RandomUniform: a > b" );
			if (Results.Complex) 
				Math387.ERaise( "RandomUniform : Results.Complex=true" );
			if (Seed==-1)
				Seed = MtxVecUtils.aRound((Borland.Delphi.Units.System.Random() * 4.294967295e+09));
			try
			{ 
				TRandomGenerator RandomGenerator = new TRandomGenerator();
				try
				{ 
					RandomGenerator.StreamCount = 1;
					RandomGenerator.Init( TBasicRandomGenerator.brgMRG32k3a, Seed);
					RandomGenerator[0].RandomUniform( Results, a, b);
				}
				finally
				{ 
					RandomGenerator.Free();
				}
			}
			catch(Exception E22)
			{ 
				Math387.ERaise( "RandomUniform : "+E22.Message);
			}
		}
	
		/// <summary>
		/// Discrete uniform integers 1..N stored as reals.
		/// </summary>
		public static void RandomUniformD (int N, TDenseMtxVec Results, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Seed) {
			if (N < 0 ) 
				Math387.ERaise( "RandomUniformD: N < 0" );
			if (Results.Complex) 
				Math387.ERaise( "RandomUniformD : Results.Complex=true" );
			if (Seed==-1)
				Seed = MtxVecUtils.aRound((Borland.Delphi.Units.System.Random() * 4.294967295e+09));
			try
			{ 
				TRandomGenerator RandomGenerator = new TRandomGenerator();
				try
				{ 
					RandomGenerator.StreamCount = 1;
					RandomGenerator.Init( TBasicRandomGenerator.brgMRG32k3a, Seed);
					// The lower bound keeps U above zero, so after scaling by N the ceiling is at
					// least 1 and at most N; e.g. N = 6: U = 0.5 gives 3, U = 0.51 gives 3.06 and
					// then 4. N = 0 yields all zeros.
					RandomGenerator[0].RandomUniform( Results, 2.220446049250313e-16, 0.9999999999999998);
					Results.Mul( N);
					Results.Ceil();
				}
				finally
				{ 
					RandomGenerator.Free();
				}
			}
			catch(Exception E23)
			{ 
				Math387.ERaise( "RandomUniformD : "+E23.Message);
			}
		}

		public static void RandomWeibull(double a, double b, TDenseMtxVec Results, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Seed) {
			if ((a <= 0) || (b <= 0)) 
				Math387.ERaise( "RandomWeibull: (a<=0) or (b<=0)" );
			if (Results.Complex) 
				Math387.ERaise( "RandomWeibull : Results.Complex=true" );
			if (Seed == -1)
				Seed = MtxVecUtils.aRound((Borland.Delphi.Units.System.Random() * 4.294967295e+09));
			try
			{ 
				TRandomGenerator RandomGenerator = new TRandomGenerator();
				try
				{ 
					RandomGenerator.StreamCount = 1;
					RandomGenerator.Init( TBasicRandomGenerator.brgMRG32k3a, Seed);
					// The generator receives shape b, displacement 0 and scale a^(-1/b); e.g. a =
					// 4, b = 2 gives scale 4^-0.5 = 0.5.
					RandomGenerator[0].RandomWeibull( Results, b, 0, Math387.Power( a, -1/b ) );
				}
				finally
				{ 
					RandomGenerator.Free();
				}
			}
			catch(Exception E24)
			{ 
				Math387.ERaise( "RandomWeibull : "+E24.Message);
			}
		}
	}
}
