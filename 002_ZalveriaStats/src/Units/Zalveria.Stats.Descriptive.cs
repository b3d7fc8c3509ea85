/*
 * Computes descriptive statistics on real vectors and matrices: moments, several kinds of mean,
 * percentiles, ranks, histograms, covariance and correlation, plus a Weibull fit with
 * normal-approximation confidence bounds. Most methods reject complex input through ERaise. Most
 * allocate scratch vectors with CreateIt and release them in a finally block. Most rewrap any
 * exception as a new ERaise message prefixed with their own name. Several build on one another:
 * CorrCoef on the n - 1 Covariance, CumulativeHist on Histogram, InterQuartile and MeanT on
 * Percentile, and Mode on its sub-range overload.
 */
using System;
using Borland.Delphi;
using JalraVik;
using static Borland.Delphi.Units.System;
using static JalraVik.Units.Math387;
using static JalraVik.Units.MtxVec;
using static JalraVik.Units.Probabilities;

namespace Zalveria.Stats.Units
{
	public sealed partial class Statistics
	{
		/// <summary>
		/// Carries the running state of TiedRanks into AssignTiedRanks. IndVec maps sorted
		/// positions to original indexes, SRanks receives the ranks, SumRanks is the 1-based rank
		/// sum of the current run of equal values, and TieCount is that run's length.
		/// </summary>
		internal struct TiedRankState
		{
			public TVec IndVec;
			public double[] SRanks;
			public double SumRanks;
			public int TieCount;
		}

		/// <summary>
		/// Fits A and B with the iterative overload, then evaluates WeibullLike at that estimate to
		/// fill lInfHessian, whose two entries serve as the spread argument of NormalCDFInv around
		/// A and B. The bounds sit at the alpha/2 and 1 - alpha/2 quantiles, so the default alpha
		/// 0.05 uses the 0.025 and 0.975 points.
		/// </summary>
		public static void WeibullFit(TVec X, out double A, out double B, out double[] PCIA, out double[] PCIB, int MaxIter = 500, double Tolerance = 1e-8, double alpha = 0.05)
		{
			double[] lInfHessian = new double[2];
			A = 0;
			B = 0;
			PCIA = new double[2];
			PCIB = new double[2];

			if (X.Complex)
			{
				ERaise("WeibullFit: X.Complex=True");
			}

			try
			{
				TVec lEstPar, lTemp;
				CreateIt(out lEstPar, out lTemp);
				try
				{
					WeibullFit(X, out A, out B, MaxIter, Tolerance);
					lEstPar.Size(2);
					lEstPar[0] = A;
					lEstPar[1] = B;
					WeibullLike(lEstPar, new double[]{}, new Object[] { X, lTemp }, ref lInfHessian);
					PCIA[0] = NormalCDFInv(0.5 * alpha, A, lInfHessian[0]);
					PCIB[0] = NormalCDFInv(0.5 * alpha, B, lInfHessian[1]);
					PCIA[1] = NormalCDFInv(1 - 0.5 * alpha, A, lInfHessian[0]);
					PCIB[1] = NormalCDFInv(1 - 0.5 * alpha, B, lInfHessian[1]);
				}
				finally
				{
					FreeIt(ref lEstPar, ref lTemp);
				}
			}
			catch (Exception E)
			{
				ERaise($"WeibullFit : {E.Message}");
			}
		}

		/// <summary>
		/// Returns the squared L2 norm of X's deviations from its mean, divided by n when NormN is
		/// true or by n - 1 otherwise. For X = {1, 2, 3} the deviations are -1, 0, 1 and the
		/// squared norm is 2, so Result is 2/3 with NormN and 1 without.
		/// </summary>
		public static void Covariance(TVec X, out double Result, bool NormN = true)
		{
			Result = 0;
			if (X.Complex)
			{
				ERaise("Covariance: X.Complex");
			}
			try
			{
				TVec lTemp;
				CreateIt(out lTemp);
				try
				{
					lTemp.Add(X, -X.Mean());
					double ltemp = lTemp.NormL2();
					Result = ltemp * ltemp;

					if (NormN)
						Result = Result / X.Length;
					else
						Result = Result / (X.Length - 1);
				}
				finally
				{
					FreeIt(ref lTemp);
				}

			}
			catch (Exception E)
			{
				ERaise($"Covariance : {E.Message}");
			}
		}

		/// <summary>
		/// Stacks centred X and centred Y as the two rows of a 2 x n scratch matrix and multiplies
		/// it by its own transpose, giving a 2 x 2 Result. Entries [0,0] and [1,1] hold the sums of
		/// squares of X and Y, and the off-diagonal entries hold their cross-product sum, all
		/// divided by the element count or one less. Inputs must be real, equal in length and of
		/// the same class.
		/// </summary>
		public static void Covariance(TDenseMtxVec X, TDenseMtxVec Y, TMtx Result, bool NormN = true)
		{
			int lType;
			if (X.Length != Y.Length)
			{
				ERaise("Covariance: X.Length <> Y.Length");
			}

			if (X.Complex || Y.Complex)
			{
				ERaise("Covariance: X.Complex or Y.Complex");
			}

			if (!Equals(TObjectHelper.ClassType(X), TObjectHelper.ClassType(Y)))
			{
				ERaise("Covariance: X.Complex or Y.Complex");
			}

			try
			{
				TMtx lTemp;
				CreateIt(out lTemp);
				try
				{
					// A matrix is taken as one sample like a vector: the divisor is its element count.
					if (X is TMtx)
					{
						lType = ((TMtx)X).Rows * ((TMtx)X).Cols;
					}
					else
					{
						lType = X.Length;
					}
					lTemp.Size(2, X.Length);
					// Row 0 fills flat elements 0..n-1, so this sub-range writes row 0 and the
					// later one at offset n writes row 1. The full range must be restored before
					// each new sub-range and before the product.
					lTemp.SetSubRange(0, X.Length);
					lTemp.Add(X, -X.Mean());
					lTemp.SetFullRange();
					lTemp.SetSubRange(X.Length, Y.Length);
					lTemp.Add(Y, -Y.Mean());
					lTemp.SetFullRange();
					Result.Mul(lTemp, lTemp, TMtxOperation.opNone, TMtxOperation.opTrans);

					if (NormN)
						Result.Mul(1.0 / lType);
					else
						Result.Mul(1.0 / (lType - 1));
				}
				finally
				{
					FreeIt(ref lTemp);
				}
			}
			catch (Exception E)
			{
				ERaise($"Covariance : {E.Message}");
			}
		}

		/// <summary>
		/// Treats each column of X as a variable and each row as an observation. The column means
		/// are subtracted from every row, then the transpose times the matrix gives a Cols x Cols
		/// Result, divided by Rows, or by Rows - 1 when NormN is false.
		/// </summary>
		public static void Covariance(TMtx X, TMtx Result, bool NormN = true)
		{
			if (X.Complex)
			{
				ERaise("Covariance: X.Complex");
			}

			int lType;
			try
			{
				lType = X.Rows;
				TMtx lTemp;
				CreateIt(out lTemp);
				TVec lMean;
				CreateIt(out lMean);
				try
				{

					X.MeanCols(lMean);
					lTemp.Copy(X);
					for (int i = 0; i < lTemp.Rows; i++)
					{
						// Adds -1 times lMean to the Cols elements starting at flat offset i *
						// Cols, which centres one row per pass.
						lTemp.AddScaled(lMean, -1.0, 0, i * lTemp.Cols, lTemp.Cols);
					}
					Result.Mul(lTemp, lTemp, TMtxOperation.opTrans, TMtxOperation.opNone);
					if (NormN)
						Result.Mul(1.0 / lType);
					else
						Result.Mul(1.0 / (lType - 1));
				}
				finally
				{
					FreeIt(ref lTemp);
					FreeIt(ref lMean);
				}
			}
			catch (Exception E)
			{
				ERaise($"Covariance : {E.Message}");
			}
		}

		/// <summary>
		/// Uses the n - 1 covariance and hands Result to IntPearsonCorr, which receives only Result
		/// and so works on it in place.
		/// </summary>
		public static void CorrCoef(TDenseMtxVec X, TDenseMtxVec Y, TMtx Result)
		{
			try
			{
				Covariance(X, Y, Result, false);
				IntPearsonCorr(Result);
			}
			catch (Exception E)
			{
				ERaise($"CorrCoef : {E.Message}");
			}
		}

		/// <summary>
		/// Reads the X-Y coefficient r from Result[0, 1] and sets tValue = r * sqrt((n - 2) / (1 -
		/// r²)). For r = 0.5 and n = 10 this is 0.5 * sqrt(8 / 0.75), about 1.63.
		/// </summary>
		public static void CorrCoef(TDenseMtxVec X, TDenseMtxVec Y, TMtx Result, ref double tValue)
		{
			try
			{
				double val;
				Covariance(X, Y, Result, false);
				IntPearsonCorr(Result);
				val = Result[0, 1];
				tValue = val * Sqrt(((X.Length - 2) / (1 - val * val)));
			}
			catch (Exception E)
			{
				ERaise($"CorrCoef : {E.Message}");
			}
		}

		public static void CorrCoef(TMtx X, TMtx Result)
		{
			try
			{
				Covariance(X, Result, false);
				IntPearsonCorr(Result);
			}
			catch (Exception E)
			{
				ERaise($"CorrCoef : {E.Message}");
			}
		}

		/// <summary>
		/// Counts Data into NumBins equal-width bins over [Min, Max]; note that Max precedes Min in
		/// the parameter list. When Min equals Max the range is widened around that value. For
		/// example, with both at 5 and NumBins 4, Min becomes 2.5 and Max 7.5, so each bin is 1.25
		/// wide.
		/// </summary>
		public static void Histogram(TVec Data, int NumBins, TVec Results, TVec Bins, bool CenterBins, double Max, double Min)
		{
			int lI;
			if (Data.Complex)
			{
				ERaise("Histogram : Data.Complex = true");
			}

			if (NumBins <= 0)
			{
				ERaise("Histogram : NumBins <= 0");
			}

			try
			{
				if (Min == Max)
				{
					Min = Min - Floor(0.5 * NumBins) - 0.5;
					Max = Max + Ceil(0.5 * NumBins) + 0.5;
				}
				double lRange = Max - Min;
				double lDelta = lRange / NumBins;
				double lESF = NumBins / lRange;
				Results.Size(NumBins);
				int lOutOfBounds = 0;
				// Bins receives NumBins centres when CenterBins is set, otherwise NumBins + 1
				// edges starting at Min.
				if (CenterBins)
				{
					Bins.Size(NumBins);
					Bins.Ramp(Min + 0.5 * lDelta, lDelta);
				}
				else
				{
					Bins.Size(NumBins + 1);
					Bins.Ramp(Min, lDelta);
				}

				Results.SetZero();
				for (int i = 0; i < Data.Length; i++)
				{
					// The value's position in bin units, (value - Min) * NumBins / range, is
					// passed to __nc995c433d07adee8dfab3c3e and cast to an int bin index.
					lI = (int)__nc995c433d07adee8dfab3c3e((Data.Values[i] - Min) * lESF);

					// Negative indices, from values below Min, are counted nowhere. Indices at or
					// above NumBins are tallied and added to the last bin after the loop.
					if (lI >= 0 && lI < NumBins)
					{
						Results.Values[lI] = Results.Values[lI] + 1;
					}
					else if (lI >= NumBins)
					{
						lOutOfBounds++;
					}
				}

				Results.Values[NumBins - 1] = Results.Values[NumBins - 1] + lOutOfBounds;
			}
			catch (Exception E)
			{
				ERaise($"Histogram : {E.Message}");
			}
		}

		/// <summary>
		/// Uses the data's own extremes as the range, so no value lies below Min.
		/// </summary>
		public static void Histogram(TVec Data, int NumBins, TVec Results, TVec Bins, bool CenterBins = false)
		{
			Histogram(Data, NumBins, Results, Bins, CenterBins, Data.Max(), Data.Min());
		}

		/// <summary>
		/// Treats Bins as bin centres. Edges fall halfway between neighbouring centres, with the
		/// first edge half a gap below the first centre and the last edge on the last centre. The
		/// outer edges are then stretched to cover the data's min and max, and a -INF edge is put
		/// in front. For centres 1, 2, 3 and data within that span, the edges start as -INF, 0.5,
		/// 1.5, 2.5, 3.
		/// </summary>
		public static void Histogram(TVec Data, TVec Bins, TVec Results)
		{
			double lMin, lMax;
			double[] lData = default, lBins = default, lHist = default;
			int lBinCount = Bins.Length;

			if (Data.Complex)
			{
				ERaise("Histogram : Data.Complex = true");
			}

			if (lBinCount < 1)
			{
				ERaise("Histogram : Bins.Length < 1");
			}

			try
			{
				Results.Size(Bins);
				lMin = Data.Min();
				lMax = Data.Max();
				if (lMin == lMax)
				{
					lMin = lMin - Floor(0.5 * lBinCount) - 0.5;
					lMax = lMax + Ceil(0.5 * lBinCount) + 0.5;
				}
				TVec lTemp1, lTemp2;
				CreateIt(out lTemp1, out lTemp2);
				lTemp1.Size(lBinCount + 2);
				lTemp2.Size(lTemp1);

				try
				{
					lTemp2.Difference(Bins, 0, 0, lBinCount);
					lTemp2.Mul(0.5);
					// Zeroing the last half-gap puts the final upper edge exactly on the last
					// centre.
					lTemp2.Values[lBinCount - 1] = 0;
					lTemp1.Values[1] = Bins.Values[0] - lTemp2.Values[0];
					lTemp1.Add(Bins, lTemp2, 0, 0, 2, lBinCount);
					lTemp1.Values[1] = Min(lTemp1.Values[1], lMin);
					lTemp1.Values[lBinCount + 1] = Max(lTemp1.Values[lBinCount + 1], lMax);
					lTemp1.Values[0] = -INF;
					for (int i = 1; i < lTemp1.Length; i++)
					{
						lTemp1.Values[i] = lTemp1.Values[i] + Max(2.220446049250313e-16, 2.220446049250313e-16 * System.Math.Abs(lTemp1.Values[i]));
					}
					lTemp2.SetZero();
					Enlist(Data, lTemp1, lTemp2, ref lData, ref lBins, ref lHist);
					try
					{
						IntHist(lData, lBins, ref lHist);
					}
					finally
					{
						// lHist has one slot more at each end than Results. Slots 1..lBinCount
						// become the result bins, and the two outer slots are added to the first
						// and last bin. This runs in finally, after IntHist whether or not it
						// succeeded.
						Results.Length = lBinCount;
						Results.CopyFromArray(lHist, 1, 0, lBinCount);
						Results.Values[0] = Results.Values[0] + lHist[0];
						Results.Values[lBinCount - 1] = Results.Values[lBinCount - 1] + lHist[lBinCount + 1];
						DismissIt(ref lData, ref lBins, ref lHist);
					}
				}
				finally
				{
					FreeIt(ref lTemp1, ref lTemp2);
				}
			}
			catch (Exception E)
			{
				ERaise($"Histogram : {E.Message}");
			}
		}

		/// <summary>
		/// Returns the 75th minus the 25th percentile under the chosen method. Any exception,
		/// including the complex-input error raised inside Percentile, yields 0 instead of being
		/// passed on.
		/// </summary>
		public static double InterQuartile(TVec X, TPercentileMethod Method = TPercentileMethod.pctMethodNPlus)
		{
			try
			{
				double lq25, lq75;
				lq75 = Percentile(X, 0.75, Method);
				lq25 = Percentile(X, 0.25, Method);
				return lq75 - lq25;
			}
			catch (Exception)
			{
				return 0;
			}
		}

		/// <summary>
		/// Closes a run of equal values spanning sorted positions AStart..AEnd: every member gets
		/// the average rank, SumRanks divided by the run length. Adjustment grows by t(t² - 1)/2
		/// for a run of t, e.g. 3 for t = 2 and 12 for t = 3. The caller keeps TieCount equal to
		/// AEnd - AStart + 1.
		/// </summary>
		internal static void AssignTiedRanks(ref double Adjustment, ref TiedRankState state, int AStart, int AEnd)
		{
			state.SumRanks = state.SumRanks / (AEnd - AStart + 1);
			for (int i = AStart; i <= AEnd; i++)
			{
				state.SRanks[state.IndVec.IValues[i]] = state.SumRanks;
			}

			Adjustment = Adjustment + state.TieCount * (state.TieCount * state.TieCount - 1) * 0.5;
		}

		/// <summary>
		/// Gives 1-based ranks with ties averaged, in Data's original order, and returns the
		/// tie-correction sum in Adjustment. For Data = {5, 5, 7}, positions 0 and 1 tie with
		/// SumRanks 1 + 2 = 3, so both get 1.5 and Adjustment becomes 3, while 7 gets rank 3. Empty
		/// Data leaves rks untouched and Adjustment at 0.
		/// </summary>
		public static void TiedRanks(TVec Data, TVec rks, out double Adjustment)
		{
			TiedRankState a = default;
			double[] lData = default;
			Adjustment = 0;
			if (Data.Length > 0)
			{
				TVec LSortIndex;
				CreateIt(out LSortIndex, out a.IndVec);
				try
				{
					LSortIndex.Copy(Data);
					LSortIndex.SortAscend(a.IndVec);
					rks.Size(a.IndVec);
					Enlist(LSortIndex, ref lData);
					Enlist(rks, ref a.SRanks);
					a.TieCount = 1;
					a.SumRanks = 1;
					Adjustment = 0;
					// Walks adjacent sorted pairs. SumRanks holds the rank sum of the current run,
					// so a new run restarts it at i + 2, the 1-based rank of position i + 1.
					for (int i = 0; i <= LSortIndex.Length - 2; i++)
					{
						if (lData[i] == lData[i + 1])
						{
							a.TieCount = a.TieCount + 1;
							a.SumRanks = a.SumRanks + i + 2;
						}
						else if (a.TieCount > 1)
						{
							AssignTiedRanks(ref Adjustment, ref a, i - a.TieCount + 1, i);
							a.TieCount = 1;
							a.SumRanks = i + 2;
						}
						else
						{
							a.SumRanks = i + 2;
							// A value that ties with nothing takes its own rank, i + 1, directly.
							a.SRanks[a.IndVec.IValues[i]] = i + 1;
						}
					}

					// The loop stops one short of the last element, so the final run is closed
					// here; this also ranks a single-element Data as 1.
					if (a.TieCount > 1)
					{
						AssignTiedRanks(ref Adjustment, ref a, Data.Length - a.TieCount, Data.Length - 1);
					}
					else
					{
						a.SRanks[a.IndVec.IValues[LSortIndex.Length - 1]] = LSortIndex.Length;
					}
				}
				finally
				{
					DismissIt(ref lData);
					DismissIt(rks, ref a.SRanks);
					FreeIt(ref LSortIndex, ref a.IndVec);
				}
			}
		}

		/// <summary>
		/// Assigns 1-based ranks in the original order; a sorted copy is used, so Data stays as it is.
		/// </summary>
		public static void Ranks(TVec Data, TVec rks)
		{
			// Equal values are not averaged as in TiedRanks; they get distinct consecutive ranks
			// in the order SortAscend leaves them. For {30, 10, 20} rks becomes {3, 1, 2}.
			TVec lSortIndex, lSorted;
			CreateIt(out lSortIndex, out lSorted);
			try
			{
				lSorted.Copy(Data);
				lSorted.SortAscend(lSortIndex);
				rks.Size(Data);
				for (int i = 0; i < lSortIndex.Length; i++)
				{
					rks.Values[lSortIndex.IValues[i]] = i + 1;
				}
			}
			finally
			{
				FreeIt(ref lSortIndex, ref lSorted);
			}
		}

		/// <summary>
		/// Geometric mean, the exp of the mean of the logarithms: {1, 4} gives exp(ln 4 / 2) = 2.
		/// </summary>
		public static double MeanG(TVec Data)
		{
			double Result = NAN;
			if (Data.Complex)
			{
				ERaise("MeanGData.Complex = true");
			}

			try
			{
				TVec temp;
				CreateIt(out temp);
				try
				{
					Result = Exp(temp.Ln(Data)
						.Sum() / Data.Length);
				}
				finally
				{
					FreeIt(ref temp);
				}
			}
			catch (Exception E)
			{
				ERaise($"MeanG : {E.Message}");
			}

			return Result;
		}

		/// <summary>
		/// Harmonic mean, the reciprocal of the mean of reciprocals: {1, 4} gives 1 / 0.625 = 1.6.
		/// </summary>
		public static double MeanH(TVec Data)
		{
			double Result = NAN;
			if (Data.Complex)
			{
				ERaise("MeanHData.Complex = true");
			}

			try
			{
				TVec temp;
				CreateIt(out temp);
				try
				{
					temp.Inv(Data);
					Result = temp.Mean();
					Result = 1.0 / Result;
				}
				finally
				{
					FreeIt(ref temp);
				}
			}
			catch (Exception E)
			{
				ERaise($"MeanH : {E.Message}");
			}

			return Result;
		}

		/// <summary>
		/// Trimmed mean that keeps only values between the alpha/2 and 1 - alpha/2 percentiles,
		/// inclusive, using Percentile's default method. A 0/1 mask marks the kept values, so the
		/// masked sum divided by the mask sum averages just those. With alpha 0.05, roughly the
		/// lowest and highest 2.5% fall away.
		/// </summary>
		public static double MeanT(TVec Data, double alpha = 0.05)
		{
			double lLow, lHigh;
			double Result = NAN;

			if (Data.Complex)
			{
				ERaise("MeanTData.Complex = true");
			}

			if (alpha >= 1 || alpha < 0)
			{
				ERaise("MeanT(Percent >= 100) or (Percent < 0)");
			}

			try
			{
				int lCnt = Data.Length;
				lLow = Percentile(Data, 0.5 * alpha);
				lHigh = Percentile(Data, 1 - alpha * 0.5);

				TVec temp, temp2;
				CreateIt(out temp, out temp2);
				temp.Size(lCnt, false);

				try
				{
					for (int i = 0; i < lCnt; i++)
					{
						if (Data.Values[i] >= lLow && Data.Values[i] <= lHigh)
						{
							temp.Values[i] = 1;
						}
						else
						{
							temp.Values[i] = 0;
						}
					}

					temp2.Mul(Data, temp);
					Result = temp2.Sum() / temp.Sum();
				}
				finally
				{
					FreeIt(ref temp, ref temp2);
				}
			}
			catch (Exception E)
			{
				ERaise($"MeanT : {E.Message}");
			}

			return Result;
		}

		public static double Mode(TVec Src)
		{
			double Result = NAN;
			if (Src.Complex)
			{
				ERaise("ModeComplex = true");
			}

			try
			{
				Result = Mode(Src, 0, Src.Length);
			}
			catch (Exception E)
			{
				ERaise($"Mode : {E.Message}");
			}

			return Result;
		}

		/// <summary>
		/// Finds the most frequent value among Len elements from SrcIndex. It limits Src to that
		/// sub-range, lets Unique fill mtemp and ctemp, then takes the mtemp entry at ctemp's
		/// maximum. When that maximum is 1, no value repeats and the result stays NAN.
		/// </summary>
		public static double Mode(TVec Src, int SrcIndex, int Len)
		{
			double Result = NAN;
			if (Src.Complex)
			{
				ERaise("ModeComplex = true");
			}

			try
			{
				TVec mtemp, ctemp;
				CreateIt(out mtemp, out ctemp);
				try
				{
					Src.SetSubRange(SrcIndex, Len);
					Unique(Src, mtemp, ctemp);
					ctemp.Max(out double Res, out int lIndex);
					if (Res != 1.0f)
					{
						Result = mtemp.Values[lIndex];
					}
					Src.SetSubRange();
				}
				finally
				{
					FreeIt(ref mtemp, ref ctemp);
				}
			}
			catch (Exception E)
			{
				ERaise($"Mode : {E.Message}");
			}

			return Result;
		}

		/// <summary>
		/// Central moment of order AOrder about AMean: deviations, scaled by 1.0, are raised to
		/// AOrder and averaged. X = {1, 3}, AMean 2, AOrder 2 gives 1. Orders 1 and below return 0
		/// after only the complex check.
		/// </summary>
		public static double Moment(TVec X, double AMean, int AOrder)
		{
			double Result = NAN;
			if (X.Complex)
			{
				ERaise("Moment : X.Complex = true");
			}

			if (AOrder <= 1)
			{
				Result = 0;
			}
			else
			{
				try
				{
					TVec Temp;
					CreateIt(out Temp);
					try
					{
						Temp.Normalize(X, AMean, 1.0);
						Temp.IntPower(AOrder);
						Result = Temp.Mean();
					}
					finally
					{
						FreeIt(ref Temp);
					}
				}
				catch (Exception E)
				{
					ERaise($"Moment : {E.Message}");
				}
			}

			return Result;
		}

		/// <summary>
		/// Turns the histogram into cumulative shares. The total is taken before CumSum, and
		/// dividing by it makes the last bin 1; counts {1, 2, 1}, for example, become {0.25, 0.75,
		/// 1}.
		/// </summary>
		public static void CumulativeHist(TVec Data, int NumBins, TVec Results, TVec Bins, bool CenterBins = false)
		{
			Histogram(Data, NumBins, Results, Bins, CenterBins);
			double SumFreqs = Results.Sum();
			Results.CumSum(0, -1);
			Results.Mul(1.0 / SumFreqs);
		}

		/// <summary>
		/// Same steps as the other overload, on bins given as centres.
		/// </summary>
		public static void CumulativeHist(TVec Data, TVec Bins, TVec Results)
		{
			Histogram(Data, Bins, Results);
			double SumFreqs = Results.Sum();
			Results.CumSum(0, -1);
			Results.Mul(1.0 / SumFreqs);
		}

		/// <summary>
		/// Sorts a copy, so X keeps its order, and passes it to IntPercentile with P as a fraction
		/// in [0, 1], e.g. 0.25 for the first quartile.
		/// </summary>
		public static double Percentile(TVec X, double P, TPercentileMethod Method = TPercentileMethod.pctMethodNPlus)
		{
			TVec lSorted;
			double Result = 0;
			if (X.Complex)
			{
				ERaise("Percentile: X.Complex");
			}
			if (P < 0 || P > 1)
			{
				ERaise("Percentile:(p<0) or (p>1)");
			}

			try
			{
				lSorted = new TVec();
				lSorted.Copy(X);
				lSorted.SortAscend();
				try
				{
					Result = IntPercentile(lSorted, P, Method);
				}
				finally
				{
					TObjectHelper.Free(lSorted);
				}
			}
			catch (Exception E)
			{
				ERaise($"Percentile : {E.Message}");
			}

			return Result;
		}
	}
}
