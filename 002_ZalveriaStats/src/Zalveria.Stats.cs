///<summary>Statistical hypothesis tests and confidence intervals (v4.3)</summary> 
using System;
using JalraVik;
using JalraVik.Units;

namespace Zalveria.Stats
{
	namespace Units
	{
		///<summary>Static class for statistical tests</summary>
		public sealed partial class Statistics
		{
			///<summary>Chi^2 test for population sigma</summary> 
			public static void ChiSquareTest(TVec Data, double Sigma, out THypothesisResult hRes, out double Signif, out double[] ConfInt, THypothesisType hType = THypothesisType.htTwoTailed, double Alpha = 0.05/*[0,1]*/)
			{
				hRes = THypothesisResult.hrNan; Signif = Math387.NAN; ConfInt = new double[2];
				try
				{
					if (Data.Complex)
						Math387.ERaise("Chi2Test: Data.Complex = true");
					// An Alpha outside the open interval (0,1) is not raised as an error; all
					// outputs are left NaN and hRes stays hrNan.
					if ((Alpha <= 0) || (Alpha >= 1))
					{
						hRes = THypothesisResult.hrNan; Signif = Math387.NAN; ConfInt[0] = Math387.NAN; ConfInt[1] = Math387.NAN;
						return;
					}
					// The statistic is t = (n-1)·s²/Sigma². For example, n = 11, s = 2 and Sigma =
					// 1 give t = 10·4/1 = 40, which is judged against a chi-square with 10 degrees
					// of freedom.
					double s = Data.StdDev(), v = s * s; int n = Data.Length;
					double t = (n - 1) * v / (Sigma * Sigma);
					// Signif first holds the lower-tail probability P(X ≤ t), and the left-tailed
					// case uses it unchanged.
					Signif = Probabilities.ChiSquareCDF(t, n - 1);
					if (hType == THypothesisType.htRightTailed)
					{
						// In the right-tailed case the upper tail becomes the p-value, and the
						// sigma interval is one-sided, running from 0 to an upper bound.
						Signif = 1.0 - Signif; ConfInt[0] = 0;
						ConfInt[1] = System.Math.Sqrt((n - 1) * v / Probabilities.ChiSquareCDFInv(1.0 - Alpha, n - 1));
					}
					else if (hType == THypothesisType.htLeftTailed)
					{
						ConfInt[0] = System.Math.Sqrt((n - 1) * v / Probabilities.ChiSquareCDFInv(Alpha, n - 1));
						ConfInt[1] = Math387.INF;
					}
					else
					{
						// The two-tailed p-value doubles the smaller tail, so a CDF of 0.97 gives
						// 2·0.03 = 0.06. The lower sigma bound divides by the larger (1-α/2)
						// quantile, which is why it is the smaller value.
						Signif = 2.0 * Math387.Min(Signif, 1.0 - Signif);
						ConfInt[0] = System.Math.Sqrt((n - 1) * v / Probabilities.ChiSquareCDFInv(1.0 - 0.5 * Alpha, n - 1));
						ConfInt[1] = System.Math.Sqrt((n - 1) * v / Probabilities.ChiSquareCDFInv(0.5 * Alpha, n - 1));
					}
					// A NaN or infinite p-value gives hrNan. Otherwise a p-value equal to Alpha
					// already rejects.
					hRes = THypothesisResult.hrNotReject;
					if (Math387.IsNanInf(Signif))
						hRes = THypothesisResult.hrNan;
					else if (Signif <= Alpha)
						hRes = THypothesisResult.hrReject;
				}
				catch (Exception e) { Math387.ERaise("Chi2Test : " + e.Message); }
			}
			///<summary>F-test for comparison of variances</summary> 
			public static double FTest(TVec Data1, TVec Data2, out THypothesisResult hRes, out double Signif, out double[] ConfInt, THypothesisType hType = THypothesisType.htTwoTailed, double Alpha = 0.05 /*[0,1]*/)
			{
				double Result = Math387.NAN;
				hRes = THypothesisResult.hrNan; Signif = Math387.NAN; ConfInt = new double[2];
				try
				{
					if (Data1.Complex || Data2.Complex)
						Math387.ERaise("FTest: (Data1.Complex) or (Data2.Complex)");
					// Each sample needs at least two values because the variances use n-1 degrees
					// of freedom.
					if ((Data1.Length < 2) || (Data2.Length < 2))
						Math387.ERaise("FTest: (Data1.Length<2) or (Data2.Length<2)");
					if ((Alpha <= 0) || (Alpha >= 1))
					{
						hRes = THypothesisResult.hrNan; Signif = Math387.NAN; ConfInt[0] = Math387.NAN; ConfInt[1] = Math387.NAN;
						return Result;
					}
					int n1 = Data1.Length, n2 = Data2.Length;
					double s1 = Data1.StdDev(), v1 = s1 * s1;
					double s2 = Data2.StdDev(), v2 = s2 * s2;
					// Data2's variance is the numerator, so the degrees of freedom passed on are
					// (n2-1, n1-1). For example, v2 = 8 and v1 = 2 give F = 4.
					double F = v2 / v1;
					Result = F;
					if (hType == THypothesisType.htLeftTailed)
					{
						Signif = Probabilities.FCDF(F, n2 - 1, n1 - 1);
						ConfInt[0] = F * Probabilities.FCDFInv(1.0 - Alpha, n2 - 1, n1 - 1);
						ConfInt[1] = Math387.INF;
					}
					else if (hType == THypothesisType.htRightTailed)
					{
						Signif = 1.0 - Probabilities.FCDF(F, n2 - 1, n1 - 1);
						ConfInt[0] = 0;
						ConfInt[1] = F * Probabilities.FCDFInv(Alpha, n2 - 1, n1 - 1);
					}
					else
					{
						// As in the chi-square test, the smaller of the two tails is doubled.
						Signif = 2.0 * Math387.Min(Probabilities.FCDF(F, n2 - 1, n1 - 1), 1.0 - Probabilities.FCDF(F, n2 - 1, n1 - 1));
						ConfInt[0] = F * Probabilities.FCDFInv(0.5 * Alpha, n2 - 1, n1 - 1);
						ConfInt[1] = F * Probabilities.FCDFInv(1.0 - 0.5 * Alpha, n2 - 1, n1 - 1);
					}
					hRes = THypothesisResult.hrNotReject;
					// hrNan is also produced when F itself is NaN or infinite, as happens when
					// Data1 has zero variance.
					if (Math387.IsNanInf(Signif) || Math387.IsNanInf(Result))
						hRes = THypothesisResult.hrNan;
					else if (Signif <= Alpha)
						hRes = THypothesisResult.hrReject;
				}
				catch (Exception e) { Math387.ERaise("FTest : " + e.Message); }
				// F is returned even when hRes is hrNan.
				return Result;
			}
			///<summary>Kolmogorov-Smirnov 1-sample test for distribution shape</summary> 
			public static double GOFKolmogorov(TVec Data, out THypothesisResult hRes, out double Signif, TVec CDFx = null, TVec CDFy = null, THypothesisType hType = THypothesisType.htTwoTailed, double Alpha = 0.05 /*[0,1]*/)
			{
				int i;
				double Result = Math387.NAN;
				// These checks sit outside the try, so their messages are not given the
				// "GOFKolmogorov : " prefix.
				if (Data.Complex)
					Math387.ERaise("GOFKolmogorov: Data.Complex");
				if (Data.Length == 0)
					Math387.ERaise("GOFKolmogorov: Data.Length=0");
				hRes = THypothesisResult.hrNan; Signif = Math387.NAN;
				TVec CDF2, DataCDF2, SqrOut, Data2, xx;
				try
				{
					MtxVec.CreateIt(out CDF2, out DataCDF2, out SqrOut, out Data2);
					MtxVec.CreateIt(out xx);
					try
					{
						int Len = Data.Length;
						double Inv = 1.0 / (Len);
						// The sample is sorted in a copy, so the caller's vector keeps its order.
						Data2.Copy(Data);
						Data2.SortAscend();
						// SqrOut receives the distinct sorted values. xx receives the step heights
						// 0, then each cumulative fraction, so it has one element more than
						// SqrOut.
						EmpiricalCDF(Data2, SqrOut, xx);
						// Unless both CDFx and CDFy are given, the data are compared against a
						// normal distribution with mean 0 and deviation 1, without any rescaling.
						if ((CDFx == null) || (CDFy == null))
						{
							CDF2.Copy(SqrOut);
							Probabilities.NormalCDF(CDF2, 0, 1, DataCDF2);
						}
						else
						{
							if (CDFx.Length != CDFy.Length)
								Math387.ERaise("GOFKolmogorov: CDFx.Length <> CDFy.Length");
							CDF2.Copy(CDFx);
							// Data2 is reused to hold the sort order of CDFx, and CDFy is gathered
							// in that order so each x stays paired with its y.
							CDF2.SortAscend(Data2);
							DataCDF2.GatherByIndex(CDFy, Data2);
							TPiecePoly pp = new TPiecePoly();
							try
							{
								// The supplied CDF is interpolated linearly at each distinct
								// sample value.
								Polynoms.Linear1D(CDF2, DataCDF2, pp);
								pp.ValuesSorted = true;
								pp.Evaluate(SqrOut, DataCDF2);
							}
							finally { pp.Destroy(); }
						}
						SqrOut.Size(DataCDF2);
						Data2.Size(DataCDF2);
						// SqrOut gets the ECDF just before each step minus F(x), and Data2 gets
						// the ECDF just after the step minus F(x). With n = 4, xx[0] = 0, xx[1] =
						// 0.25 and F = 0.1, these are -0.1 and 0.15.
						SqrOut.Sub(xx, DataCDF2, 0, 0, 0, DataCDF2.Length);
						Data2.Sub(xx, DataCDF2, 1, 0, 0, DataCDF2.Length);
						if (hType == THypothesisType.htLeftTailed)
						{
							SqrOut.Sign(); Data2.Sign();
						}
						// Both deviation sets are joined so that one Max covers both sides of
						// every step.
						CDF2.Concat(SqrOut, Data2);
						double x;
						// The two-tailed case uses |deviation| and looks up the threshold at α/2.
						if (hType == THypothesisType.htTwoTailed)
						{
							x = 0.5 * Alpha;
							CDF2.Abs();
						}
						else
							x = Alpha;
						double D = CDF2.Max();
						Result = D;
						// D is scaled by a sample-size factor and floored at 0. For Len = 25 the
						// factor is 5 + 0.022 + 0.12 = 5.142, so D = 0.2 gives z ≈ 1.028.
						double z = Math387.Max(0.0, (System.Math.Sqrt(Len) + 0.11 / System.Math.Sqrt(Len) + 0.12) * D);
						double zz = z * z;
						if (hType == THypothesisType.htTwoTailed)
						{
							Signif = 0;
							// This is an alternating series of 51 terms, doubled and then clamped
							// to [0,1]. For z ≈ 1.028 the first term ≈ 0.1208 dominates, giving
							// Signif ≈ 0.241.
							for (i = 1; i <= 51; i++)
								Signif = Signif + System.Math.Exp(-2.0 * zz * (i * i)) * Math387.IntPower(-1.0, i - 1);
							Signif = 2.0 * Signif;
							Signif = Math387.Min(Math387.Max(0.0, Signif), 1.0);
						}
						else
							Signif = System.Math.Exp(-2.0 * zz);
						hRes = THypothesisResult.hrNan;
						// When x lies in [0.005, 0.1], the decision compares D with a threshold A
						// and ignores Signif. Otherwise it falls back to Signif ≤ Alpha.
						if ((x >= 0.005) && (x <= 0.1))
						{
							double A = 0;
							// Above 20 points A comes from a closed-form expression and is capped
							// at 1-x.
							if (Data.Length > 20)
							{
								double u = System.Math.Sqrt(-0.5 * System.Math.Log(x) * Inv) - 0.16693 * Inv;
								double v = Inv * System.Math.Sqrt(Inv);
								double w = -0.09037 * Math387.Log10(x) * System.Math.Sqrt(-Math387.Log10(x));
								double xx1 = 0.01515;
								double yy1 = Math387.Log10(x);
								A = u - v * (w + xx1 * (yy1 * yy1) - 0.08467 * x - 0.11143);
								A = Math387.Min(A, 1.0 - x);
							}
							else
							{
								// SqrOut is reused as the five grid points for x, and Data2 as a
								// table of 20 rows with five values each.
								SqrOut.SetIt(false, 0.005, 0.01, 0.025, 0.05, 0.1);
								Data2.SetIt(false,
									0.995, 0.99, 0.975, 0.95, 0.9,
									0.92929, 0.9, 0.84189, 0.77639, 0.68377,
									0.829, 0.78456, 0.7076, 0.63604, 0.56481,
									0.73424, 0.68887, 0.62394, 0.56522, 0.49265,
									0.66853, 0.62718, 0.56328, 0.50945, 0.44698,
									0.61661, 0.57741, 0.51926, 0.46799, 0.41037,
									0.57581, 0.53844, 0.48342, 0.43607, 0.38148,
									0.54179, 0.50654, 0.45427, 0.40962, 0.35831,
									0.51332, 0.4796, 0.43001, 0.38746, 0.3391,
									0.48893, 0.45662, 0.40925, 0.36866, 0.3226,
									0.4677, 0.4367, 0.39122, 0.35242, 0.30829,
									0.44905, 0.41918, 0.37543, 0.33815, 0.29577,
									0.43247, 0.40362, 0.36143, 0.32549, 0.2847,
									0.41762, 0.3897, 0.3489, 0.31417, 0.27481,
									0.4042, 0.37713, 0.3376, 0.30397, 0.26588,
									0.39201, 0.36571, 0.32733, 0.29472, 0.25778,
									0.38086, 0.35528, 0.31796, 0.28627, 0.25039,
									0.37062, 0.34569, 0.30936, 0.27851, 0.2436,
									0.36117, 0.33685, 0.30143, 0.27136, 0.23735,
									0.35241, 0.32866, 0.29408, 0.26473, 0.23156);
								// The table is narrowed to row Len-1, so Len = 3 selects elements
								// 10 to 14. Len lies between 1 and 20 here, which keeps the row
								// inside the 100 values.
								Data2.SetSubRange((Len - 1) * SqrOut.Length, SqrOut.Length);
								TPiecePoly pp = new TPiecePoly();
								try
								{
									Polynoms.Linear1D(SqrOut, Data2, pp);
									pp.ValuesSorted = true;
									// A is interpolated linearly at x across the five grid points.
									// An x equal to a grid point returns that entry exactly.
									pp.Evaluate(x, ref A);
								}
								finally { pp.Destroy(); }
							}
							// The hypothesis is kept while D does not exceed A.
							if (A >= D)
								hRes = THypothesisResult.hrNotReject;
							else
								hRes = THypothesisResult.hrReject;
						}
						else
						{
							hRes = THypothesisResult.hrNotReject;
							if (Signif <= Alpha)
								hRes = THypothesisResult.hrReject;
						}
					}
					finally { MtxVec.FreeIt(ref xx); MtxVec.FreeIt(ref CDF2, ref DataCDF2, ref SqrOut, ref Data2); }
				}
				catch (Exception e) { Math387.ERaise("GOFKolmogorov : " + e.Message); }
				return Result;
			}
			///<summary>Kolmogorov-Smirnov 2-sample test for distribution shape</summary> 
			public static double GOFKolmogorov(TVec Data1, TVec Data2, out THypothesisResult hRes, out double Signif, THypothesisType hType = THypothesisType.htTwoTailed, double Alpha = 0.05 /*[0,1]*/)
			{
				int i;
				double Result = Math387.NAN;
				if (Data1.Complex || Data2.Complex)
					Math387.ERaise("GOFKolmogorov: Data1.Complex or Data2.Complex");
				hRes = THypothesisResult.hrNan; Signif = Math387.NAN;
				TVec Union, tstat0, fstat, Cdf1, Cdf2;
				double[] XUnion = null;
				double[] Cdf1X = null;
				double[] Cdf2X = null;
				double[] DeltaFun = null;
				double[] TStat = null;
				try
				{
					MtxVec.CreateIt(out Union, out tstat0, out fstat);
					MtxVec.CreateIt(out Cdf1, out Cdf2);
					try
					{
						// The union holds both samples plus a -INF and a +INF entry, n1+n2+2
						// values in all, sorted so that both ends are sentinels.
						Union.Size(Data1.Length + Data2.Length + 2);
						Union.Copy(Data1, 0, 1, Data1.Length);
						Union.Copy(Data2, 0, Data1.Length + 1, Data2.Length);
						Union.Values[0] = -Math387.INF;
						Union.Values[Union.Length - 1] = Math387.INF;
						Union.SortAscend();
						// tstat0 and fstat start as zeroed counts, one for each union point.
						tstat0.Length = Union.Length;
						tstat0.SetZero();
						fstat.Length = Union.Length;
						fstat.SetZero();
						MtxVec.Enlist(Data1, Data2, ref Cdf1X, ref Cdf2X);
						// The arrays are taken with Enlist and handed back with DismissIt in the
						// finally before the vectors are used again.
						MtxVec.Enlist(Union, tstat0, fstat, ref XUnion, ref DeltaFun, ref TStat);
						try
						{
							// Through the Enlist order, DeltaFun fills tstat0 from Data1 and TStat
							// fills fstat from Data2.
							IntHist(Cdf1X, XUnion, ref DeltaFun);
							IntHist(Cdf2X, XUnion, ref TStat);
						}
						finally
						{
							MtxVec.DismissIt(ref Cdf1X, ref Cdf2X);
							MtxVec.DismissIt(Union, tstat0, fstat, ref XUnion, ref DeltaFun, ref TStat);
						}
						// Cumulative sums divided by their totals turn the counts into the two
						// ECDFs on the common grid.
						Cdf1.CumSum(tstat0);
						Cdf1.Scale(1.0 / tstat0.Sum());
						Cdf2.CumSum(fstat);
						Cdf2.Scale(1.0 / fstat.Sum());
						// The last grid point is dropped, so the difference runs over the first
						// Length-1 points.
						Union.Length = Cdf1.Length - 1;
						if (hType == THypothesisType.htTwoTailed)
						{
							// The two-tailed case uses max|F1-F2|, right-tailed uses F2-F1, and
							// left-tailed uses F1-F2.
							Union.Sub(Cdf1, Cdf2, 0, 0, 0, Cdf1.Length - 1);
							Union.Abs();
						}
						else if (hType == THypothesisType.htRightTailed)
							Union.Sub(Cdf2, Cdf1, 0, 0, 0, Cdf2.Length - 1);
						else
							Union.Sub(Cdf1, Cdf2, 0, 0, 0, Cdf1.Length - 1);
						double h = Union.Max();
						Result = h;
						// The effective size is n1·n2/(n1+n2); samples of 10 and 15 give 150/25 =
						// 6.
						double n1 = ((double)Data1.Length * (double)Data2.Length) / ((double)Data1.Length + (double)Data2.Length);
						double z = Math387.Max(0.0, (System.Math.Sqrt(n1) + 0.11 / System.Math.Sqrt(n1) + 0.12) * h);
						double zz = z * z;
						if (hType == THypothesisType.htTwoTailed)
						{
							Signif = 0;
							for (i = 1; i <= 51; i++)
								Signif = Signif + System.Math.Exp(-2.0 * zz * (i * i)) * Math387.IntPower(-1.0, i - 1);
							Signif = 2.0 * Signif;
							Signif = Math387.Min(Math387.Max(0.0, Signif), 1.0);
						}
						else
							Signif = System.Math.Exp(-2.0 * zz);
						// Unlike the one-sample test, the decision here rests only on Signif.
						hRes = THypothesisResult.hrNotReject;
						if (Math387.IsNanInf(Signif) || Math387.IsNanInf(Result))
							hRes = THypothesisResult.hrNan;
						else if (Signif <= Alpha)
							hRes = THypothesisResult.hrReject;
					}
					finally { MtxVec.FreeIt(ref Cdf1, ref Cdf2); MtxVec.FreeIt(ref Union, ref tstat0, ref fstat); }
				}
				catch (Exception e) { Math387.ERaise("GOFKolmogorov : " + e.Message); }
				return Result;
			}
			///<summary>Empirical CDF function: yCDF(x)</summary> 
			public static void EmpiricalCDF(TVec Data, TVec xCDF, TVec yCDF)
			{
				int n;
				TVec Dif, ind;
				MtxVec.CreateIt(out Dif, out ind);
				try
				{
					// Data is expected in ascending order, as GOFKolmogorov supplies it.
					n = Data.Length;
					Dif.Copy(Data);
					// Dif[i] > 0 marks the last copy of each value, and the appended 1 always
					// keeps the final element. For Data = [1,2,2,3] the flags are [1,0,1,1], the
					// kept indexes are 0, 2 and 3, and xCDF = [1,2,3].
					Dif.Difference(1);
					Dif.Resize(Dif.Length + 1, false);
					Dif.Values[Dif.Length - 1] = 1;
					ind.FindIndexes(Dif, ">", 0);
					xCDF.GatherByIndex(Data, ind);
					Dif.Size(n, false);
					// The ramp gives [0.25,0.5,0.75,1], and gathering at the kept indexes gives
					// [0.25,0.75,1]. The appended 0 is rotated to the front, giving
					// [0,0.25,0.75,1].
					Dif.Ramp(1.0 / n, 1.0 / n);
					yCDF.GatherByIndex(Dif, ind);
					yCDF.Resize(yCDF.Length + 1, false);
					yCDF.Values[yCDF.Length - 1] = 0;
					yCDF.Rotate(1);
				}
				finally { MtxVec.FreeIt(ref Dif, ref ind); }
			}
			///<summary>Goodness-of-Fit Chi^2 test from equal number of points observed and expected</summary> 
			public static void GOFChi2Test(TVec O, TVec E, int NumSamples, int DegF, out THypothesisResult hRes, out double Signif, THypothesisType hType = THypothesisType.htTwoTailed, double Alpha = 0.05 /*[0,1]*/)
			{
				if (O.Length != E.Length)
					Math387.ERaise("GOFChi2Test: O.Length <> E.Length");
				if (O.Complex || E.Complex)
					Math387.ERaise("GOFChi2Test: O.Complex or E.Complex");
				hRes = THypothesisResult.hrNan; Signif = Math387.NAN;
				try
				{
					TVec diff;
					MtxVec.CreateIt(out diff);
					try
					{
						// The statistic is Σ(O-E)²/E. For example, O = [10,20] and E = [15,15]
						// give 25/15 + 25/15 ≈ 3.33.
						diff.Sub(O, E);
						diff.Sqr();
						diff.Divide(E);
						// Terms that became infinite, from an E of zero with O different from it,
						// are replaced by 0 so they add nothing to the sum.
						diff.Replace(Math387.INF, 0.0, 1.0e-4);
						// DegF comes straight from the caller and sets the degrees of freedom of
						// the reference chi-square.
						Signif = Probabilities.ChiSquareCDF(diff.Sum(), DegF);
						// Right-tailed uses the upper tail, two-tailed doubles the smaller tail,
						// and left-tailed keeps the CDF value.
						if (hType == THypothesisType.htRightTailed)
							Signif = 1.0 - Signif;
						else if (hType == THypothesisType.htTwoTailed)
							Signif = 2.0 * Math387.Min(Signif, 1.0 - Signif);
						hRes = THypothesisResult.hrNotReject;
						if (Math387.IsNanInf(Signif))
							hRes = THypothesisResult.hrNan;
						else if (Signif <= Alpha)
							hRes = THypothesisResult.hrReject;
					}
					finally { MtxVec.FreeIt(ref diff); }
				}
				catch (Exception e) { Math387.ERaise("GOFChi2Test : " + e.Message); }
			}
		}
	}
}
