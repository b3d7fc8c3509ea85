/*
 * Statistical helpers that work on the vector and matrix types of the numeric units: percentiles
 * of sorted data, scaling a covariance matrix into correlations, T-squared and simulated
 * Kolmogorov-Smirnov significance, negative log-likelihoods of fitted distributions, line fitting,
 * histogram binning, Anderson-Darling statistics and a rank-count distribution. IntPercentile
 * fills a SortState and hands it to InterpolatePercentile. The Like overloads that take Sigma
 * compute the likelihood and then call LikeCI, which drives EvaluatePdf with perturbed parameters.
 * IntHist relies on FindBin, and ADNormal on ADNormalPValue. Work vectors come from
 * MtxVec.CreateIt and are released in finally blocks by FreeIt, so they are freed even when a call
 * fails.
 */
using System;
using JalraVik;
using JalraVik.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using Zalveria.Stats;
using Zalveria.Stats.Units;
namespace Zalveria.Stats.Units
{
	sealed public partial class Statistics
	{
		public const String hhStatVersion = "Stats Master v3.5";
		public const String StatAuthor = "(c) 1999-2008 by Alex Sample";
		
		/// <summary>
		/// Forces the type initializers of the vector, probability, optimization, polynomial and
		/// random units to run before InitializeUnit, so their static state exists when this class
		/// sets up its own.
		/// </summary>
		static Statistics()
			{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Statistics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JalraVik.Units.AbstractMtxVec).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JalraVik.Units.MtxVec).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JalraVik.Units.Math387).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JalraVik.Units.Probabilities).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JalraVik.Units.Optimization).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JalraVik.Units.Polynoms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StatRandom).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JalraVik.Units.MtxVecBase).TypeHandle);
			InitializeUnit();
			}
		
		/// <summary>
		/// Reads a percentile from the sorted vector in frame using a 1-based rank k and a fraction
		/// d. It clamps to the first value when k &lt; 1 and to the last value when k &gt; n - 1;
		/// the upper bound is n - 1 because Values[k] is read. Otherwise it interpolates, so k = 2
		/// with d = 0.75 returns 0.25*Values[1] + 0.75*Values[2].
		/// </summary>
		internal static Double InterpolatePercentile([System.Runtime.InteropServices.In]ref SortState frame)
			{
			Double _return;
			if (frame.k < 1)
				{
				_return = ((TMtxVec)frame.XSort).Values[0];
				}
			else 
				if (frame.k > frame.n - 1)
				{
				_return = ((TMtxVec)frame.XSort).Values[frame.n - 1];
				}
			else
				_return = (Double)((1.0 - frame.d) * ((TMtxVec)frame.XSort).Values[frame.k - 1] + frame.d * ((TMtxVec)frame.XSort).Values[frame.k]);
			
			return _return;
			}
		
		/// <summary>
		/// Returns percentile P, a fraction from 0 to 1, of XSort, which must already be sorted
		/// ascending, using the chosen rank rule. SortState carries n, k and d over to
		/// InterpolatePercentile. A Method that matches no case returns 0.
		/// </summary>
		internal static Double IntPercentile(TVec XSort, Double P, TPercentileMethod Method)
			{
			SortState frame = default(SortState);
			Double _return = 0;
			frame.XSort = XSort;
			_return = 0.0;
			frame.n = ((TMtxVecBase)frame.XSort).Length;
			switch (Method)
				{
				case TPercentileMethod.pctMethodNPlus:
					{
					// The whole part of P*(n+1) becomes k and its fraction becomes d, so the rank
					// positions are spread over n+1 gaps before interpolation.
					frame.k = (Int32)JalraVik.Units.Math387.TruncAndFrac((Double)(P * (frame.n + 1)), out frame.d);
					_return = Zalveria.Stats.Units.Statistics.InterpolatePercentile(ref frame);
					break;
					}
				
				case TPercentileMethod.pctMethodNMinus:
					{
					// Here the rank is P*(n-1)+1, so P = 0 maps to rank 1 and P = 1 maps to rank
					// n.
					frame.k = (Int32)JalraVik.Units.Math387.TruncAndFrac((Double)(P * (frame.n - 1) + 1.0), out frame.d);
					_return = Zalveria.Stats.Units.Statistics.InterpolatePercentile(ref frame);
					break;
					}
				
				case TPercentileMethod.pctMethodClosestN:
					{
					// Math.Round uses banker's rounding. For n = 10 and P = 0.25 the product is
					// 2.5, which rounds to 2, so the result is Values[1].
					frame.k = (Int32)(Int64)System.Math.Round(P * frame.n);
					if (frame.k < 1)
						{
						_return = ((TMtxVec)frame.XSort).Values[0];
						}
					else 
						if (frame.k > frame.n)
						{
						_return = ((TMtxVec)frame.XSort).Values[frame.n - 1];
						}
					else
						_return = ((TMtxVec)frame.XSort).Values[frame.k - 1];
					
					break;
					}
				
				case TPercentileMethod.pctMethodEDF:
					{
					// d holds n*P. Frac then tests whether d is a whole number, and that decides
					// whether the rank is taken from d or from d + 1.
					frame.d = (Double)(frame.n * P);
					if ((Double)(Borland.Delphi.Units.System.Frac(frame.d)) == 0)
						{
						frame.k = (Int32)(Borland.Delphi.Units.System.__nc995c433d07adee8dfab3c3e(frame.d));
						}
					else 
						frame.k = (Int32)(Borland.Delphi.Units.System.__nc995c433d07adee8dfab3c3e((Double)(frame.d + 1.0)));
					
					if (frame.k < 1)
						{
						_return = ((TMtxVec)frame.XSort).Values[0];
						}
					else 
						if (frame.k > frame.n)
						{
						_return = ((TMtxVec)frame.XSort).Values[frame.n - 1];
						}
					else
						_return = ((TMtxVec)frame.XSort).Values[frame.k - 1];
					
					break;
					}
				
				case TPercentileMethod.pctMethodEDFAve:
					{
					frame.d = (Double)(frame.n * P);
					// For a whole n*P the result is the mean of two neighbouring values, so k may
					// be at most n - 1 in that case, because Values[k] is read below.
					Boolean isWhole = (Double)(Borland.Delphi.Units.System.Frac(frame.d)) == 0;
					if (isWhole)
						{
						frame.k = (Int32)(Borland.Delphi.Units.System.__nc995c433d07adee8dfab3c3e(frame.d));
						}
					else 
						frame.k = (Int32)(JalraVik.Units.Math387.Ceil(frame.d));
					
					if (frame.k < 1)
						{
						_return = ((TMtxVec)frame.XSort).Values[0];
						}
					else 
						if ((!isWhole && frame.k > frame.n) || (isWhole && frame.k > frame.n - 1))
						{
						_return = ((TMtxVec)frame.XSort).Values[frame.n - 1];
						}
					else 
						if (!isWhole)
						{
						_return = ((TMtxVec)frame.XSort).Values[frame.k - 1];
						}
					else
						_return = (Double)(0.5 * (((TMtxVec)frame.XSort).Values[frame.k - 1] + ((TMtxVec)frame.XSort).Values[frame.k]));
					
					break;
					}
				}
			
			return _return;
			}
		
		/// <summary>
		/// Rewrites the square matrix Result in place. Each entry (i,j) is multiplied by the square
		/// root of the product of the inverted diagonal entries i and j. With c11 = 4, c22 = 9 and
		/// c12 = 3, the off-diagonal entry becomes 3 * sqrt(1/4 * 1/9) = 0.5 and each diagonal
		/// entry becomes 1.
		/// </summary>
		internal static void IntPearsonCorr(TMtx Result)
			{
			TVec diag, diagConj;
			JalraVik.Units.MtxVec.CreateIt(out diag, out diagConj);
			try
				{
				TMtx scale = default(TMtx);
				JalraVik.Units.MtxVec.CreateIt(out scale);
				try
					{
					diag.Diag(Result, (Int32)0);
					((TMtxVec)diag).Inv();
					((TMtxVec)diagConj).Conj((TMtxVec)diag);
					scale.TensorProd(diag, diagConj);
					((TMtxVec)scale).Sqrt();
					Result.MulElem(scale);
					}
				finally
					{
					JalraVik.Units.MtxVec.FreeIt(ref scale);
					}
				}
			finally
				{
				JalraVik.Units.MtxVec.FreeIt(ref diag, ref diagConj);
				}
			}
		
		/// <summary>
		/// Turns a T-squared value into a critical value and an upper-tail significance. Below 50
		/// observations T2Val is scaled to an F statistic with (df, n - df) degrees of freedom;
		/// otherwise T2Val is used directly against a chi-square with df degrees of freedom. For n
		/// = 20, df = 3 and T2Val = 10, Crit = 17/57 * 10 ≈ 2.98.
		/// </summary>
		internal static void T2Stat(Int32 n, Int32 df, Double T2Val, out Double Crit, out Double Signif)
			{
			if (n < 50)
				{
				Crit = (Double)(((Double)(n - df) / (Double)((n - 1) * df)) * T2Val);
				Signif = 1.0 - JalraVik.Units.Probabilities.FCDF(Crit, df, n - df);
				}
			else
				{
				Crit = T2Val;
				Signif = 1.0 - JalraVik.Units.Probabilities.ChiSquareCDF(Crit, df);
				}
			}
		
		/// <summary>
		/// Simulates the (1 - Alpha) critical value and the exceedance fraction of KSStat for
		/// normal samples of size n, where each sample's mean and deviation come from that sample.
		/// New batches of simulated statistics are added until the binomial variance estimate of
		/// Signif falls below Tol2.
		/// </summary>
		internal static void LillieStatMonteCarlo(Double KSStat, Int32 n, out Double Crit, out Double Signif, Double Alpha, Double Tol2)
			{
			Double mean;
			TVec sample;
			Int32 i;
			Double stdDev, total, percentile, previous, batch, target, variance, fraction;
			TVec stats, ramp, cdf;
			JalraVik.Units.MtxVec.CreateIt(out stats, out sample, out ramp, out cdf);
			try
				{
				Crit = 0.0;
				Signif = 0.0;
				total = 0.0;
				variance = 1.0;
				// The first batch has 1000 samples. Later targets grow with the observed variance,
				// so the total moves in steps toward the count that meets Tol2.
				target = 1000.0;
				while (variance > Tol2)
					{
					previous = total;
					batch = JalraVik.Units.Math387.Ceil(target - previous);
					stats.Size((Int32)(JalraVik.Units.Math387.Ceil(batch)));
					ramp.Size(n + 1);
					// ramp holds the n+1 step heights 0, 1/n, ..., 1 of an empirical distribution
					// function.
					ramp.Ramp(0.0, 1.0 / n);
					Int32 last = stats.Length - 1;
					i = 0;
					while (i <= last)
						{
						sample.Size(n);
						// Each pass draws a fresh sample, sorts it, maps it through the normal CDF
						// with the sample's own mean and deviation, and stores one statistic in
						// stats[i].
						Zalveria.Stats.Units.StatRandom.RandomNormal(0.0, 1.0, sample, -1);
						mean = ((TDenseMtxVec)sample).Mean();
						stdDev = ((TMtxVec)sample).StdDev(mean);
						sample.SortAscend();
						JalraVik.Units.Probabilities.NormalCDF((TDenseMtxVec)sample, mean, stdDev, (TDenseMtxVec)cdf);
						// The two Sub calls fill the two halves of the widened sample with
						// differences between cdf and the ramp, once from ramp offset 0 and once
						// from offset 1. The largest absolute value is therefore the biggest gap
						// on either side of each step.
						sample.Size(2 * n);
						((TDenseMtxVec)sample).Sub((TMtxVec)ramp, (TMtxVec)cdf, 0, (Int32)0, (Int32)0, n);
						((TDenseMtxVec)sample).Sub((TMtxVec)ramp, (TMtxVec)cdf, 1, (Int32)0, n, n);
						((TMtxVec)sample).Abs();
						((TMtxVec)stats).Values[i] = (Double)(((TDenseMtxVec)sample).Max());
						i = i + 1;
						}
					
					percentile = Zalveria.Stats.Units.Statistics.Percentile((TVec)stats, (Double)(1.0 * (1.0 - Alpha)), TPercentileMethod.pctMethodNPlus);
					// FindAndGather gathers the stats > KSStat into sample, so its length
					// counts the exceedances in this batch.
					sample.FindAndGather((TMtxVec)stats, ">", KSStat, (TVec)null);
					fraction = (Double)(sample.Length / batch);
					total = (Double)(batch + previous);
					// Crit and Signif are running averages weighted by sample counts, so each
					// batch counts in proportion to its size.
					Crit = (Double)((Crit * previous + percentile * batch) / total);
					Signif = (Double)((Signif * previous + fraction * batch) / total);
					// The 1/total² floor keeps the variance above zero when Signif is exactly 0 or
					// 1.
					variance = JalraVik.Units.Math387.Max((Double)(Signif * (1.0 - Signif) / total), (Double)(1.0 / (total * total)));
					if (variance < Tol2)
						{
						break;
						}
					
					// Example with Tol2 = 1e-4: after 1000 samples with Signif = 0.2 the variance
					// is 1.6e-4, so target = 1.2*1000*1.6e-4/1e-4 = 1920 and the next batch has
					// 920 samples.
					target = (Double)((1.2 * (total * variance)) / Tol2);
					}
				}
			finally
				{
				JalraVik.Units.MtxVec.FreeIt(ref stats, ref sample, ref ramp, ref cdf);
				}
			}
		
		/// <summary>
		/// Writes into rVM the density of the distribution named by frame.dist at each element of
		/// x, reading parameters from pVec in order. The F and Student degrees of freedom go
		/// through the same Int32 conversion as in FLike and StudentLike. A distribution not listed
		/// here leaves rVM unchanged.
		/// </summary>
		internal static void EvaluatePdf([System.Runtime.InteropServices.In]ref DistributionState frame, TVec x, TVec pVec, TDenseMtxVec rVM)
			{
			switch (frame.dist)
				{
				case TDistribution.dtBeta:
					{
					JalraVik.Units.Probabilities.BetaPDF((TDenseMtxVec)x, (Double)(((TMtxVec)pVec).get_DefaultArray(0)), (Double)(((TMtxVec)pVec).get_DefaultArray(1)), rVM);
					break;
					}
				
				case TDistribution.dtCauchy:
					{
					JalraVik.Units.Probabilities.CauchyPDF((TDenseMtxVec)x, (Double)(((TMtxVec)pVec).get_DefaultArray(0)), (Double)(((TMtxVec)pVec).get_DefaultArray(1)), rVM);
					break;
					}
				
				case TDistribution.dtF:
					{
					JalraVik.Units.Probabilities.FPDF((TDenseMtxVec)x, (Int32)(Borland.Delphi.Units.System.__nc995c433d07adee8dfab3c3e((Double)(((TMtxVec)pVec).get_DefaultArray(0)))), (Int32)(Borland.Delphi.Units.System.__nc995c433d07adee8dfab3c3e((Double)(((TMtxVec)pVec).get_DefaultArray(1)))), rVM);
					break;
					}
				
				case TDistribution.dtGamma:
					{
					JalraVik.Units.Probabilities.GammaPDF((TDenseMtxVec)x, (Double)(((TMtxVec)pVec).get_DefaultArray(0)), (Double)(((TMtxVec)pVec).get_DefaultArray(1)), rVM);
					break;
					}
				
				case TDistribution.dtStudent:
					{
					JalraVik.Units.Probabilities.StudentPDF((TDenseMtxVec)x, (Int32)(Borland.Delphi.Units.System.__nc995c433d07adee8dfab3c3e((Double)(((TMtxVec)pVec).get_DefaultArray(0)))), rVM);
					break;
					}
				
				case TDistribution.dtTriangular:
					{
					JalraVik.Units.Probabilities.TriangularPDF((TDenseMtxVec)x, (Double)(((TMtxVec)pVec).get_DefaultArray(0)), (Double)(((TMtxVec)pVec).get_DefaultArray(1)), (Double)(((TMtxVec)pVec).get_DefaultArray(2)), rVM);
					break;
					}
				
				case TDistribution.dtWeibull:
					{
					JalraVik.Units.Probabilities.WeibullPDF((TDenseMtxVec)x, (Double)(((TMtxVec)pVec).get_DefaultArray(0)), (Double)(((TMtxVec)pVec).get_DefaultArray(1)), rVM);
					break;
					}
				}
			
			}
		
		/// <summary>
		/// Estimates standard errors of the fitted parameters from finite-difference slopes of each
		/// observation's log density. Row i of upper holds densities with parameter i raised by a
		/// small step, and row i of lower holds them at the unchanged parameters. The log
		/// differences form a score matrix, and the covariance is taken from its QR factor R as
		/// R^-1 R^-T. PConst[0] must be the data vector.
		/// </summary>
		internal static void LikeCI(TVec Pars, [System.Runtime.InteropServices.In]Double[] Con, [System.Runtime.InteropServices.In]System.Object[] PConst, TDistribution dist, ref Double[] Sigma)
			{
			DistributionState frame;
			Double saved;
			Int32 i, count;
			frame.dist = dist;
			TVec data = (TVec)PConst[0];
			count = data.Length;
			Int32 parCount = Pars.Length;
			TMtx upper, lower;
			JalraVik.Units.MtxVec.CreateIt(out upper, out lower);
			try
				{
				TMtx factorQ, covariance, factorR;
				JalraVik.Units.MtxVec.CreateIt(out factorQ, out covariance, out factorR);
				try
					{
					upper.Size(parCount, count);
					((TMtxVec)lower).Size((TMtxVecBase)upper);
					Int32 last = Pars.Length - 1;
					i = 0;
					while (i <= last)
						{
						// SetSubRange makes the next density call write only row i of the flat
						// matrix storage.
						upper.SetSubRange(i * count, count);
						saved = (Double)(((TMtxVec)Pars).Values[i]);
						((TMtxVec)Pars).Values[i] = (Double)(saved + 1.4901161194E-08);
						Zalveria.Stats.Units.Statistics.EvaluatePdf(ref frame, data, Pars, upper);
						lower.SetSubRange(i * count, count);
						((TMtxVec)Pars).Values[i] = saved;
						Zalveria.Stats.Units.Statistics.EvaluatePdf(ref frame, data, Pars, lower);
						i = i + 1;
						}
					
					// The full range has to be restored before the whole-matrix operations below;
					// otherwise they would act on the last row only.
					upper.SetFullRange();
					lower.SetFullRange();
					((TMtxVec)upper).Ln();
					((TMtxVec)lower).Ln();
					((TDenseMtxVec)upper).Sub((TMtxVec)lower);
					((TMtxVec)upper).Scale(-6.7108863999313906E+7);
					// After transposing there is one row per observation and one column per
					// parameter, which is the layout the QR factorization works on.
					upper.Transp();
					upper.LQR(factorQ, covariance, factorR, true);
					factorR.Inv();
					// Inverting R and multiplying it by its own transpose gives R^-1 R^-T, which
					// equals (J^T J)^-1 for the score matrix J = QR.
					covariance.Mul(factorR, factorR, TMtxOperation.opNone, TMtxOperation.opTrans);
					// Values1D[0] and Values1D[3] are the diagonal of a 2 by 2 covariance, so
					// Sigma receives the standard errors of the first two parameters.
					Sigma[0] = (Double)(Borland.Delphi.Units.System.Sqrt((Double)(((TMtxVec)covariance).Values1D[0])));
					Sigma[1] = (Double)(Borland.Delphi.Units.System.Sqrt((Double)(((TMtxVec)covariance).Values1D[3])));
					}
				finally
					{
					JalraVik.Units.MtxVec.FreeIt(ref factorQ, ref covariance, ref factorR);
					}
				}
			finally
				{
				JalraVik.Units.MtxVec.FreeIt(ref upper, ref lower);
				}
			}
		
		/// <summary>
		/// Negative log-likelihood of a beta fit, so a lower value means a better fit. OConst[0] is
		/// the data, and OConst[1] is a work vector that is overwritten with the densities. Pars[0]
		/// and Pars[1] are passed to BetaPDF.
		/// </summary>
		public static Double BetaLike(TVec Pars, [System.Runtime.InteropServices.In]Double[] Con, [System.Runtime.InteropServices.In]params System.Object[] OConst)
			{
			TVec pdf, data;
			data = (TVec)OConst[0];
			pdf = (TVec)OConst[1];
			JalraVik.Units.Probabilities.BetaPDF((TDenseMtxVec)data, (Double)(((TMtxVec)Pars).get_DefaultArray(0)), (Double)(((TMtxVec)Pars).get_DefaultArray(1)), (TDenseMtxVec)pdf);
			((TMtxVec)pdf).Ln();
			Double _return = (Double)(-((TMtxVec)pdf).Sum());
			return _return;
			}
		
		/// <summary>
		/// Returns the same value as the params overload and also fills Sigma through LikeCI, so
		/// Sigma needs at least two slots.
		/// </summary>
		public static Double BetaLike(TVec Pars, [System.Runtime.InteropServices.In]Double[] Con, [System.Runtime.InteropServices.In]System.Object[] PConst, ref Double[] Sigma)
			{
			Double _return = 0;
			_return = Zalveria.Stats.Units.Statistics.BetaLike(Pars, Con, PConst);
			Zalveria.Stats.Units.Statistics.LikeCI(Pars, Con, PConst, TDistribution.dtBeta, ref Sigma);
			return _return;
			}
		
		/// <summary>
		/// Negative log-likelihood of a Cauchy fit with the same OConst layout as BetaLike; Pars[0]
		/// and Pars[1] are passed to CauchyPDF.
		/// </summary>
		internal static Double CauchyLike(TVec Pars, [System.Runtime.InteropServices.In]Double[] Con, [System.Runtime.InteropServices.In]params System.Object[] OConst)
			{
			TVec pdf, data;
			data = (TVec)OConst[0];
			pdf = (TVec)OConst[1];
			JalraVik.Units.Probabilities.CauchyPDF((TDenseMtxVec)data, (Double)(((TMtxVec)Pars).get_DefaultArray(0)), (Double)(((TMtxVec)Pars).get_DefaultArray(1)), (TDenseMtxVec)pdf);
			((TMtxVec)pdf).Ln();
			Double _return = (Double)(-((TMtxVec)pdf).Sum());
			return _return;
			}
		
		/// <summary>
		/// Adds Cauchy standard errors in Sigma through LikeCI; the likelihood value matches the
		/// params overload.
		/// </summary>
		internal static Double CauchyLike(TVec Pars, [System.Runtime.InteropServices.In]Double[] Con, [System.Runtime.InteropServices.In]System.Object[] PConst, ref Double[] Sigma)
			{
			Double _return = 0;
			_return = Zalveria.Stats.Units.Statistics.CauchyLike(Pars, Con, PConst);
			Zalveria.Stats.Units.Statistics.LikeCI(Pars, Con, PConst, TDistribution.dtCauchy, ref Sigma);
			return _return;
			}
		
		internal static Double FLike(TVec Pars, [System.Runtime.InteropServices.In]Double[] Con, [System.Runtime.InteropServices.In]params System.Object[] OConst)
			{
			TVec pdf, data;
			data = (TVec)OConst[0];
			pdf = (TVec)OConst[1];
			// Both Pars entries are converted to Int32 degrees of freedom before FPDF, so only
			// that converted value reaches the density.
			JalraVik.Units.Probabilities.FPDF((TDenseMtxVec)data, (Int32)(Borland.Delphi.Units.System.__nc995c433d07adee8dfab3c3e((Double)(((TMtxVec)Pars).get_DefaultArray(0)))), (Int32)(Borland.Delphi.Units.System.__nc995c433d07adee8dfab3c3e((Double)(((TMtxVec)Pars).get_DefaultArray(1)))), (TDenseMtxVec)pdf);
			((TMtxVec)pdf).Ln();
			Double _return = (Double)(-((TMtxVec)pdf).Sum());
			return _return;
			}
		
		/// <summary>
		/// Negative log-likelihood of a gamma fit with the same OConst layout; OConst[1] is
		/// overwritten.
		/// </summary>
		internal static Double GammaLike(TVec Pars, [System.Runtime.InteropServices.In]Double[] Con, [System.Runtime.InteropServices.In]params System.Object[] OConst)
			{
			TVec pdf, data;
			data = (TVec)OConst[0];
			pdf = (TVec)OConst[1];
			JalraVik.Units.Probabilities.GammaPDF((TDenseMtxVec)data, (Double)(((TMtxVec)Pars).get_DefaultArray(0)), (Double)(((TMtxVec)Pars).get_DefaultArray(1)), (TDenseMtxVec)pdf);
			((TMtxVec)pdf).Ln();
			Double _return = (Double)(-((TMtxVec)pdf).Sum());
			return _return;
			}
		
		/// <summary>
		/// Gamma likelihood plus standard errors in Sigma through LikeCI.
		/// </summary>
		internal static Double GammaLike(TVec Pars, [System.Runtime.InteropServices.In]Double[] Con, [System.Runtime.InteropServices.In]System.Object[] PConst, ref Double[] Sigma)
			{
			Double _return = 0;
			_return = Zalveria.Stats.Units.Statistics.GammaLike(Pars, Con, PConst);
			Zalveria.Stats.Units.Statistics.LikeCI(Pars, Con, PConst, TDistribution.dtGamma, ref Sigma);
			return _return;
			}
		
		internal static Double StudentLike(TVec Pars, [System.Runtime.InteropServices.In]Double[] Con, [System.Runtime.InteropServices.In]params System.Object[] OConst)
			{
			TVec pdf, data;
			data = (TVec)OConst[0];
			pdf = (TVec)OConst[1];
			// Only Pars[0] is used; it is converted to Int32 degrees of freedom for StudentPDF.
			JalraVik.Units.Probabilities.StudentPDF((TDenseMtxVec)data, (Int32)(Borland.Delphi.Units.System.__nc995c433d07adee8dfab3c3e((Double)(((TMtxVec)Pars).get_DefaultArray(0)))), (TDenseMtxVec)pdf);
			((TMtxVec)pdf).Ln();
			Double _return = (Double)(-((TMtxVec)pdf).Sum());
			return _return;
			}
		
		/// <summary>
		/// Triangular fit with three parameters Pars[0..2]; the work vector OConst[1] receives the
		/// densities and then their logs.
		/// </summary>
		internal static Double TriangularLike(TVec Pars, [System.Runtime.InteropServices.In]Double[] Con, [System.Runtime.InteropServices.In]params System.Object[] OConst)
			{
			TVec pdf, data;
			data = (TVec)OConst[0];
			pdf = (TVec)OConst[1];
			JalraVik.Units.Probabilities.TriangularPDF((TDenseMtxVec)data, (Double)(((TMtxVec)Pars).get_DefaultArray(0)), (Double)(((TMtxVec)Pars).get_DefaultArray(1)), (Double)(((TMtxVec)Pars).get_DefaultArray(2)), (TDenseMtxVec)pdf);
			((TMtxVec)pdf).Ln();
			Double _return = (Double)(-((TMtxVec)pdf).Sum());
			return _return;
			}
		
		internal static Double WeibullLike(TVec Pars, [System.Runtime.InteropServices.In]Double[] Con, [System.Runtime.InteropServices.In]params System.Object[] OConst)
			{
			TVec pdf, data;
			data = (TVec)OConst[0];
			pdf = (TVec)OConst[1];
			JalraVik.Units.Probabilities.WeibullPDF((TDenseMtxVec)data, (Double)(((TMtxVec)Pars).get_DefaultArray(0)), (Double)(((TMtxVec)Pars).get_DefaultArray(1)), (TDenseMtxVec)pdf);
			((TDenseMtxVec)pdf).Add(2.220446049250313E-16);
			((TMtxVec)pdf).Ln();
			Double _return = (Double)(-((TMtxVec)pdf).Sum());
			return _return;
			}
		
		/// <summary>
		/// Weibull likelihood plus standard errors in Sigma through LikeCI.
		/// </summary>
		internal static Double WeibullLike(TVec Pars, [System.Runtime.InteropServices.In]Double[] Con, [System.Runtime.InteropServices.In]System.Object[] PConst, ref Double[] Sigma)
			{
			Double _return = 0;
			_return = Zalveria.Stats.Units.Statistics.WeibullLike(Pars, Con, PConst);
			Zalveria.Stats.Units.Statistics.LikeCI(Pars, Con, PConst, TDistribution.dtWeibull, ref Sigma);
			return _return;
			}
		
		/// <summary>
		/// Least-squares fit of a two-term polynomial. VanderMonde builds a two-column design
		/// matrix from XVals, and LQRSolve solves it against YVals. The result holds the two
		/// coefficients in the column order that VanderMonde uses.
		/// </summary>
		internal static Double[] FitLine(TVec XVals, TVec YVals)
			{
			Double[] _return = null;
			_return = new Double[2];
			TMtx vander;
			JalraVik.Units.MtxVec.CreateIt(out vander);
			try
				{
				TVec coeffs;
				JalraVik.Units.MtxVec.CreateIt(out coeffs);
				try
					{
					coeffs.Size(2, false);
					vander.VanderMonde((Int32)2, XVals);
					vander.LQRSolve(YVals, coeffs, (TMtx)null, TMtxOperation.opNone);
					_return[0] = (Double)(((TMtxVec)coeffs).Values[0]);
					_return[1] = (Double)(((TMtxVec)coeffs).Values[1]);
					}
				finally
					{
					JalraVik.Units.MtxVec.FreeIt(ref coeffs);
					}
				}
			finally
				{
				JalraVik.Units.MtxVec.FreeIt(ref vander);
				}
			return _return;
			}
		
		/// <summary>
		/// Returns the index i of the interval [Edges[i], Edges[i+1]) that holds x, where NumBins
		/// is the number of edges and Edges must be ascending. An x below the first edge or above
		/// the last gives -1, and an x exactly on the last edge gives NumBins - 1.
		/// </summary>
		internal static Int32 FindBin(Double x, [System.Runtime.InteropServices.In]Double[] Edges, Int32 NumBins)
			{
			Int32 _return = 0;
			Int32 low, high;
			_return = -1;
			low = 0;
			high = NumBins - 1;
			if (x >= Edges[0] && x < Edges[NumBins - 1])
				{
				if (Edges[0] > -JalraVik.Units.Math387.INF && Edges[NumBins - 1] < JalraVik.Units.Math387.INF)
					{
					// When both outer edges are finite, the starting guess is x's proportional
					// position across the whole range, which lands in the right interval directly
					// for evenly spaced edges.
					_return = (Int32)(Borland.Delphi.Units.System.__nc995c433d07adee8dfab3c3e((Double)((Double)((x - Edges[0]) * (NumBins - 1)) / (Double)(Edges[NumBins - 1] - Edges[0]))));
					}
				else 
					_return = (low + high) / 2;
				
				// The bisection keeps Edges[low] <= x < Edges[high]. Example with Edges {-INF, 0,
				// 1, INF} and x = 0.5: the guess starts at 1; x >= 0 sets low = 1 and the guess to
				// 2; x < 1 sets high = 2 and the guess to 1; low now equals the guess, so 1 is
				// returned.
				while (low != _return && low < high - 1)
					{
					if (low != _return && x >= Edges[_return])
						{
						low = _return;
						}
					else 
						if (high != _return && x < Edges[_return])
						{
						high = _return;
						}
					else
						break;
					
					_return = (low + high) / 2;
					}
				
				}
			
			// A value equal to the last edge fails the half-open test above, so it is assigned
			// here instead of -1.
			if (x == Edges[NumBins - 1])
				{
				_return = (Int32)(NumBins - 1);
				}
			
			return _return;
			}
		
		internal static void IntHist([System.Runtime.InteropServices.In]Double[] X, [System.Runtime.InteropServices.In]Double[] Edges, ref Double[] NN)
			{
			Int32 bin, last, i;
			// NN must have an entry for each edge (NumBins + 1) and is incremented, not cleared; FindBin
			// takes the edge count. It returns -1 for an x outside the edges, and that index is then
			// used on NN.
			Int32 NumBins = ((Edges != null) ? Edges.Length : 0) - 1;
			last = ((X != null) ? X.Length : 0) - 1;
			i = 0;
			while (i <= last)
				{
				bin = Zalveria.Stats.Units.Statistics.FindBin(X[i], Edges, NumBins + 1);
				NN[bin] = NN[bin] + 1.0;
				i = i + 1;
				}
			
			}
		
		/// <summary>
		/// Upper-tail p-value of the normality statistic AD = A2(1 + 0.75/n + 2.25/n^2) when mean
		/// and standard deviation are estimated from the data (D'Agostino and Stephens).
		/// </summary>
		internal static void ADNormalPValue(Double AD, out Double P)
			{
			// Piecewise exponential fit with breaks at 0.2, 0.34 and 0.6. For AD = 1.0 the first
			// branch gives exp(1.2937 - 5.709 + 0.0186) = exp(-4.3967) ≈ 0.0123.
			if (AD >= 0.6)
				P = Borland.Delphi.Units.System.Exp(1.2937 - 5.709 * AD + 0.0186 * AD * AD);
			else if (AD > 0.34)
				P = Borland.Delphi.Units.System.Exp(0.9177 - 4.279 * AD - 1.38 * AD * AD);
			else if (AD > 0.2)
				P = 1.0 - Borland.Delphi.Units.System.Exp(-8.318 + 42.796 * AD - 59.938 * AD * AD);
			else
				P = 1.0 - Borland.Delphi.Units.System.Exp(-13.436 + 101.14 * AD - 223.73 * AD * AD);
			}
		
		/// <summary>
		/// Anderson-Darling normality statistic for Data when the mean and deviation come from the
		/// data itself. The values are z-scored, sorted and mapped through the standard normal CDF.
		/// The A2 sum is then corrected for n, and ADNormalPValue turns it into Signif.
		/// </summary>
		internal static Double ADNormal(TVec Data, out Double Signif, Double Alpha)
			{
			Int32 i;
			Double sum = 0;
			Int32 n;
			Double result;
			TVec cdf, z;
			JalraVik.Units.MtxVec.CreateIt(out cdf, out z);
			try
				{
				Double stat = 0;
				z.ZScore(Data);
				z.SortAscend();
				JalraVik.Units.Probabilities.NormalCDF((TDenseMtxVec)z, (Double)(0.0), (Double)(1.0), (TDenseMtxVec)cdf);
				n = cdf.Length;
				i = 1;
				while (i <= n)
					{
					// Term i pairs the i-th smallest CDF value with the i-th largest through
					// Values[n - i], weighted by 1 - 2i, which is negative for every i.
					sum = (Double)(sum + ((1 - 2 * i) * (Borland.Delphi.Units.System.Ln((Double)(((TMtxVec)cdf).Values[i - 1])) + Borland.Delphi.Units.System.Ln(1.0 - ((TMtxVec)cdf).Values[n - i]))));
					i = i + 1;
					}
				
				// Because each weight is 1 - 2i, this step yields A2 = -n - (1/n) Σ (2i-1)(ln F_i
				// + ln(1 - F_{n+1-i})).
				sum = (Double)(sum / n - n);
				// For n = 10 the correction factor is 1 + 0.075 + 0.0225 = 1.0975.
				stat = (Double)(sum * (1.0 + 0.75 / n + 2.25 / ((Double)n * n)));
				Zalveria.Stats.Units.Statistics.ADNormalPValue((Double)(stat), out Signif);
				// Capped at 1 because the approximation can overshoot.
				Signif = JalraVik.Units.Math387.Min(1.0, Signif);
				result = (Double)(stat);
				}
			finally
				{
				JalraVik.Units.MtxVec.FreeIt(ref cdf, ref z);
				}
			return result;
			}
		
		/// <summary>
		/// Anderson-Darling statistic against a Weibull distribution with scale a and shape b,
		/// using z=(x/a)^b of the sorted data. Signif always stays 0 here.
		/// </summary>
		internal static Double ADWeibull(TVec Data, Double a, Double b, out Double Signif, Double Alpha)
			{
			Int32 i;
			Double sum = 0;
			Int32 n = Data.Length;
			Double result;
			Double stat = 0;
			Signif = 0.0;
			TVec scaled;
			JalraVik.Units.MtxVec.CreateIt(out scaled);
			try
				{
				((TMtxVec)scaled).Copy((TMtxVec)Data);
				scaled.SortAscend();
				((TMtxVec)scaled).Mul(1.0 / a);
				((TMtxVec)scaled).Power(b);
				i = 1;
				while (i <= n)
					{
					sum = (Double)(sum + ((1 - 2 * i) * (Borland.Delphi.Units.System.Ln(1.0 - Borland.Delphi.Units.System.Exp(-((TMtxVec)scaled).Values[i - 1])) - ((TMtxVec)scaled).Values[n - i])));
					i = i + 1;
					}
				
				sum = (Double)(sum / n - n);
				// For n = 25 the factor is 1 + 0.2/5 = 1.04.
				stat = (Double)((1.0 + 0.2 / Borland.Delphi.Units.System.Sqrt((Double)(n))) * sum);
				}
			finally
				{
				JalraVik.Units.MtxVec.FreeIt(ref scaled);
				}
			result = (Double)(stat);
			return result;
			}
		
		/// <summary>
		/// Builds a frequency table over the counts 0..size1*size2, normalizes it to probabilities,
		/// accumulates it, and reads the entry at x rounded to an integer. An x above size1*size2
		/// gives NaN.
		/// </summary>
		internal static Double MannWCDF2(Int32 size1, Int32 size2, Double x)
			{
			Double value;
			Int32 j, back, pos;
			Double _return;
			if (x <= (Double)(size1 * size2))
				{
				Int32 minSize, maxSize;
				TVec freq, work;
				JalraVik.Units.MtxVec.CreateIt(out freq, out work);
				try
					{
					minSize = JalraVik.Units.Math387.Min(size1, size2);
					maxSize = JalraVik.Units.Math387.Max(size1, size2);
					Int32 count = size1 * size2 + 1;
					back = maxSize + 1;
					freq.Size(count);
					((TMtxVec)freq).SetVal((Double)(1.0), (Int32)(0), (Int32)(back));
					((TMtxVec)freq).SetZero((Int32)(back), (Int32)(count - back));
					Int32 workSize = (Int32)(JalraVik.Units.Math387.Floor((Double)((Double)(count + 1) * 0.5 + minSize)));
					work.Size(workSize);
					((TMtxVec)work).SetZero();
					Int32 span = maxSize;
					Int32 step = 2;
					Int32 innerLast;
					while (step <= minSize)
						{
						((TMtxVec)work).Values[step - 1] = 0.0;
						span = span + maxSize;
						back = span + 2;
						innerLast = 1 + span / 2;
						pos = step;
						j = 1;
						// The updates run from both ends toward the middle and write the same
						// value to freq[j-1] and freq[back-1], so only half the range up to span
						// is visited. work carries the differences, shifted by step positions, for
						// the next pass.
						while (j <= innerLast)
							{
							pos = pos + 1;
							back = back - 1;
							value = (Double)(((TMtxVec)freq).Values[j - 1] + ((TMtxVec)work).Values[j - 1]);
							((TMtxVec)freq).Values[j - 1] = value;
							((TMtxVec)work).Values[pos - 1] = (Double)(value - ((TMtxVec)freq).Values[back - 1]);
							((TMtxVec)freq).Values[back - 1] = value;
							j = j + 1;
							}
						
						step = step + 1;
						}
					
					((TMtxVec)freq).Mul((Double)(1.0 / ((TMtxVec)freq).Sum()));
					freq.CumSum();
					// Example: size1 = size2 = 1 gives freq {1, 1}, which becomes {0.5, 1} after
					// normalizing and summing, so x = 0 returns 0.5. Math.Round uses banker's
					// rounding, so x = 0.5 also reads index 0.
					_return = (Double)(((TMtxVec)freq).Values[(Int32)(Int64)System.Math.Round(x)]);
					}
				finally
					{
					JalraVik.Units.MtxVec.FreeIt(ref freq, ref work);
					}
				}
			else
				_return = (Double)(JalraVik.Units.Math387.NAN);
			
			return _return;
			}
	}
}
