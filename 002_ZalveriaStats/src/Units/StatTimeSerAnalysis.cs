/*
 * Provides univariate time-series tools: autocovariance, ACF and PACF, exponential smoothing,
 * moving averages, ARMA and ARIMA fitting, likelihood, simulation and forecasting, ARAR filtering,
 * and Box–Cox and Ljung–Box helpers. The smoothing, lag-filter and likelihood objectives share one
 * signature (parameter vector, double[] constants, object[] work vectors), so Optimization.Simplex
 * can minimize them and the caller can then run them once more to refill outputs at the chosen
 * parameters. Forecasts build model autocovariances with ARMAAcf, split the resulting Toeplitz
 * matrix into data and future blocks, and condition with Blip. Scratch objects come from
 * MtxVec.CreateIt and are released in finally blocks.
 */
using System;
using System.Runtime.InteropServices;

using JalraVik;
using JalraVik.Units;


namespace Zalveria.Stats.Units
{

	/// <summary>
	/// Holds only static methods; the objective functions and helpers are internal and are reached
	/// through the public fitting, smoothing and forecasting wrappers.
	/// </summary>
	public sealed class StatTimeSerAnalysis
	{
		/// <summary>
		/// Coefficient standard errors from autocovariances: builds the symmetric Toeplitz matrix
		/// of gamma, inverts it, takes its diagonal, scales by varEst/N and takes square roots.
		/// Example: gamma = [4/3], varEst = 1 and N = 100 give sqrt(0.75 × 0.01) ≈ 0.087.
		/// </summary>
		internal static void YWBurgStdErrs(TVec gamma, TVec StdErrs, double varEst, int N)
		{
			TMtx toeplMtx;
			MtxVec.CreateIt(out toeplMtx);
			try
			{
				toeplMtx.Toeplitz(gamma);
				toeplMtx.Inv(TMtxType.mtSymmetric);
				StdErrs.Diag(toeplMtx, 0);
				StdErrs.Mul(varEst / N);
				StdErrs.Sqrt();
			}
			finally
			{
				MtxVec.FreeIt(ref toeplMtx);
			}
		}

		/// <summary>
		/// Conditions the future block on the observed block: with Vxx = cov(x), Vyx = cov(y, x)
		/// and Vyy = cov(y), it writes zh = muy + Vyx·Vxx⁻¹·(x − mux) and Vp = Vyy −
		/// Vyx·Vxx⁻¹·Vyx'. Vxx is overwritten by its Cholesky factor. Vp is written only in the
		/// last steps, which is why the forecasters can pass the full Toeplitz matrix they copied
		/// the three blocks from.
		/// </summary>
		internal static void Blip(TMtx Vxx, TMtx Vyx, TMtx Vyy, TMtx Vp, TVec mux, TVec muy, TVec x, TVec zh)
		{
			TMtx v1, res;
			MtxVec.CreateIt(out v1, out res);
			TVec v2, v3, zhv2v3;
			MtxVec.CreateIt(out v2, out v3, out zhv2v3);

			try
			{
				v2.Copy(x);
				v2.Sub(mux);
				// Column 0 holds x − mux and the remaining columns hold Vyx transposed, so one
				// triangular solve handles the data and the cross-covariance together.
				v1.Size(x.Length, 1 + Vyx.Rows);
				v1.SetCol(v2, 0);
				v1.Copy(Vyx, 0, 0, 0, 1, Vyx.Rows, Vyx.Cols, true);

				// Cholesky factors Vxx in place as L·L'; the lower-triangle flags make the
				// following LUSolve a forward substitution, so res = L⁻¹·[x − mux | Vyx'].
				Vxx.Cholesky();
				Vxx.TriangleUnit = false;
				Vxx.TriangleForm = TTriangleForm.tfLower;
				Vxx.LUSolve(v1, res, TMtxType.mtTriangle, TMtxOperation.opNone);
				zhv2v3.GetCol(res, 0);
				// Dropping column 0 leaves L⁻¹·Vyx'; after the transpose, v1·zhv2v3 equals
				// Vyx·Vxx⁻¹·(x − mux).
				v1.Size(res.Rows, res.Cols - 1);
				v1.Copy(res, 0, 1, 0, 0, res.Rows, res.Cols - 1, false);
				zh.Copy(muy);
				v1.Transp();
				v2.TensorProd(v1, zhv2v3, TMtxType.mtGeneral, TMtxOperation.opNone);

				zh.Add(v2);
				// v1·v1' equals Vyx·Vxx⁻¹·Vyx'; negating it and adding Vyy leaves the conditional
				// covariance of the future values.
				Vp.Mul(v1, v1, TMtxOperation.opNone, TMtxOperation.opTrans);
				Vp.Sign();
				Vp.Add(Vyy);
			}
			finally
			{
				MtxVec.FreeIt(ref v1, ref res);
				MtxVec.FreeIt(ref v2, ref v3, ref zhv2v3);
			}
		}

		/// <summary>
		/// Objective for ARMA likelihood: Pars holds Con[0] AR coefficients followed by the MA
		/// coefficients, and OConst supplies work objects in the order data, diagonal, ACF, two
		/// column vectors, factor, right-hand side and solution. Returns N·ln σ² + ln det R, the −2
		/// log-likelihood up to a constant with R the model autocorrelation matrix and σ² and the
		/// mean profiled out. It returns Double.MaxValue when there are no MA terms, the MA part
		/// fails the root check, or the factorization fails, so a minimizer moves away from such
		/// points.
		/// </summary>
		internal static double ARMALikeLQ(TVec Pars, [In] double[] Con, [In] params object[] OConst)
		{
			int i, N, Np, Nt;
			double result = System.Double.MaxValue;
			TVec y = (TVec)OConst[0];
			TVec diagL = (TVec)OConst[1];
			TVec acf = (TVec)OConst[2];
			TVec p = (TVec)OConst[3], t = (TVec)OConst[4];
			TMtx AtA = (TMtx)OConst[5];
			TMtx RHS = (TMtx)OConst[6];
			TMtx Sol = (TMtx)OConst[7];
			double sigma2, detL, K, k, r;

			Np = (int)Con[0];
			// Nt = Pars.Length − Np; for example Np = 2 with five parameters leaves three MA
			// coefficients.
			Nt = (Pars.Length - 1 - Np + 1);
			N = y.Length;
			p.Size(Np);
			t.Size(Nt);
			for (i = 0; i <= Np - 1; ++i)
				p.Values[i] = Pars[i];
			for (i = Np; i <= Pars.Length - 1; ++i)
				t.Values[i - Np] = Pars[i];

			// CheckARMACoeffs with Causality false applies the root test to the MA coefficients
			// without negating them.
			if (Nt > 0 && CheckARMACoeffs(t, false))
			{
				// The ACF is normalized, so R has ones on its diagonal and the innovation variance
				// is handled by sigma2 below.
				ARMAAcf(p, t, N - 1, acf, true);
				AtA.Toeplitz(acf);
				AtA.TriangleForm = TTriangleForm.tfLower;
				AtA.TriangleUnit = false;
				// If the factorization reports failure, result keeps Double.MaxValue.
				if (AtA.Cholesky())
				{
					// Column 0 of the right-hand side is the data and column 1 is all ones; the
					// triangular solve whitens both, so the p and t work vectors receive the
					// whitened series and the whitened constant.
					RHS.Size(N, 2);
					RHS.SetVal(1);
					RHS.SetCol(y, 0);
					AtA.TriangleForm = TTriangleForm.tfUpper;
					AtA.LUSolve(RHS, Sol, TMtxType.mtTriangle, TMtxOperation.opTrans);

					p.GetCol(Sol, 0);
					t.GetCol(Sol, 1);
					diagL.Diag(AtA, 0);
					diagL.Product(out detL);
					// Subtracting r·t projects the whitened constant out of the whitened data,
					// which removes the generalized least-squares mean; p then holds the
					// residuals, and because p is the caller's object (Residuals in ARMAMLE) they
					// stay there after the call.
					k = p.DotProd(t);
					K = t.NormL2();
					r = k / (K * K);
					p.AddScaled(t, -r);
					double v = p.NormL2();
					// det R = detL², so ln(detL·detL) adds the log-determinant term to N·ln σ².
					sigma2 = v * v / N;
					result = N * System.Math.Log(sigma2) + System.Math.Log(detL * detL);
				}
			}
			return result;
		}

		/// <summary>
		/// Objective for single exponential smoothing: Pars[0] is the smoothing constant,
		/// Constants[0] the start method, PConstants the data x, the smoothed output s and an error
		/// scratch e. The caller sizes s to Y.Length − 1, so the last observation is only a target,
		/// and the result is the mean squared one-step error x[i+1] − s[i]. Example: x = [10, 12,
		/// 11], A = 0.5, start method 0 give s = [10, 11], errors [2, 0] and a result of 2.
		/// </summary>
		internal static double SingleExpLike(TVec Pars, [In] double[] Constants, [In] params object[] PConstants)
		{
			int i, N;
			TVec x, s, e;
			double result, A;

			N = (int)Constants[0];
			x = (TVec)PConstants[0];
			s = (TVec)PConstants[1];
			e = (TVec)PConstants[2];
			// Start method 1 seeds s[0] with the mean of the first four observations, so the data
			// need at least four values; any other method uses x[0].
			A = Pars[0];

			//init
			if (N == 1) s.Values[0] = x.Mean(0, 4);
			else s.Values[0] = x.Values[0];

			//smooth series
			for (i = 1; i <= s.Length - 1; ++i)
			{
				// A = 0 keeps s at its start value and A = 1 makes s copy x.
				s.Values[i] = s.Values[i - 1] + A * (x.Values[i] - s.Values[i - 1]);
			}
			//find mse
			e.Sub(x, s, 1, 0, 0, s.Length);
			result = (e.SumOfSquares()) / e.Length;
			return result;
		}

		/// <summary>
		/// Objective for trend-corrected smoothing: Pars = [A, G], Constants[0] picks the initial
		/// slope, and PConstants = data x, level s, slope b and error scratch e. The one-step
		/// forecast s[i] + b[i] is compared with x[i+1], and the mean squared error over x.Length −
		/// 1 forecasts is returned. Example: x = [1, 2, 4], A = G = 0.5 and the default start give
		/// s = [1, 2, 3.5], b = [1, 1, 1.25], errors [0, −1] and a result of 0.5.
		/// </summary>
		internal static double DoubleExpLike(TVec Pars, [In] double[] Constants, [In] params object[] PConstants)
		{
			int i, N;
			TVec x, s, e, b;
			double result;
			double A, G;

			N = (int)Constants[0];
			x = (TVec)PConstants[0];
			s = (TVec)PConstants[1];
			b = (TVec)PConstants[2];
			e = (TVec)PConstants[3];
			A = Pars[0];
			G = Pars[1];

			//init
			s.Values[0] = x.Values[0];
			// Initial slope: method 1 averages the first three steps (needs four points), method 2
			// averages the steps over the whole series, and any other value takes the first
			// difference.
			if (N == 1)
				b.Values[0] = (x.Values[3] - x.Values[0]) / 3;
			else if (N == 2)
				b.Values[0] = (x.Values[x.Length - 1] - x.Values[0]) / (x.Length - 1);
			else
				b.Values[0] = x.Values[1] - x.Values[0];

			//smooth series
			for (i = 1; i <= s.Length - 1; ++i)
			{
				s.Values[i] = A * x.Values[i] + (1 - A) * (s.Values[i - 1] + b.Values[i - 1]);
				b.Values[i] = G * (s.Values[i] - s.Values[i - 1]) + (1 - G) * b.Values[i - 1];
			}
			//find mse
			e.Add(s, b);
			e.Sub(x, 1, 0, s.Length - 1);
			// Restricts e to the x.Length − 1 compared entries, so a longer e (DoubleExpSmooth
			// sizes it like Y) does not add its final forecast-only entry; SetSubRange()
			// afterwards restores the full view for the caller.
			e.SetSubRange(0, x.Length - 1);
			result = e.SumOfSquares() / e.Length;
			e.SetSubRange();
			return result;
		}

		/// <summary>
		/// Objective for seasonal smoothing with multiplicative seasonal factors: Pars = [A, B, G]
		/// for level, season and trend, Constants[0] is the period, and PConstants = data x, level
		/// e, trend s, seasonal factors b and scratch l. Starting values come from the first two
		/// periods, so x needs at least two full periods. Returns the mean squared difference
		/// between (level + trend)·season and x shifted by one period.
		/// </summary>
		internal static double TripleExpLike(TVec Pars, [In] double[] Constants,
			[In] params object[] PConstants)
		{
			int i, N;
			double result, A, B, G;
			TVec x, s, e, b, l;
			int Period;

			Period = (int)Constants[0];
			x = (TVec)PConstants[0];
			e = (TVec)PConstants[1];
			s = (TVec)PConstants[2];
			b = (TVec)PConstants[3];
			l = (TVec)PConstants[4];
			A = Pars[0];
			B = Pars[1];
			G = Pars[2];
			int k;

			// N counts whole periods, e.g. 12 points with period 4 give 3; l temporarily holds
			// each period's mean.
			N = x.Length / Period;
			l.Size(N, false);
			for (i = 0; i <= N - 1; ++i)
			{
				l.Values[i] = x.Mean(i * Period, Period);
			}

			// The initial trend averages (x[i+Period] − x[i])/Period over the first period, and
			// initial seasonal factor i averages x divided by its period mean over all periods.
			// Example: Period = 2 and x = [1, 3, 3, 5] give trend 1 and factors 0.625 and 1.375.
			s.Values[0] = 0;
			for (i = 0; i <= Period - 1; ++i)
			{
				s.Values[0] += 1 / ((double)Period * Period) * (x.Values[i + Period] - x.Values[i]);
				b.Values[i] = 0;
				for (k = 0; k <= N - 1; ++k)
				{
					b.Values[i] += x.Values[i + k * Period] / (l.Values[k] * N);
				}
			}

			//init
			e.Values[0] = x.Mean(0, Period);
			for (i = 1; i <= e.Length - 1; ++i)
			{
				// Step i uses observation k = i + Period − 1; the level divides out b[i − 1] and
				// the new seasonal factor is written to b[k], so b is filled up to index x.Length
				// − 2.
				k = i + Period - 1;
				e.Values[i] = A * x.Values[k] / b.Values[i - 1] +
					(1 - A) * (e.Values[i - 1] + s.Values[i - 1]);
				b.Values[k] = B * x.Values[k] / e.Values[i] +
					(1 - B) * b.Values[i - 1];
				s.Values[i] = G * (e.Values[i] - e.Values[i - 1]) +
					(1 - G) * s.Values[i - 1];
			}

			// l is reused as the error vector: (level + trend)·season at each step minus x from
			// index Period onward, and the MSE divides by l's length.
			l.Add(e, s);
			l.Mul(b, 0, 0, e.Length);
			l.Sub(x, Period, 0, e.Length);
			//find mse
			result = l.SumOfSquares() / l.Length;
			return result;
		}

		/// <summary>
		/// Objective for the memory-shortening search: Constants[0] is the lag τ and OConstants =
		/// series z and a residual scratch. Returns the sum of squares of z[t] − λ·z[t−τ] over t ≥
		/// τ divided by the sum of squares of z over the same indices, so 0 means a perfect lag-τ
		/// fit and λ = 0 gives 1.
		/// </summary>
		internal static double ErrPhi1(TVec Pars, [In] double[] Constants, [In] params object[] OConstants)
		{
			int lag;
			TVec zt, eps;
			int K;
			double result;
			double lambda = Pars[0];

			lag = (int)Constants[0];
			zt = (TVec)OConstants[0];
			eps = (TVec)OConstants[1];

			K = zt.Length;
			eps.Copy(zt);
			eps.AddScaled(zt, -lambda, 0, lag, K - lag);
			result = eps.SumOfSquares(lag, K - lag) / zt.SumOfSquares(lag, K - lag);
			return result;
		}

		/// <summary>
		/// Two-lag version: λ1 multiplies z[t−1] and λ2 multiplies z[t−2] for t ≥ 2; unlike ErrPhi1
		/// it returns the raw sum of squares rather than a ratio, and Constants is not read.
		/// </summary>
		internal static double ErrPhi12(TVec Pars, [In] double[] Constants, [In] params object[] OConstants)
		{
			TVec xt, ehat;
			int K;
			double result;
			double lambda1 = Pars[0];
			double lambda2 = Pars[1];
			xt = (TVec)OConstants[0];
			ehat = (TVec)OConstants[1];

			K = xt.Length;
			ehat.Copy(xt);
			ehat.AddScaled(xt, -lambda1, 1, 2, K - 2);
			ehat.AddScaled(xt, -lambda2, 0, 2, K - 2);
			result = ehat.SumOfSquares(2, K - 2);
			return result;
		}

		/// <summary>
		/// Chooses a memory-shortening filter: for each lag 1..MaxTau a simplex search fits z[t] −
		/// λ·z[t−τ] and the lag with the smallest relative error wins. A relative error at most
		/// 8/K, or τ &gt; 2 with λ ≥ 0.93, returns 'L' with S = Y[t+τ] − λ·Y[t] of length K − τ and
		/// Phi = [−λ]. τ ≤ 2 with λ ≥ 0.93 returns 'M' with a two-lag filter, Phi = [1, −λ1, −λ2],
		/// S of length K − 2 and τ = 2. Any other case returns 'S' with S a copy of Y and τ = 0.
		/// </summary>
		internal static char ShortenTimeSeries(TVec Y, TVec S, int MaxTau, out int tau, TVec Phi)
		{
			int i, K;
			double MSE, err, lambda2, lambda1;
			double[] lambda;
			TOptStopReason sr;
			const int MaxIter = 500;
			const double eps = 1e-8;

			char result = 'S';

			K = Y.Length;
			lambda = new double[1];
			MSE = System.Double.MaxValue;
			lambda1 = 0;
			tau = 0;

			for (i = 1; i <= MaxTau; ++i)
			{
				// Each lag restarts from λ = 0.01. S doubles as ErrPhi1's residual scratch, so it
				// is overwritten during the search and only set to the filtered series afterwards.
				lambda[0] = 0.01;
				Optimization.Simplex(ErrPhi1, ref lambda, new double[] { i },
					new object[] { Y, S }, out err, out sr, MaxIter, eps);
				if (err < MSE)
				{
					MSE = err;
					tau = i;
					lambda1 = lambda[0];
				}
			}

			// Example: K = 100 makes the threshold 0.08; τ = 5 with λ = 0.95 also takes this
			// branch whatever its error.
			if (MSE <= 8.0 / K || (tau > 2 && lambda1 >= 0.93))
			{
				S.Size(K - tau);
				S.Copy(Y, tau, 0, (K - tau));
				S.AddScaled(Y, -lambda1, 0, 0, (K - tau));
				if (Phi != null) Phi.SetIt(false, new double[] { -lambda1 });
				result = 'L';
			}
			else if (tau <= 2 && lambda1 >= 0.93)
			{
				lambda = new double[2];
				lambda[0] = 0.01;
				lambda[1] = 0.01;
				Optimization.Simplex(ErrPhi12, ref lambda, new double[0],
				  new object[] { Y, S }, out MSE, out sr, MaxIter, eps);
				// Phi gets three entries here, a leading 1 and then the negated coefficients,
				// while the 'L' branch writes one entry; ShortenFilter tells the two apart by that
				// length.
				lambda1 = lambda[0];
				lambda2 = lambda[1];
				if (Phi != null) Phi.SetIt(false, new double[] { 1, -lambda1, -lambda2 });
				S.Size(K - 2);
				S.Copy(Y, 2, 0, K - 2);
				S.AddScaled(Y, -lambda1, 1, 0, K - 2);
				S.AddScaled(Y, -lambda2, 0, 0, K - 2);
				tau = 2;
				result = 'M';
			}
			else if (lambda1 < 0.93)
			{
				S.Copy(Y);
				tau = 0;
				result = 'S';
			}
			return result;
		}

		/// <summary>
		/// Applies up to three rounds of ShortenTimeSeries, each filtering the previous round's
		/// output, and returns the total lag in tau and the shortened series in S. Rounds stop on
		/// an 'S' verdict or when the series becomes shorter than MaxTau. Filter, when given, keeps
		/// the coefficients of the last round that filtered; a single 'L' coefficient is expanded
		/// to length tau + 1 using the total tau, and tau = 0 yields [1]. MaxTau above Data.Length
		/// is rejected.
		/// </summary>
		public static void ShortenFilter(TVec Data, TVec S, out int tau, 
				[Optional, DefaultParameterValue(null)] TVec Filter,
				[Optional, DefaultParameterValue(15)] int MaxTau )
		{
			if (MaxTau > Data.Length) Math387.ERaise("MaxTau > Data.Length");

			TVec v1;
			char Res;
			int i, lag;
			MtxVec.CreateIt(out v1);
			try
			{
				// v1 is a working copy, so Data itself is not filtered; each non-'S' round copies
				// S back into v1 as the next round's input.
				v1.Copy(Data);
				tau = 0;
				for (i = 1; i <= 3; ++i)
				{
					Res = ShortenTimeSeries(v1, S, MaxTau, out lag, Filter);
					if (Res == 'S')
					{
						tau += lag;
						break;
					}
					else
					{
						v1.Copy(S);
						tau += lag;
						if (v1.Length < MaxTau) break;
					}
				}
				if (Filter != null)
				{
					// A one-element Filter comes from an 'L' round: it is widened to tau + 1
					// entries, rotated and given a leading 1 so it can be convolved as a lag
					// polynomial in ARARForecast.
					if (Filter.Length == 1 && tau >= 1)
					{
						Filter.Resize(tau + 1, true);
						Filter.Rotate(-1);
						Filter.Values[0] = 1;
					}
					if (tau == 0) Filter.SetIt(false, new double[] { 1 });
				}
			}
			finally
			{
				MtxVec.FreeIt(ref v1);
			}
		}


		/// <summary>
		/// Extends Y by NumPred recursive forecasts: Pred[k] = AddFactor − Σ(i = 1..ub)
		/// Xi[i]·Pred[k−i], treating Xi as a lag polynomial and skipping its constant term Xi[0].
		/// Earlier forecasts feed later ones, and Y needs at least ub values so k − i stays inside
		/// Pred. Example: Xi = [1, −0.5], ub = 1, AddFactor 0 and a last value of 4 give forecasts
		/// 2, 1 and 0.5.
		/// </summary>
		internal static void ARARPredictors(TVec Y, TVec Xi, TVec Pred,
						int NumPred, int ub, double AddFactor)
		{
			int i, k;
			double lSum;
			int K = Y.Length;
			Pred.Size(K + NumPred);
			Pred.Copy(Y, 0, 0, K);
			int range5end = NumPred - 1 + K;
			int range5beg = K;
			for (k = range5beg; k <= range5end; ++k)
			{
				lSum = 0;
				int range3end = ub;
				int range3beg = 1;
				for (i = range3beg; i <= range3end; ++i)
				{
					lSum = lSum + Xi.Values[i] * Pred.Values[k - i];
				}
				Pred.Values[k] = -lSum + AddFactor;
			}
		}


		#region ACFs + Durbin-Levinson + Burg + Yule-Walker

		/// <summary>
		/// Sample autocovariances of Src about its mean; Lags counts values from lag 0, so Lags = 3
		/// asks for lags 0, 1 and 2, and it defaults to ceil(10·log10 n), e.g. 20 for n = 100. At
		/// most n values come from the data, and a longer request is extended by Resize to Lags
		/// entries. An empty Src yields an empty Dst.
		/// </summary>
		public static void AutoCov(TVec Src, TVec Dst,
			[Optional, DefaultParameterValue(-1)] int Lags)
		{
			if (Src.Length == 0)
			{
				Dst.Length = 0;
				return;
			}

			TVec v1;
			MtxVec.CreateIt(out v1);
			try
			{
				int l1;
				if (Lags < 0)
					Lags = (int)(Math387.Ceil(10 * Math387.Log10((double)Src.Length)));
				l1 = Math387.Min(Lags, Src.Length);
				v1.Copy(Src);
				v1.Add(-MtxVec.Mean(Src));
				Dst.AutoCorrBiased(v1, l1);

				if (Lags > l1) Dst.Resize(Lags, true);
			}
			finally
			{
				MtxVec.FreeIt(ref v1);
			}
		}

		/// <summary>
		/// Divides the autocovariances by the lag-0 value, so Dst[0] becomes 1; a constant Src has
		/// a zero lag-0 value, which makes the scale factor infinite.
		/// </summary>
		public static void ACF(TVec Src, TVec Dst,
			[Optional, DefaultParameterValue(-1)] int Lags)
		{
		    double r0;
			AutoCov(Src, Dst, Lags);
			if (Dst.Length > 0)
			{
				r0 = Dst.Values[0];
				Dst.Mul(1 / r0);
			}
		}

		/// <summary>
		/// Durbin–Levinson recursion on an autocorrelation sequence: for each order j + 1 it
		/// computes the reflection coefficient Arp[j], stores it as the partial autocorrelation
		/// ParCorr[j], updates the lower coefficients, and shrinks the prediction variance by (1 −
		/// Arp[j]²). All outputs have Acf.Length − 1 entries, and Arp ends as the highest-order AR
		/// fit. Example: Acf = [1, 0.5, 0.25] gives ParCorr = [0.5, 0], Arp = [0.5, 0] and Variance
		/// = [1, 0.75].
		/// </summary>
		public static void PACF(TVec Acf, TVec Arp, TVec ParCorr, TVec Variance)
		{
			int i, j;
			double v1;
			int range2end;
			int range2beg;
			TVec v3;
			MtxVec.CreateIt(out v3);
			try
			{
				Arp.Size(Acf.Length - 1);
				ParCorr.Size(Acf.Length - 1);
				Variance.Size(Acf.Length - 1);

				v3.Size(Arp);
				Variance.SetZero();
				Variance.Values[0] = Acf.Values[0];
				range2end = Arp.Length - 1;
				range2beg = 0;
				for (j = range2beg; j <= range2end; ++j)
				{
					v1 = 0;
					int range1end;
					int range1beg;
					range1end = j - 1;
					range1beg = 0;
					for (i = range1beg; i <= range1end; ++i)
					{
						v1 = v1 + Arp.Values[i] * Acf.Values[j - i];
					}
					Arp[j] = (Acf[j + 1] - v1) / Variance[j];
					ParCorr[j] = Arp[j];
					int range1end1;
					int range1beg1;
					range1end1 = j - 1;
					range1beg1 = 0;
					for (i = range1beg1; i <= range1end1; ++i)
					{
						// Coefficient i of the new order is old[i] − Arp[j]·old[j − 1 − i]; the
						// values go to v3 first because the right-hand side still reads the old
						// coefficients.
						v3.Values[i] = Arp.Values[i] - Arp.Values[j] * Arp.Values[j - 1 - i];
					}
					int range1end2;
					int range1beg2;
					range1end2 = j - 1;
					range1beg2 = 0;
					for (i = range1beg2; i <= range1end2; ++i)
					{
						Arp.Values[i] = v3.Values[i];
					}
					if (j < Arp.Length - 1)
					{
						Variance[j + 1] = Variance[j] *
							(1 - Arp[j] * Arp[j]);
					}
				}
			}
			finally
			{
				MtxVec.FreeIt(ref v3);
			}
		}

		/// <summary>
		/// Src is read as an autocorrelation sequence rather than raw data, since it goes straight
		/// into the recursion, so it is typically the output of ACF. Fewer than two values yield an
		/// empty Dst, and the AR coefficients and variances go to scratch vectors that are then
		/// freed.
		/// </summary>
		public static void PACF(TVec Src, TVec Dst)
		{
			if (Src.Length < 2)
			{
				Dst.Length = 0;
				return;
			}

			TVec v1, v2;
			MtxVec.CreateIt(out v1, out v2);
			try
			{
				PACF(Src, v1, Dst, v2);
			}
			finally
			{
				MtxVec.FreeIt(ref v1, ref v2);
			}
		}
		#endregion




		#region Time series filtering and forecasting


		#region Single Exponential Smoothing

		/// <summary>
		/// Smooths Y with a given Alpha and returns the mean squared one-step error in MSE; S
		/// receives Y.Length − 1 smoothed values. InitMethod 1 seeds with the mean of the first
		/// four values and any other value uses Y[0]. Alpha outside [0, 1] and complex Y are
		/// rejected, and errors inside are re-raised with a "SingleExpSmooth" prefix.
		/// </summary>
		public static void SingleExpSmooth(TVec Y, TVec S, [In] double Alpha, 
			out double MSE, [Optional, DefaultParameterValue(0)] int InitMethod)
		{
			TVec ex, ey;
			if (Alpha > 1.0 || Alpha < 0.0)
				Math387.ERaise("SingleExpSmooth: (Alpha>1) or (Alpha<0)");
			if (Y.Complex)
				Math387.ERaise("SingleExpSmooth: Y.Complex = true");
			MSE = 0;
			try
			{
				MtxVec.CreateIt(out ex, out ey);
				try
				{
					S.Size(Y.Length - 1, false);
					ex.Size(S);
					ey.Size(1);
					ey[0] = Alpha;
					MSE = SingleExpLike(ey, new double[1] { (double)InitMethod },
						new object[] { Y, S, ex });
				}
				finally
				{
					MtxVec.FreeIt(ref ex, ref ey);
				}
			}
			catch (System.Exception E)
			{
				Math387.ERaise("SingleExpSmooth : " +  E.Message);
			}
		}

		/// <summary>
		/// Finds Alpha by bounded simplex minimization of the one-step MSE over [0, 1], starting
		/// from the Alpha passed in, and returns that MSE. S is the objective's shared output, so
		/// the objective runs once more at the returned Alpha to make S match it rather than the
		/// last trial point.
		/// </summary>
		public static double SingleExpSmooth(TVec Y, TVec S, ref double Alpha,
			[Optional, DefaultParameterValue(0)] int InitMethod)
		{
			double MinV = 0;
			TVec ex, ey;
			TOptStopReason OSR;
			double[] AlphaArray = new double[1];

			if (Alpha > 1.0 || Alpha < 0.0)
				Math387.ERaise("SingleExpSmooth: (Alpha>1) or (Alpha<0)");
			if (Y.Complex)
				Math387.ERaise("SingleExpSmooth: Y.Complex = true");
			try
			{
				MtxVec.CreateIt(out ex, out ey);
				S.Length = Y.Length - 1;
				ex.Size(S);
				ey.Size(1);
				AlphaArray[0] = Alpha;
				try
				{
					Optimization.Simplex(SingleExpLike, ref AlphaArray,
						new double[1] { (double)InitMethod },
						new object[] { Y, S, ex },
						new double[1] { 0.0 }, new double[1] { 1.0 },
						out MinV, out OSR);
					Alpha = AlphaArray[0];
					ey[0] = Alpha;
					MinV = SingleExpLike(ey, new double[1] { (double)InitMethod },
						new object[] { Y, S, ex });
				}
				finally
				{
					MtxVec.FreeIt(ref ex, ref ey);
				}
			}
			catch (System.Exception E)
			{
				Math387.ERaise("SingleExpSmooth : " + E.Message);
			}
			return MinV;
		}

		/// <summary>
		/// Forecasts T − 1 values with a given Alpha: the first ones, up to Y.Length − 1, are the
		/// smoothed values, and any further ones repeat the last smoothed value. Example: Y of
		/// length 5 and T = 8 give seven values, four smoothed ones and then three copies of s[3].
		/// </summary>
		public static void SingleExpForecast(TVec Y, TVec YHat,
				[In] double Alpha, int T, 
				[Optional, DefaultParameterValue(0)] int InitMethod)
		{
			int m;
			TVec x, s, ey;

			MtxVec.CreateIt(out s, out x, out ey);
			try
			{
				T--;
				s.Size(Y.Length - 1, false);
				x.Size(s);
				ey.Size(1);
				ey[0] = Alpha;
				SingleExpLike(ey, new double[1] { (double)InitMethod },  
					new object[] { Y, s, x });
				YHat.Size(T, false);
				m = Math387.Min(YHat.Length, s.Length);
				YHat.Copy(s, 0, 0, m);
				if (T > m) YHat.SetVal(YHat.Values[m - 1], m, T - m);
			}
			finally
			{
				MtxVec.FreeIt(ref s, ref x, ref ey);
			}
		}

		/// <summary>
		/// Optimizes Alpha first, with its smoothed series going to a scratch vector that is freed,
		/// then forecasts with it; MSE is the optimized one-step error.
		/// </summary>
		public static void SingleExpForecast(TVec Y, TVec YHat, ref double Alpha, int T,
			out double MSE, [Optional, DefaultParameterValue(0)] int InitMethod)
		{
			TVec v1;
			MtxVec.CreateIt(out v1);
			try
			{
				MSE = SingleExpSmooth(Y, v1, ref Alpha, InitMethod);
				SingleExpForecast(Y, YHat, Alpha, T, InitMethod);
			}
			finally
			{
				MtxVec.FreeIt(ref v1);
			}
		}
		#endregion


		#region Double Exponential Smoothing

		/// <summary>
		/// Double smoothing with fixed Alpha and Gamma; S and B get Y.Length level and slope
		/// values, and MSE is the mean squared one-step error over Y.Length − 1 forecasts.
		/// InitMethod chooses the initial slope: 1 uses the first four values, 2 the whole series,
		/// and others the first difference.
		/// </summary>
		public static void DoubleExpSmooth(TVec Y, TVec S, TVec B, 
			[In] double Alpha, [In] double Gamma, out double MSE, 
			[Optional, DefaultParameterValue(0)] int InitMethod)
		{
			if (Alpha > 1.0 || Alpha < 0.0)
				Math387.ERaise("DoubleExpSmooth: (Alpha>1) or (Alpha<0)");
			if (Gamma > 1.0 || Gamma < 0.0)
				Math387.ERaise("DoubleExpSmooth: (Gamma>1) or (Gamma<0)");
			if (Y.Complex)
				Math387.ERaise("DoubleExpSmooth: Y.Complex = true");
			MSE = 0;
			try
			{
				TVec ex, ey;
				MtxVec.CreateIt(out ex, out ey);
				try
				{
					S.Size(Y);
					B.Size(S);
					ex.Size(S);
					ey.Size(2);
					ey[0] = Alpha;
					ey[1] = Gamma;
					MSE = DoubleExpLike(ey, new double[1] { InitMethod }, 
						new object[] { Y, S, B, ex });
				}
				finally
				{
					MtxVec.FreeIt(ref ex, ref ey);
				}
			}
			catch (System.Exception E)
			{
				Math387.ERaise("DoubleExpSmooth : " + E.Message);
			}
		}

		/// <summary>
		/// Same as the fixed version, with Alpha and Gamma found by a simplex search on [0, 1]²
		/// started from the values passed in; the objective is re-run at the result so S and B
		/// belong to the returned pair.
		/// </summary>
		public static double DoubleExpSmooth(TVec Y, TVec S, TVec B,
			ref double Alpha, ref double Gamma, 
			[Optional, DefaultParameterValue(0)] int InitMethod)
		{
			double[] AlpGam = new double[2];
			double MinV = 0;
			TVec ex, ey;
			TOptStopReason OSR;

			if (Alpha > 1.0 || Alpha < 0.0)
				Math387.ERaise("DoubleExpSmooth: (Alpha>1) or (Alpha<0)");
			if (Gamma > 1.0 || Gamma < 0.0)
				Math387.ERaise("DoubleExpSmooth: (Gamma>1) or (Gamma<0)");
			if (Y.Complex)
				Math387.ERaise("DoubleExpSmooth: Y.Complex = true");
			try
			{
				MtxVec.CreateIt(out ex, out ey);
				S.Size(Y);
				B.Size(S);
				ex.Size(S);
				ey.Size(2);
				try
				{
					AlpGam[0] = Alpha;
					AlpGam[1] = Gamma;
					Optimization.Simplex(DoubleExpLike, ref AlpGam,
						new double[1] { InitMethod },
						new object[] { Y, S, B, ex },
						new double[2] { 0.0, 0.0 }, new double[2] { 1.0, 1.0 },
						out MinV, out OSR);
					Alpha = AlpGam[0];
					Gamma = AlpGam[1];
					ey[0] = AlpGam[0];
					ey[1] = AlpGam[1];
					MinV = DoubleExpLike(ey, new double[1] { InitMethod },
						new object[] { Y, S, B, ex });
				}
				finally
				{
					MtxVec.FreeIt(ref ex, ref ey);
				}
			}
			catch (System.Exception E)
			{
				Math387.ERaise("DoubleExpSmooth : " + E.Message);
			}

			return MinV;
		}

		/// <summary>
		/// Forecasts T − 1 values: inside the data they are level + slope at each step, the
		/// in-sample one-step forecasts, and beyond it they extend the last level along the last
		/// slope. The work vectors go to the objective in the order level, slope, error, so x holds
		/// the level and s the slope here. T below 1 is rejected.
		/// </summary>
		public static void DoubleExpForecast(TVec Y, TVec YHat,
			[In] double Alpha, [In] double Gamma, int T, 
			[Optional, DefaultParameterValue(0)] int InitMethod)
		{
			int i, m;
			TVec x, s, b, ey;

			if (Alpha > 1.0 || Alpha < 0.0)
				Math387.ERaise("DoubleExpForecast: (Alpha>1) or (Alpha<0)");
			if (Gamma > 1.0 || Gamma < 0.0)
				Math387.ERaise("DoubleExpForecast: (Gamma>1) or (Gamma<0)");
			if (Y.Complex)
				Math387.ERaise("DoubleExpForecast: Y.Complex = true");
			if (T < 1) Math387.ERaise("DoubleExpForecast: T<1");

			MtxVec.CreateIt(out x, out s, out b, out ey);
			try
			{
				x.Size(Y.Length - 1);
				ey.Size(2);
				s.Size(x);
				b.Size(x);

				T--;
				YHat.Size(T, false);
				ey[0] = Alpha;
				ey[1] = Gamma;
				DoubleExpLike(ey, new double[1] { InitMethod }, new object[] { Y, x, s, b });
				m = Math387.Min(T, x.Length);
				YHat.Add(x, s, 0, 0, 0, m);
				if (T > m)
				{
					for (i = m; i <= T - 1; ++i)
					{
						// Example: with m = 4, index 4 gets level + 2·slope and index 5 gets level
						// + 3·slope, both from step 3, because YHat[3] already used one slope
						// step.
						YHat.Values[i] =
							x.Values[m - 1] + (i - m + 2) * s.Values[m - 1];
					}
				}
			}
			finally
			{
				MtxVec.FreeIt(ref x, ref s, ref b, ref ey);
			}
		}

		/// <summary>
		/// Optimizes Alpha and Gamma into scratch level and slope vectors, then forecasts with the
		/// optimized pair; MSE is the optimized one-step error.
		/// </summary>
		public static void DoubleExpForecast(TVec Y, TVec YHat,
			ref double Alpha, ref double Gamma, int T, out double MSE,
			[Optional, DefaultParameterValue(0)] int InitMethod)
		{
			TVec v1, v2;
			MtxVec.CreateIt(out v1, out v2);
			try
			{
				MSE = DoubleExpSmooth(Y, v1, v2, ref Alpha, ref Gamma, InitMethod);
				DoubleExpForecast(Y, YHat, Alpha, Gamma, T, InitMethod);
			}
			finally
			{
				MtxVec.FreeIt(ref v1, ref v2);
			}
		}
		#endregion


		#region Triple Exponential Smoothing

		/// <summary>
		/// Seasonal smoothing with Alpha (level), Beta (seasonal factor) and Gamma (trend) found by
		/// a simplex search on [0, 1]³ from the values passed in; it returns the minimized MSE.
		/// Y.Length must be a multiple of Period; S holds Y.Length − Period levels, B as many
		/// trends, and L holds Y.Length seasonal factors. The objective runs once more at the
		/// result so the outputs match the returned constants.
		/// </summary>
		public static double TripleExpSmooth(TVec Y, TVec S, TVec B, TVec L, 
				ref double Alpha, ref double Beta, ref double Gamma,
				[In] int Period)
		{
			double MinV = 0;
			TVec ex, ey;
			TOptStopReason OSR;

			if (Alpha > 1.0 || Alpha < 0.0)
				Math387.ERaise("TripleExpSmooth: (Alpha>1) or (Alpha<0)");
			if (Beta > 1.0 || Beta < 0.0)
				Math387.ERaise("TripleExpSmooth: (Beta>1) or (Beta<0)");
			if (Gamma > 1.0 || Gamma < 0.0)
				Math387.ERaise("TripleExpSmooth: (Gamma>1) or (Gamma<0)");
			if (Y.Complex)
				Math387.ERaise("TripleExpSmooth: Y.Complex = true");
			if (Y.Length % Period != 0)
				Math387.ERaise("TripleExpSmooth: (Y.Length mod Period <> 0)");

			try
			{
				MtxVec.CreateIt(out ex, out ey);
				S.Size(Y.Length - Period, false);
				B.Size(S);
				L.Size(Y.Length, false);
				ey.Size(3);
				try
				{
					double[] AlpGam = new double[3] { Alpha, Beta, Gamma };
					Optimization.Simplex(TripleExpLike, ref AlpGam,
						new double[1] { Period },
						 new object[] { Y, S, B, L, ex },
						 new double[3] { 0.0, 0.0, 0.0 }, new double[3] { 1.0, 1.0, 1.0 },
						 out MinV, out OSR);
					Alpha = AlpGam[0];
					Beta = AlpGam[1];
					Gamma = AlpGam[2];
					ey[0] = AlpGam[0];
					ey[1] = AlpGam[1];
					ey[2] = AlpGam[2];
					MinV = TripleExpLike(ey, new double[1] { (double)Period },
						new object[] { Y, S, B, L, ex });
				}
				finally
				{
					MtxVec.FreeIt(ref ex, ref ey);
				}
			}
			catch (System.Exception E)
			{
				Math387.ERaise("TripleExpSmooth : " + E.Message);
			}
			return MinV;
		}

		/// <summary>
		/// Fixed-constant version of the seasonal smoother; MSE is the objective's value at the
		/// given Alpha, Beta and Gamma.
		/// </summary>
		public static void TripleExpSmooth(TVec Y, TVec S, TVec B, TVec L,
				[In] double Alpha, [In] double Beta, [In] double Gamma, 
				out double MSE, [In] int Period)
		{
			if (Alpha > 1.0 || Alpha < 0.0)
				Math387.ERaise("TripleExpSmooth: (Alpha>1) or (Alpha<0)");
			if (Beta > 1.0 || Beta < 0.0)
				Math387.ERaise("TripleExpSmooth: (Beta>1) or (Beta<0)");
			if (Gamma > 1.0 || Gamma < 0.0)
				Math387.ERaise("TripleExpSmooth: (Gamma>1) or (Gamma<0)");
			if (Y.Complex)
				Math387.ERaise("TripleExpSmooth: Y.Complex = true");
			if (Y.Length % Period != 0)
				Math387.ERaise("TripleExpSmooth: (Y.Length mod Period <> 0)");
			MSE = 0;
			try
			{
				TVec ex, ey;
				MtxVec.CreateIt(out ex, out ey);
				try
				{
					ey.Size(3);
					S.Size(Y.Length - Period, false);
					B.Size(S);
					L.Size(Y.Length, false);
					ey[0] = Alpha;
					ey[1] = Beta;
					ey[2] = Gamma;
					MSE = TripleExpLike(ey, new double[1] { (double)Period },
						new object[] { Y, S, B, L, ex });
				}
				finally
				{
					MtxVec.FreeIt(ref ex, ref ey);
				}
			}
			catch (System.Exception E)
			{
				Math387.ERaise("TripleExpSmooth : " + E.Message);
			}
		}

		/// <summary>
		/// Forecasts T − Period values: within the smoothed span they are (level + trend)·season,
		/// and beyond it the last level is advanced k steps along the last trend and multiplied by
		/// a seasonal factor from the final stretch of factors, cycled every Period steps. Example:
		/// Period = 4 and m = 8 use b[4], b[5], b[6], b[7], b[4] for forecasts 8 to 12. T must be
		/// at least Period.
		/// </summary>
		public static void TripleExpForecast(TVec Y, TVec YHat,
				[In] double Alpha, [In] double Beta, [In] double Gamma, int T,
				int Period)
		{
			int i, k, m;
			TVec x, s, b, l, ey;

			if (Alpha > 1.0 || Alpha < 0.0)
				Math387.ERaise("TripleExpForecast: (Alpha>1) or (Alpha<0)");
			if (Beta > 1.0 || Beta < 0.0)
				Math387.ERaise("TripleExpForecast: (Beta>1) or (Beta<0)");
			if (Gamma > 1.0 || Gamma < 0.0)
				Math387.ERaise("TripleExpForecast: (Gamma>1) or (Gamma<0)");
			if (Y.Complex)
				Math387.ERaise("TripleExpForecast: Y.Complex = true");
			if (Y.Length % Period != 0)
				Math387.ERaise("TripleExpForecast: (Y.Length mod Period <> 0)");
			if (T < Period)
				Math387.ERaise("TripleExpForecast: T<Period");

			MtxVec.CreateIt(out x, out s, out b, out l);
			MtxVec.CreateIt(out ey);
			try
			{
				x.Size(Y.Length - Period);
				s.Size(x);
				b.Size(Y);

				ey.Size(3);
				T -= Period;
				YHat.Size(T, false);
				ey[0] = Alpha;
				ey[1] = Beta;
				ey[2] = Gamma;
				TripleExpLike(ey, new double[1] { Period }, new object[] { Y, x, s, b, l });
				m = Math387.Min(T, x.Length);
				YHat.Add(x, s, 0, 0, 0, m);
				YHat.Mul(b, 0, 0, m);
				if (T > m)
				{
					for (i = m; i <= T - 1; ++i)
					{
						k = i - m + 1;
						YHat.Values[i] = (x.Values[m - 1] + k * s.Values[m - 1]) *
							b.Values[m - Period + (i - m) % Period];
					}
				}
			}
			finally
			{
				MtxVec.FreeIt(ref x, ref s, ref b, ref l);
				MtxVec.FreeIt(ref ey);
			}
		}

		/// <summary>
		/// Optimizes the three constants into scratch vectors, then forecasts with them; MSE is the
		/// optimized error.
		/// </summary>
		public static void TripleExpForecast(TVec Y, TVec YHat,
			ref double Alpha, ref double Beta, ref double Gamma,
			int T, out double MSE, int Period)
		{
			TVec v1, v2, v3;
			MtxVec.CreateIt(out v1, out v2, out v3);
			try
			{
				MSE = TripleExpSmooth(Y, v1, v2, v3, ref Alpha, ref Beta, ref Gamma, Period);
				TripleExpForecast(Y, YHat, Alpha, Beta, Gamma, T, Period);
			}
			finally
			{
				MtxVec.FreeIt(ref v1, ref v2, ref v3);
			}
		}
		#endregion

		/// <summary>
		/// Trailing means of PLen consecutive values: M[i] is the mean of Y[i..i+PLen−1], and M has
		/// Y.Length − PLen + 1 entries, e.g. 8 for 10 values and PLen = 3.
		/// </summary>
		internal static void MovAve(TVec Y, [In] int PLen, TVec M)
		{
			int i, N;

			N = Y.Length - PLen + 1;
			M.Size(N);
			for (i = 0; i <= M.Length - 1; ++i)
			{
				M.Values[i] = Y.Mean(i, PLen);
			}
		}

		/// <summary>
		/// Computes a centered or uncentered moving average of the series Y with filter
		/// length N and returns its mean squared error.
		/// </summary>
		/// <param name="Y">Time Series</param>
		/// <param name="N">Filter length</param>
		/// <param name="M">Smoothed series</param>
		/// <param name="Index">Index in Y of the first smoothed value</param>
		/// <param name="Centered">Centered or uncentered smoothing</param>
		/// <returns>MSE</returns>
		public static double MovingAverage(TVec Y, [In] int N, TVec M, out int Index,
			[Optional, DefaultParameterValue(true)] bool Centered)
		{
			TVec AuxVec;
			double result = Double.NaN;

			if (Y.Complex)
				Math387.ERaise("SingleMovAve: Y.Complex");
			if (Y.Length < N)
				Math387.ERaise("SingleMovAve: Y.Length<N");
			Index = 0;
			try
			{
				AuxVec = new TVec();
				try
				{
					// Uncentered: M[0] averages Y[0..N−1], so it lines up with Y[N−1].
					if (!Centered)
					{
						MovAve(Y, N, M);
						Index = N - 1;
					}
					else
					{
						// Centered: odd N gives a window symmetric around Index = (N−1)/2. Even N
						// chains two passes of length N/2; for N = 4 that weights three points by
						// 1/4, 1/2, 1/4, M has Y.Length − 2 entries, and Index is 1 by integer
						// division.
						Index = (N - 1) / 2;
						if ((N & 1) != 0) // N odd
						{
							MovAve(Y, N, M);
						}
						else // N even
						{
							MovAve(Y, N / 2, AuxVec);
							MovAve(AuxVec, N / 2, M);
						}
					}
					// AuxVec is reused as the error vector Y[Index + i] − M[i] for every i.
					AuxVec.Size(M);
					AuxVec.Sub(Y, M, Index, 0, 0, M.Length);
					result = AuxVec.SumOfSquares() / AuxVec.Length;
				}
				finally
				{
					AuxVec.Destroy();
				}
			}
			catch (System.Exception E)
			{
				Math387.ERaise("SingleMovAve : " + E.Message);
			}
			return result;
		}
		#endregion





		#region ARMA start





		/// <summary>
		/// Array wrapper that copies Pars into a scratch vector and applies the TVec check.
		/// </summary>
		public static bool CheckARMACoeffs([In] double[] Pars, 
			[Optional, DefaultParameterValue(true)] bool Causality)
		{
			bool result;
			TVec c;
			MtxVec.CreateIt(out c);
			try
			{
				c.SetIt(false, Pars);
				result = CheckARMACoeffs(c, Causality);
			}
			finally
			{
				MtxVec.FreeIt(ref c);
			}
			return result;
		}

		/// <summary>
		/// Root test for AR or MA coefficients: reverses them, negates them when Causality is true,
		/// and appends 1 as the last entry, which PolyRoots treats as the constant term. The result
		/// is true only when every root has modulus above 1; for example φ = [0.5] gives the root
		/// 2, so it is true.
		/// </summary>
		public static bool CheckARMACoeffs(TVec Coeffs, 
			[Optional, DefaultParameterValue(true)] bool Causality)
		{
			bool result;
			TVec v1, v2;
			MtxVec.CreateIt(out v1, out v2);
			try
			{
				v1.Reverse(Coeffs);
				if (Causality) v1.Sign();
				v1.Resize(v1.Length + 1, false);
				v1.Values[v1.Length - 1] = 1;
				Polynoms.PolyRoots(v2, v1);
				v2.Abs();
				result = MtxVec.Min(v2) > 1;
			}
			finally
			{
				MtxVec.FreeIt(ref v1, ref v2);
			}
			return result;
		}


		#region MA coefficients kappa:

		/// <summary>
		/// One entry κ(i, j), with 1-based i and j, of the covariance used by the innovations
		/// recursion for an ARMA model, with m = max(p, q) and h = |i − j|. Both indices ≤ m give
		/// γ(h); one ≤ m and the other in (m, 2m] give γ(h) − Σ φd·γ(|d − h|); both above m give
		/// the MA autocovariance at lag h while h &lt; maacvf.Length − 1; all other pairs give 0.
		/// </summary>
		public static double ARMAKappa(TVec gamma, TVec maacvf, int i, int j, TVec Phi, TVec Theta)
		{
			int d, h;
			int p, q, maxpq;
			int range1end;
			double result;

			if (Phi != null) p = Phi.Length; else p = 0;
			if (Theta != null) q = Theta.Length; else q = 0;
			maxpq = Math387.Max(p, q);
			h = System.Math.Abs(i - j);
			if (i <= maxpq && j <= maxpq)
			{
				result = gamma.Values[h];
			}
			else if (Math387.Min(i, j) <= maxpq && maxpq < Math387.Max(i, j) &&
				Math387.Max(i, j) <= 2 * maxpq)
			{
				result = gamma.Values[h];
				range1end = p;
				for (d = 1; d <= range1end; ++d)
				{
					result = result - Phi.Values[d - 1] * gamma.Values[System.Math.Abs(d - h)];
				}
			}
			else if (Math387.Min(i, j) > maxpq && h < maacvf.Length - 1)
			{
				result = maacvf.Values[h];
			}
			else result = 0;

			return result;
		}

		/// <summary>
		/// Fills Cov with κ(i, j) for i, j = 1..KappaSize. γ is computed up to lag 5m and the
		/// MA-only autocovariance up to lag 2m, both without normalization, so they correspond to
		/// unit innovation variance.
		/// </summary>
		public static void ARMAKappa(TVec Data, TVec Phi, TVec Theta, TMtx Cov, int KappaSize)
		{
			int i, j, gamSize;
			TVec gamma, maacvf;
			MtxVec.CreateIt(out gamma, out maacvf);
			try
			{
				int p, q;
				if (Phi != null) p = Phi.Length; else p = 0;
				if (Theta != null) q = Theta.Length; else q = 0;
				gamSize = Math387.Max(p, q);
				ARMAAcf(Phi, Theta, 5 * gamSize, gamma, false);
				ARMAAcf(null, Theta, 2 * gamSize, maacvf, false);
				Cov.Size(KappaSize, KappaSize, false, false);
				for (i = 1; i <= KappaSize; ++i)
				{
					for (j = 1; j <= KappaSize; ++j)
					{
						Cov.Values[i - 1, j - 1] = ARMAKappa(gamma, maacvf, i,
							j, Phi, Theta);
					}
				}
			}
			finally
			{
				MtxVec.FreeIt(ref gamma, ref maacvf);
			}
		}
		#endregion


		#region Autocovariance of an ARMA process:

		/// <summary>
		/// Model autocovariance, or autocorrelation when Normalize is true, of ARMA(p, q) with unit
		/// innovation variance for lags 0..n. Lags 0..max(p, q) come from a linear system: mA
		/// gathers the AR polynomial 1 − φ1·z − … by lag, and the right-hand side is Σk
		/// θ(j+k)·ψ(k), with ψ the MA(∞) weights built in polytheta1. Later lags follow γ(i) = Σ
		/// φk·γ(i − k). Example: φ = [0.5] with no MA gives [[1, −0.5], [−0.5, 1]]·γ = [1, 0], so
		/// γ(0) = 4/3 and γ(1) = 2/3.
		/// </summary>
		public static void ARMAAcf(TVec Phi, TVec Theta, int n, TVec ResultACF,
			[Optional, DefaultParameterValue(true)] bool Normalize)
		{
			int i, j, k, MaxPQ1;
			TVec polyphi, result, polytheta, polytheta1;
			MtxVec.CreateIt(out polyphi, out polytheta, out polytheta1, out result);
			TMtx mA;
			MtxVec.CreateIt(out mA);
			int p, q;
			int range2end;
			int range2beg;
			int range1end;
			int range1beg;
			int range3end1;
			int range3beg2;
			int range5end1;
			int range5beg2;
			int range1end1;
			int range1beg1;

			try
			{
				if (n <= 0) Math387.ERaise("n <= 0");
				if (Phi != null) p = Phi.Length; else p = 0;
				if (Theta != null) q = Theta.Length; else q = 0;
				// With neither AR nor MA terms, ResultACF is left empty.
				if (p == 0 && q == 0) ResultACF.Length = 0;
				else
				{
					MaxPQ1 = Math387.Max(p, q) + 1;
					polyphi.Size(MaxPQ1);
					polytheta.Size(polyphi);
					polyphi.SetZero(p, polyphi.Length - p);
					polytheta.SetZero(q, polytheta.Length - q);
					polyphi.Values[0] = 1;
					if (Phi != null)
						polyphi.Sign(Phi, 0, 1, p);
					polytheta.Values[0] = 1;
					if (Theta != null)
						polytheta.Copy(Theta, 0, 1, q);
					mA.Size(MaxPQ1, MaxPQ1);
					mA.SetZero();
					range2end = mA.Rows - 1;
					range2beg = 0;
					for (i = range2beg; i <= range2end; ++i)
					{
						j = i;
						range1end = i - 1;
						range1beg = 0;
						for (k = range1beg; k <= range1end; ++k)
						{
							mA.Values[i, j - k] = mA.Values[i, j - k] + polyphi.Values[k];
						}
						range1end1 = mA.Cols - 1 - i;
						range1beg1 = 0;
						for (k = range1beg1; k <= range1end1; ++k)
						{
							mA.Values[i, k] = mA.Values[i, k] + polyphi.Values[i + k];
						}
					}
					polytheta1.Size(MaxPQ1);
					polytheta1.Values[0] = 1;
					result.Reverse(polyphi);
					range3end1 = polytheta1.Length - 1;
					range3beg2 = 1;
					for (i = range3beg2; i <= range3end1; ++i)
					{
						// ψ(i) = θ(i) + Σk<i φ(i−k)·ψ(k), read from the reversed AR polynomial; φ
						// = [0.5] with no MA gives ψ = [1, 0.5].
						polytheta1.Values[i] = polytheta.Values[i] -
							result.DotProd(polytheta1, 0, polytheta1.Length - i - 1, i);
					}
					result.CrossCorr(polytheta1, polytheta,
						polytheta1.Length - 1, 0);

					// Iterative refinement is applied to the LU solution; ResultACF then holds
					// γ(0..max(p, q)) and is resized to n + 1 entries.
					mA.RefineSolution = true;
					mA.LUSolve(result, ResultACF, TMtxType.mtGeneral, TMtxOperation.opNone);
					ResultACF.Resize(n + 1, true);
					// Runs only with AR terms and when more lags are requested than the system
					// produced; entries from max(p, q) + 1 up to n come from the AR recursion.
					if (MaxPQ1 <= n && p > 0)
					{
						polyphi.Reverse(Phi);
						range5end1 = n;
						range5beg2 = polytheta.Length;
						for (i = range5beg2; i <= range5end1; ++i)
						{
							ResultACF.Values[i] = ResultACF.DotProd(polyphi,
								0, i - polyphi.Length, polyphi.Length);
						}
					}
					if (Normalize)
						ResultACF.Mul(1 / ResultACF.Values[0]);
				}
			}
			finally
			{
				MtxVec.FreeIt(ref polyphi, ref polytheta, ref polytheta1, ref result);
				MtxVec.FreeIt(ref mA);
			}
		}

		#endregion

		#region ARMA likelihood

		/// <summary>
		/// Fits AR coefficients P and MA coefficients T by simplex minimization of ARMALikeLQ,
		/// starting from their current values, and returns Simplex's return value; MLE receives the
		/// minimized objective. The two are packed into one vector and split back afterwards, so
		/// their lengths fix p and q. Residuals receives the whitened, mean-adjusted series from
		/// the objective's last evaluation, and T must be non-empty for a finite score.
		/// </summary>
		public static int ARMAMLE(TVec Data, TVec P, TVec T, TVec Residuals,
			out double MLE)
		{
			if (Data.Length == 0 || Data.Complex)
				Math387.ERaise("ARIMAMLE: (Data.Length=0) or (Data.Complex)");
			int result;
			TVec Workspace, y, z, PandT;
			MtxVec.CreateIt(out y, out z, out Workspace);
			TOptStopReason OSR;
			TMtx v1, v2, v3;
			MtxVec.CreateIt(out v1, out v2, out v3);
			MtxVec.CreateIt(out PandT);
			double[] PandTArray = null;
			try
			{
				PandT.Concat(new TVec[] { P, T });
				// Enlist exposes PandT as the double[] the simplex works on; P and T are refilled
				// from PandT only after DismissIt has handed the array back.
				MtxVec.Enlist(PandT, ref PandTArray);
				try
				{
					result = Optimization.Simplex(ARMALikeLQ, ref PandTArray,
					new double[1] { P.Length },
					new object[] { Data, y, z, Residuals, Workspace, v1, v2, v3 },
					out MLE, out OSR);
				}
				finally
				{
					MtxVec.DismissIt(PandT, ref PandTArray);
				}
				PandT.Split(new TVec[] { P, T });
			}
			finally
			{
				MtxVec.FreeIt(ref y, ref z, ref Workspace);
				MtxVec.FreeIt(ref v1, ref v2, ref v3);
				MtxVec.FreeIt(ref PandT);
			}
			return result;
		}

		/// <summary>
		/// Bounded variant: PTLowB and PTUpB give per-parameter limits in the same P-then-T order,
		/// and their length must equal P.Length + T.Length.
		/// </summary>
		public static int ARMAMLE(TVec Data, TVec P, TVec T,
			TVec PTLowB, TVec PTUpB,
			TVec Residuals, out double MLE)
		{
			if (Data.Length == 0 || Data.Complex)
				Math387.ERaise("ARIMAMLE: (Data.Length=0) or (Data.Complex)");
			if (PTLowB.Length != PTUpB.Length)
				Math387.ERaise("PTLowB.Length <> PTUpB.Length");
			if (P.Length + T.Length != PTLowB.Length)
				Math387.ERaise("P.Length + T.Length <> PTLowB.Length");
			int result;
			TVec Workspace, y, z, PandT;
			MtxVec.CreateIt(out y, out z, out Workspace);
			TOptStopReason OSR;
			TMtx v1, v2, v3;
			MtxVec.CreateIt(out v1, out v2, out v3);
			MtxVec.CreateIt(out PandT);
			double[] PandTArray = null, FLow = null, FUp = null;
			try
			{
				PandT.Concat(new TVec[] { P, T });
				MtxVec.Enlist(PandT, PTLowB, PTUpB, ref PandTArray, ref FLow, ref FUp);
				try
				{
					result = Optimization.Simplex(ARMALikeLQ, ref PandTArray,
					  new double[1] { P.Length },
					  new object[] { Data, y, z, Residuals, Workspace, v1, v2, v3 },
					  FLow, FUp, out MLE, out OSR);
				}
				finally
				{
					MtxVec.DismissIt(PandT, PTLowB, PTUpB, ref PandTArray, ref FLow, ref FUp);
				}
				PandT.Split(new TVec[] { P, T });
			}
			finally
			{
				MtxVec.FreeIt(ref y, ref z, ref Workspace);
				MtxVec.FreeIt(ref v1, ref v2, ref v3);
				MtxVec.FreeIt(ref PandT);
			}

			return result;
		}

		#endregion

		#region ARMA simulations + ARIMA simulations, forecasting

		/// <summary>
		/// Simulates n values of a zero-mean ARMA process driven by standard Gaussian noise: with W
		/// = −RandN, each step computes X[t] = Σ φk·X[t−k] + W[t] + Σ θk·W[t−k]. The first psize
		/// entries of e are zero start values, and the first 200 entries of e, start values
		/// included, are discarded before the n returned values. The three branches are the same
		/// formula with an empty sum left out.
		/// </summary>
		public static void ARMASimulate(TVec p, TVec t, int n, TVec Result)
		{
			int i2, psize, tsize, njoin, Src;
			TVec RandN, e, v4;
			MtxVec.CreateIt(out RandN, out e, out v4);

			int range1end;
			try
			{
				psize = p.Length;
				tsize = t.Length;
				Src = 200;
				njoin = Src + n;

				RandN.Size(njoin + tsize);
				RandN.RandGauss(0, 1);

				e.Size(njoin + psize);
				e.SetZero(0, psize);
				Result.Size(n, false);

				v4.Reverse(p);
				TVec ptheta;
				MtxVec.CreateIt(out ptheta);
				try
				{
					ptheta.Reverse(t);
					if (psize == 0) /* MA */
					{
						range1end = njoin - 1;
						for (i2 = 0; i2 <= range1end; ++i2)
						{
							e.Values[i2 + psize] = -ptheta.DotProd(RandN, i2, 0, tsize) -
								RandN.Values[i2 + tsize];
						}
					}
					else if (tsize == 0) /* AR */
					{
						range1end = njoin - 1;
						for (i2 = 0; i2 <= range1end; ++i2)
						{
							e.Values[i2 + psize] = v4.DotProd(e, i2, 0, psize) -
								RandN.Values[i2 + tsize];
						}
					}
					else /* ARMA */
					{
						range1end = njoin - 1;
						for (i2 = 0; i2 <= range1end; ++i2)
						{
							e.Values[i2 + psize] = v4.DotProd(e, i2, 0, psize) -
								ptheta.DotProd(RandN, i2, 0, tsize) -
								RandN.Values[i2 + tsize];
						}
					}
					Result.Copy(e, Src, 0, n);
				}
				finally
				{
					MtxVec.FreeIt(ref ptheta);
				}
			}
			finally
			{
				MtxVec.FreeIt(ref RandN, ref e, ref v4);
			}
		}

		/// <summary>
		/// Simulates ARMA values and, for d &gt; 0, integrates them with ResInit as the starting
		/// values, whose length must equal d.
		/// </summary>
		public static void ARIMASimulate(TVec p, TVec t, 
			int d, TVec ResInit, int n, TVec Result)
		{
			if (d != ResInit.Length) Math387.ERaise("ARIMASimulate: d <> ResInit.Length");
			try
			{
				ARMASimulate(p, t, n, Result);
				if (d > 0) Result.Integrate(ResInit);
			}
			catch (System.Exception E)
			{
				Math387.ERaise("ARIMASimulate : " + E.Message);
			}
		}

		/// <summary>
		/// Builds the d start values used to undo d-fold differencing, from the last d observations
		/// when Future is true or the first d otherwise: entry 0 is the window's first value and
		/// entry j − 1 is the first element of its (j − 1)-th difference. Example: a window [3, 5,
		/// 9] with d = 3 gives Init = [3, 2, 2]. Complex Data or Data shorter than d is rejected.
		/// </summary>
		public static void TimeSeriesIntInit(TVec Data, TVec Init, int d,
			[Optional, DefaultParameterValue(true)] bool Future)
		{
			if (Data.Complex || Data.Length < d)
				Math387.ERaise("TimeSeriesIntInit: (Data.Length<d) or (Data.Complex)");
			int j;
			double sum;
			int range1end;
			int range1beg;
			try
			{
				TVec v1;
				int orig_len = Data.Length;
				Init.Size(d, false);
				sum = 0;
				if (Future) Init.Values[0] = Data.Values[orig_len - d];
				else Init.Values[0] = Data.Values[d - 1];
				if (d > 1)
				{
					MtxVec.CreateIt(out v1);
					try
					{
						v1.Size(d);
						if (Future) v1.Copy(Data, orig_len - d, 0, d);
						else v1.Copy(Data, 0, 0, d);
						range1end = d;
						range1beg = 2;
						for (j = range1beg; j <= range1end; ++j)
						{
							v1.Difference(1);
							// For the leading window, sum ends as −(window[last] − window[0]),
							// which turns the provisional Data[d − 1] in Init[0] into the window's
							// first value.
							if (j == 2) sum = -v1.Sum();
							Init.Values[j - 1] = v1.Values[0];
						}
					}
					finally
					{
						MtxVec.FreeIt(ref v1);
					}
					if (!Future)
						Init.Values[0] = Init.Values[0] + sum;
				}
			}
			catch (System.Exception E)
			{
				Math387.ERaise("TimeSeriesIntInit : " + E.Message);
			}
		}

		/// <summary>
		/// Forecasting of integrated ARMA, ARIMA(p,d,q) processes.
		/// </summary>
		public static void ARIMAForecast(TVec Data, TVec p, TVec t, int d,
				int n, TVec Result, TVec ResultStdDev)
		{
			int k, psize;
			TMtx V, v1, v2;
			TVec v3, v4, v5, f, v6, v7, v8;
			MtxVec.CreateIt(out v3, out v4, out v6, out f);
			MtxVec.CreateIt(out v8, out v7, out v5);
			TMtx v9, v10, v12;
			MtxVec.CreateIt(out V, out v9, out v10, out v12);
			try
			{
				v3.Copy(Data);
				// n is reused: psize keeps the number of forecasts and n becomes the data length.
				psize = n;
				n = Data.Length;
				int range2end = d;
				int range2beg = 1;
				for (k = range2beg; k <= range2end; ++k)
				{
					v3.Difference(1);
				}
				double dProd, DiffMean, DiffSD;
				// The differenced series is centered and DiffSD is its RMS; the model covariances
				// come from a normalized ACF, so the standard deviations are scaled back by
				// DiffSD.
				DiffMean = v3.Mean();
				v3.Add(-DiffMean);
				DiffSD = v3.RMS();
				dProd = 0.0;
				// The Toeplitz matrix covers the n − d differenced values followed by the psize
				// future values; v9, v10 and v12 are its data, cross and future blocks.
				ARMAAcf(p, t, n - d + psize, v4, true);
				V.Toeplitz(v4);
				v9.Size(n - d, n - d);
				v9.Copy(V, 0, 0, 0, 0, n - d, n - d, false);
				v10.Size(psize, n - d);
				v10.Copy(V, n - d, 0, 0, 0, psize, n - d, false);
				v12.Size(psize, psize);
				v12.Copy(V, n - d, n - d, 0, 0, psize, psize, false);
				v8.Size(n - d);
				v8.SetVal(dProd);
				v7.Size(psize);
				v7.SetVal(dProd);
				// The means passed are zero because the data were centered; Blip leaves the
				// forecast of the centered differences in v5 and their conditional covariance in
				// V.
				Blip(v9, v10, v12, V, v8, v7, v3, v5);
				// The mean taken off the (differenced) data is added back, before any integration.
				v5.Add(DiffMean);
				if (d < 1)
				{
					Result.Copy(v5);
					ResultStdDev.Diag(V, 0);
					ResultStdDev.Sqrt();
					ResultStdDev.Scale(DiffSD);
				}
				else
				{
					// v10 and v12 are reused: v2 becomes a unit lower-triangular Toeplitz matrix
					// whose subdiagonals are 2, 3, 4, … for d = 2, the weights of a double running
					// sum, and 1, a running sum, for any other d.
					v1 = v10;
					v2 = v12;
					v6.SetFullRange();
					v6.Size(psize);
					v6.SetZero();
					v6.Values[0] = 1;
					f.Size(psize - 1);
					if (d == 2) f.Ramp(2, 1);
					else f.SetVal(1);
					v2.Toeplitz(v6, f);
					v2.TriangleUnit = true;
					v2.TriangleForm = TTriangleForm.tfLower;
					// Propagates the covariance through the summation, S*V*S', and scales it back
					// by the RMS of the differences.
					v1.Mul(v2, V, TMtxType.mtTriangle, TMtxType.mtGeneral,
						TMtxOperation.opNone, TMtxOperation.opNone);
					V.Mul(v1, v2, TMtxType.mtGeneral, TMtxType.mtTriangle,
						TMtxOperation.opNone, TMtxOperation.opTrans);
					ResultStdDev.Diag(V, 0);
					ResultStdDev.Sqrt();
					ResultStdDev.Scale(DiffSD);
					// f is reused for the d start values taken from the end of the original data,
					// which Integrate uses to turn the forecast differences back into levels.
					TimeSeriesIntInit(Data, f, d, true);
					Result.Integrate(v5, f);
				}
			}
			finally
			{
				MtxVec.FreeIt(ref v3, ref v4, ref v6, ref f);
				MtxVec.FreeIt(ref v8, ref v7, ref v5);
				MtxVec.FreeIt(ref V, ref v9, ref v10, ref v12);
			}
		}

		/// <summary>
		/// Per-step forecast standard deviations: square roots of the conditional covariance
		/// diagonal, scaled by the data RMS about its mean.
		/// </summary>
		public static void ARMAForecast(TVec Data, TVec p, TVec t, int n,
				TVec Result, TVec ResultStdDev)
		{
			TMtx VTmp;
			MtxVec.CreateIt(out VTmp);
			try
			{
				double dstdevx;
				ARMAForecast(Data, p, t, n, Result, VTmp, out dstdevx);
				ResultStdDev.Diag(VTmp, 0);
				ResultStdDev.Sqrt();
				ResultStdDev.Scale(dstdevx);
			}
			finally
			{
				MtxVec.FreeIt(ref VTmp);
			}
		}

		/// <summary>
		/// Best linear forecast of n future values under ARMA coefficients p and t: the data are
		/// centered, the normalized model ACF for Data.Length + n lags builds a Toeplitz
		/// covariance, and Blip conditions the future block on the data block. Result is the
		/// forecast plus the data mean; V is overwritten with the n × n conditional covariance in
		/// correlation units, and stdevx is the RMS used to rescale it.
		/// </summary>
		public static void ARMAForecast(TVec Data, TVec p, TVec t, int n,
				TVec Result, TMtx V, out double stdevx)
		{
			int psize;
			double dProd;
			TVec v3, v4, vForecast, v5, v6;
			MtxVec.CreateIt(out v3, out v4);
			MtxVec.CreateIt(out v5, out v6, out vForecast);
			TMtx V1, V2, V3;
			MtxVec.CreateIt(out V1, out V2, out V3);
			try
			{
				v3.Copy(Data);
				// n is reused: psize keeps the forecast count and n becomes the data length.
				psize = n;
				n = Data.Length;
				v3.Copy(Data);
				double Mean;
				Mean = v3.Mean();
				v3.Add(-Mean);
				stdevx = v3.RMS();
				dProd = 0.0;
				ARMAAcf(p, t, n + psize, v4, true);
				V.Toeplitz(v4);
				V1.Size(n, n);
				V1.Copy(V, 0, 0, 0, 0, n, n, false);
				V2.Size(psize, n);
				V2.Copy(V, n, 0, 0, 0, psize, n, false);
				V3.Size(psize, psize);
				V3.Copy(V, n, n, 0, 0, psize, psize, false);
				v5.Size(n);
				v5.SetVal(dProd);
				v6.Size(psize);
				v6.SetVal(dProd);
				Blip(V1, V2, V3, V, v5, v6, v3, vForecast);
				Result.Copy(vForecast);
				Result.Add(Mean);
			}
			finally
			{
				MtxVec.FreeIt(ref v3, ref v4);
				MtxVec.FreeIt(ref v5, ref v6, ref vForecast);
				MtxVec.FreeIt(ref V1, ref V2, ref V3);
			}
		}
		#endregion




		#region Innovations algorithm and Maximum Likelihood estimation
		/// <summary>
		/// Durbin–Levinson recursion on autocovariances: for k = 1..NumEvals − 1 it computes the
		/// order-k reflection coefficient, updates Phi in place and multiplies Sigma2 by (1 −
		/// coefficient²), so Sigma2 ends as the one-step prediction variance of order NumEvals − 1.
		/// Phi needs at least NumEvals − 1 entries and is zeroed first; PhiVar, when given, gets
		/// Sigma2 after each order. Example: gamma = [4/3, 2/3] with NumEvals = 2 gives Phi[0] =
		/// 0.5 and Sigma2 = 1.
		/// </summary>
		public static void DurbinLevinson(TVec gamma, TVec Phi, out double Sigma2,
			int NumEvals,
			[Optional, DefaultParameterValue(null)] TVec PhiVar)
		{
			if (gamma.Length == 0) Math387.ERaise("DurbinLevinson: gamma.Length = 0");
			if (Phi.Length == 0 || Phi.Complex)
				Math387.ERaise("DurbinLevinson: (Phi.Length=0) or (Phi.Complex)");
			if (NumEvals > gamma.Length)
				Math387.ERaise("DurbinLevinson: NumEvals > gamma.Length");
			int i, k;
			double vsum, ak1k;
			TVec vPhi;
			Sigma2 = 0;
			try
			{
				MtxVec.CreateIt(out vPhi);
				try
				{
					Phi.SetZero();
					PhiVar?.Size(Phi);
					Sigma2 = gamma.Values[0];
					for (k = 1; k <= NumEvals - 1; ++k)
					{
						vsum = 0;
						for (i = 1; i <= k - 1; ++i)
						{
							vsum = vsum + Phi.Values[i - 1] * gamma.Values[k - i];
						}
						ak1k = (gamma.Values[k] - vsum) / Sigma2;
						Phi.Values[k - 1] = ak1k;
						// The update reads the previous order's coefficients from vPhi because Phi
						// is rewritten in the same loop.
						vPhi.Copy(Phi);
						for (i = 1; i <= k - 1; ++i)
						{
							Phi.Values[i - 1] = vPhi.Values[i - 1] -
								ak1k * vPhi.Values[k - i - 1];
						}
						Sigma2 = Sigma2 * (1 - ak1k * ak1k);
						if (PhiVar != null)
							PhiVar.Values[k - 1] = Sigma2;
					}
				}
				finally
				{
					MtxVec.FreeIt(ref vPhi);
				}
			}
			catch (System.Exception E)
			{
				Math387.ERaise("DurbinLevinson : " + E.Message);
			}
		}

		/// <summary>
		/// Yule–Walker AR fit of order Phi.Length: computes Phi.Length + 1 sample autocovariances
		/// and runs Durbin–Levinson over all of them. StdErrs, when given, first receives the
		/// per-order variances and is then overwritten with coefficient standard errors from the
		/// first Phi.Length autocovariances and the final Sigma2.
		/// </summary>
		public static void ARYuleWalkerFit(TVec Data, TVec Phi, out double Sigma2,
				[Optional, DefaultParameterValue(null)] TVec StdErrs)
		{
			if (Data.Length == 0 || Data.Complex)
				Math387.ERaise("ARYuleWalker: (Data.Length=0) or (Data.Complex)");
			if (Phi.Length == 0)
				Math387.ERaise("Phi.Length = 0");
			int n;
			TVec autocnts;

			Sigma2 = 0;
			try
			{
				autocnts = new TVec();
				try
				{
					n = Phi.Length;
					AutoCov(Data, autocnts, n + 1);
					DurbinLevinson(autocnts, Phi, out Sigma2, n + 1, StdErrs);
					if (StdErrs != null)
					{
						autocnts.SetSubRange(0, n);
						YWBurgStdErrs(autocnts, StdErrs, Sigma2, Data.Length);
					}
				}
				finally
				{
					autocnts.Destroy();
				}
			}
			catch (System.Exception E)
			{
				Math387.ERaise("ARYuleWalker : " + E.Message);
			}
		}

		/// <summary>
		/// Burg AR fit of order n = Phi.Length: Therev and v1 carry the two prediction-error
		/// sequences, and each order's reflection coefficient is 2·Σ(cross products) divided by the
		/// sum of both sums of squares. dk stores coefficient i of order k at index (i − 1)·n + (k
		/// − 1), and Phi takes the order-n column. StdErrs is used without a null check: it holds
		/// per-order error variances until Sigma2 is taken from the last one, then YWBurgStdErrs
		/// overwrites it using n sample autocovariances.
		/// </summary>
		public static void ARBurgFit(TVec Data, TVec Phi, out double Sigma2, TVec StdErrs)
		{
			if (Data.Length == 0 || Data.Complex)
				Math387.ERaise("ARBurg: (Data.Length=0) or (Data.Complex)");
			if (Phi.Length == 0)
				Math387.ERaise("Phi.Length = 0");
			Sigma2 = 0;
			try
			{
				int i, k;
				int n;
				TVec v1, Therev, dk, pj;
				Therev = new TVec();
				v1 = new TVec();
				pj = new TVec();
				dk = new TVec();
				try
				{
					n = Phi.Length;
					double m2, m1, dkhat, vHat;
					int talll = Data.Length;

					StdErrs.Size(Phi);
					Therev.Reverse(Data);
					v1.Copy(Therev);
					vHat = Data.SumOfSquares() / talll;
					dk.Size(n * n, false);
					dk.SetZero();
					int range2end = n;
					int range2beg = 1;
					for (k = range2beg; k <= range2end; ++k)
					{
						dkhat = v1.DotProd(Therev, k - 1, k, talll - k);
						m2 = Therev.SumOfSquares(k - 1, talll - k) +
							v1.SumOfSquares(k, talll - k);
						m1 = 2 * dkhat / m2;
						dk.Values[n * (k - 1) + (k - 1)] = m1;
						int range1end = k - 1;
						int range1beg = 1;
						for (i = range1beg; i <= range1end; ++i)
						{
							// New coefficient i of order k is old coefficient i minus the
							// reflection coefficient times old coefficient k − i, both read from
							// the order k − 1 column.
							dk.Values[k - 1 + n * (i - 1)] = dk.Values[k - 2 + n * (i - 1)] -
								m1 * dk.Values[k - 2 + n * (k - i - 1)];
						}
						// pj keeps the pre-update Therev because each error sequence is updated
						// from the other's old values.
						pj.Copy(Therev);
						Therev.Copy(v1, k, k, talll - k);
						Therev.Mul(-m1, k, talll - k);
						Therev.Add(pj, k - 1, k, talll - k);
						v1.AddScaled(pj, -m1, k - 1, k, talll - k);
						vHat = vHat * (1 - m1 * m1);
						m2 = v1.SumOfSquares(k, talll - k) + Therev.SumOfSquares(k, talll - k);
						StdErrs.Values[k - 1] = 0.5 * m2 / (talll - k);
					}
					int range3end = dk.Length;
					int range3beg = 1;
					for (k = range3beg; k <= range3end; ++k)
					{
						if (k % n == 0)
							Phi.Values[k / n - 1] = dk.Values[k - 1];
					}
					Sigma2 = StdErrs.Values[n - 1];
					AutoCov(Data, Therev, n);
					YWBurgStdErrs(Therev, StdErrs, Sigma2, Data.Length);
				}
				finally
				{
					dk.Destroy();
					pj.Destroy();
					v1.Destroy();
					Therev.Destroy();
				}
			}
			catch (System.Exception E)
			{
				Math387.ERaise("ARBurg : " + E.Message);
			}
		}


		/// <summary>
		/// Evaluates the likelihood objective once at the given Phi and Theta: N·ln σ² + ln det R,
		/// or Double.MaxValue when Theta is empty, fails the root check, or the factorization
		/// fails; lower values mean a better fit.
		/// </summary>
		public static double ARMALogLike(TVec Data, TVec Phi, TVec Theta)
		{
			double result;
			TVec Workspace, y, z, PandT, Residuals;
			MtxVec.CreateIt(out PandT, out y, out z, out Workspace);
			MtxVec.CreateIt(out Residuals);
			TMtx v1, v2, v3;
			MtxVec.CreateIt(out v1, out v2, out v3);
			try
			{
				PandT.Concat(new TVec[] { Phi, Theta });
				result = ARMALikeLQ(PandT, new double[1] { Phi.Length },
					new object[] { Data, y, z, Residuals, Workspace, v1, v2, v3 });
			}
			finally
			{
				MtxVec.FreeIt(ref PandT, ref y, ref z, ref Workspace);
				MtxVec.FreeIt(ref Residuals);
				MtxVec.FreeIt(ref v1, ref v2, ref v3);
			}
			return result;
		}

		/// <summary>
		/// Runs the innovations recursion for NumEvals steps and reads the order-NumEvals MA
		/// estimate: Theta gets θ(m, 1..q), Sigma2 the last innovation variance and ThetaVar the
		/// variances v1..vq. SumSqr[k − 1], when given, is Σ θ(m, j)² for j = 0..k − 1 with θ(m, 0)
		/// = 1, which ARMAInnovationsFit turns into standard errors.
		/// </summary>
		public static void Innovations(TDenseMtxVec kappa, TVec Theta, out double Sigma2,
				int NumEvals,
				[Optional, DefaultParameterValue(null)] TVec ThetaVar,
				[Optional, DefaultParameterValue(null)] TVec SumSqr)
		{
			if (Theta.Length == 0 || Theta.Complex)
				Math387.ERaise("Innovations: (Theta.Length=0) or (Theta.Complex)");
			int k;
			int q;
			Sigma2 = 0;
			try
			{
				TMtx Res;
				MtxVec.CreateIt(out Res);
				TVec vVars;
				MtxVec.CreateIt(out vVars);
				try
				{
					q = Theta.Length;
					Innovations(kappa, q, Res, vVars, NumEvals);
					Theta.GetRow(Res, NumEvals, 1, 0, q);
					Sigma2 = vVars.Values[NumEvals];
					if (ThetaVar != null)
					{
						ThetaVar.Size(Theta);
						ThetaVar.Copy(vVars, 1, 0, q);
					}
					if (SumSqr != null)
					{
						SumSqr.Size(Theta);
						int range1end = q;
						int range1beg = 1;
						for (k = range1beg; k <= range1end; ++k)
						{
							SumSqr.Values[k - 1] = Res.SumOfSquares(Res.Length - Res.Cols, k);
						}
					}
				}
				finally
				{
					MtxVec.FreeIt(ref Res);
					MtxVec.FreeIt(ref vVars);
				}
			}
			catch (System.Exception E)
			{
				Math387.ERaise("Innovations : " + E.Message);
			}
		}

		/// <summary>
		/// Innovations recursion: row j of ThetaMtx holds θ(j, 1..j) in columns 1..j, column 0 is
		/// set to 1, and Variances[j] is the j-th one-step prediction variance. kappa is either a
		/// TVec of stationary autocovariances, read as κ(j, k) = kappa[j − k], or a matrix of κ(j,
		/// k) values. Example: kappa = [1.25, 0.5, 0, …] gives θ(1, 1) = 0.4 and v1 = 1.05.
		/// </summary>
		public static void Innovations(TDenseMtxVec kappa, int q, TMtx ThetaMtx,
				TVec Variances, int NumEvals)
		{
			if (kappa.Length == 0)
				Math387.ERaise("Innovations: gamma.Length = 0");
			if ((kappa is TVec && kappa.Length < NumEvals))
				Math387.ERaise("Innovations: kappa.Length < NumEvals");
			if ((kappa is TMtx && ((TMtx)kappa).Rows < NumEvals))
				Math387.ERaise("Innovations: kappa.Rows < NumEvals");
			int i, k, j;
			double SumTh;
			TVec Samples;
			TMtx kMtx;
			bool SV;

			try
			{
				SV = (kappa is TVec);
				Samples = null;
				kMtx = null;
				if (SV) Samples = (TVec)kappa;
				if (!SV) kMtx = (TMtx)kappa;

				Variances.Size(NumEvals + 1);
				ThetaMtx.Size(NumEvals + 1, NumEvals + 1);

				ThetaMtx.SetZero();
				Variances.SetVal(1);
				ThetaMtx.SetCol(Variances, 0);

				// Variances is set to all ones only to fill column 0 with ones; entry 0 is then
				// replaced by the first kappa value.
				Variances.Values[0] = kappa.Values[0];

				int range2beg = 1;
				for (j = range2beg; j <= NumEvals; ++j)
				{
					int range2end = j - 1;
					int range2beg1 = 0;
					for (k = range2beg1; k <= range2end; ++k)
					{
						SumTh = 0;
						int range1beg = 0;
						for (i = range1beg; i <= k - 1; ++i)
						{
							SumTh = SumTh + ThetaMtx.Values[k, k - i] *
								ThetaMtx.Values[j, j - i] * Variances.Values[i];
						}
						// θ(j, j − k) = (κ(j, k) − Σi<k θ(k, k − i)·θ(j, j − i)·v(i)) / v(k).
						if (SV)
							ThetaMtx.Values[j, j - k] = (Samples.Values[j - k] - SumTh) /
								Variances.Values[k];
						else
							ThetaMtx.Values[j, j - k] = (kMtx.Values[j, k] - SumTh) /
								Variances.Values[k];
					}
					SumTh = 0;
					int range1end1 = j - 1;
					int range1beg1 = 0;
					for (i = range1beg1; i <= range1end1; ++i)
					{
						SumTh = SumTh + ThetaMtx.Values[j, j - i] *
							ThetaMtx.Values[j, j - i] * Variances.Values[i];
					}
					if (SV)
						Variances.Values[j] = Samples.Values[0] - SumTh;
					else
						Variances.Values[j] = kMtx.Values[j, j] - SumTh;
				}
			}
			catch (System.Exception E)
			{
				Math387.ERaise("Innovations : " + E.Message);
			}
		}

		/// <summary>
		/// MA fit by the innovations algorithm: MaxLags + 1 sample autocovariances (MaxLags
		/// defaults to ceil(10·log10 n)) feed MaxLags steps, and Theta takes the first Theta.Length
		/// coefficients of that order. StdErrs, when given, becomes √(Σj&lt;k θ(m, j)² / n) for k =
		/// 1..q.
		/// </summary>
		public static void ARMAInnovationsFit(TVec Data, TVec Theta, out double Sigma2,
				[Optional, DefaultParameterValue(null)] TVec StdErrs, [Optional, DefaultParameterValue(-1)] int MaxLags)
		{
			if (Data.Length == 0 || Data.Complex)
				Math387.ERaise("MAInnovations: (Data.Length=0) or (Data.Complex)");
			if (Theta.Length == 0 || Theta.Complex)
				Math387.ERaise("MAInnovations: (Theta.Length=0) or (Theta.Complex)");
			if (MaxLags > Data.Length - 1)
				Math387.ERaise("MAInnovations: MaxLags > Data.Length -1");
			Sigma2 = 0;
			try
			{
				TVec v1;
				MtxVec.CreateIt(out v1);
				try
				{
					if (MaxLags < 0)
						MaxLags = (int)(Math387.Ceil(10 * Math387.Log10((double)Data.Length)));
					AutoCov(Data, v1, MaxLags + 1);
					Innovations(v1, Theta, out Sigma2, MaxLags, null, StdErrs);
					if (StdErrs != null)
					{
						StdErrs.Mul(1.0 / Data.Length);
						StdErrs.Sqrt();
					}
				}
				finally
				{
					MtxVec.FreeIt(ref v1);
				}
			}
			catch (System.Exception E)
			{
				Math387.ERaise("MAInnovations : " + E.Message);
			}
		}

		/// <summary>
		/// ARMA fit by the innovations algorithm: the order-MaxLags coefficients ψ1..ψ(p+q) are
		/// computed first, φ solves the p × p system ψ(q+i) = Σj φj·ψ(q+i−j) for i = 1..p, and then
		/// θi = ψi − Σ(j ≤ min(i, p)) φj·ψ(i−j) with ψ0 = 1. ThetaSE, when given, becomes √(Σj&lt;k
		/// ψj² / n).
		/// </summary>
		public static void ARMAInnovationsFit(TVec Data, TVec Phi, TVec Theta, out double Sigma2,
				[Optional, DefaultParameterValue(null)] TVec PhiSE, [Optional, DefaultParameterValue(null)] TVec ThetaSE,
				[Optional, DefaultParameterValue(-1)] int MaxLags)
		{
			if (Data.Length == 0 || Data.Complex)
				Math387.ERaise("ARMAInnovations: (Data.Length=0) or (Data.Complex)");
			if (Theta.Length == 0 || Theta.Complex)
				Math387.ERaise("ARMAInnovations: (Theta.Length=0) or (Theta.Complex)");
			if (Phi.Length == 0 || Phi.Complex)
				Math387.ERaise("ARMAInnovations: (Phi.Length=0) or (Phi.Complex)");
			if (MaxLags > Data.Length - 1)
				Math387.ERaise("ARMAInnovations: MaxLags > Data.Length -1");

			Sigma2 = 0;
			try
			{
				int i, j, k;
				double Sum;
				int p, q, Mtxsize;
				TMtx AMtx;
				TVec vRes, vAuto;

				p = Phi.Length;
				q = Theta.Length;

				MtxVec.CreateIt(out vRes, out vAuto);
				MtxVec.CreateIt(out AMtx);
				try
				{
					if (MaxLags < 0)
						MaxLags = (int)(Math387.Ceil(10 * Math387.Log10((double)Data.Length)));
					AutoCov(Data, vAuto, MaxLags + 1);
					vRes.Size(p + q, false);
					Innovations(vAuto, vRes, out Sigma2, MaxLags, null, null);
					AMtx.Size(p, p);
					int range4end = p - 1;
					int range4beg = 0;
					for (k = range4beg; k <= range4end; ++k)
					{
						// Column k takes ψ(q − k + r) for rows r = 0..p − 1, so entry (r, k) pairs
						// φ(k + 1) with ψ(q + r − k).
						vRes.SetSubRange(q - k - 1, p);
						AMtx.SetCol(vRes, k);
					}
					vRes.SetSubRange(q, p);
					AMtx.LUSolve(vRes, Phi, TMtxType.mtGeneral, TMtxOperation.opNone);
					if (PhiSE != null) PhiSE.Size(p, false);
					vRes.SetSubRange();
					// vRes becomes [1, ψ1, …, ψ(p+q)], so index i holds ψi.
					vRes.Resize(p + q + 1, false);
					vRes.Shift(1);
					vRes.Values[0] = 1;
					int range1end = q;
					int range1beg = 1;
					for (i = range1beg; i <= range1end; ++i)
					{
						Mtxsize = Math387.Min(i, p);
						Sum = 0;
						int range3beg1 = 1;
						for (j = range3beg1; j <= Mtxsize; ++j)
						{
							Sum = Sum + Phi.Values[j - 1] * vRes.Values[i - j];
						}
						Theta.Values[i - 1] = vRes.Values[i] - Sum;
					}
					if (ThetaSE != null)
					{
						ThetaSE.Size(q, false);
						int range2end = q;
						int range2beg = 1;
						for (j = range2beg; j <= range2end; ++j)
						{
							ThetaSE.Values[j - 1] = System.Math.Sqrt(vRes.SumOfSquares(0, j) / Data.Length);
						}
					}
				}
				finally
				{
					MtxVec.FreeIt(ref AMtx);
					MtxVec.FreeIt(ref vRes, ref vAuto);
				}
			}
			catch (System.Exception E)
			{
				Math387.ERaise("ARMAInnovations : " + E.Message);
			}
		}

        #endregion

        #region ARMA FIT (Hannah)

        /// <summary>
        /// Two-stage ARMA fit: a Yule–Walker AR fit of order max(p, q) + 1 gives residuals, then
        /// Phi and Theta come from a least-squares regression of Data on its own lags 1..p and
        /// residual lags 1..q, solved from the normal equations. Sigma2 is the innovation variance
        /// of the first-stage AR fit, not of the regression. Data is windowed in place with
        /// SetSubRange while the matrix is built, and the finally block restores its full range.
        /// </summary>
        public static void ARMAHannahFit(TVec Data, TVec Phi, TVec Theta, out double Sigma2)
        {
            if (Data.Length == 0 || Data.Complex)
                Math387.ERaise("ARMAHannah: (Data.Length=0) or (Data.Complex)");
            int i, j, psize, orderlag, tsize, Dim;
            TVec vDataTmp, vRtr, vErrorTmp;
            TMtx Xmtx, XtX;
            Sigma2 = 0;
            try
            {
                MtxVec.CreateIt(out vDataTmp, out vRtr, out vErrorTmp);
                MtxVec.CreateIt(out Xmtx, out XtX);
                try
                {
                    psize = Phi.Length;
                    tsize = Theta.Length;
                    Dim = Data.Length;
                    orderlag = Math387.Max(psize, tsize) + 1;
					vErrorTmp.Size(Dim - orderlag, false);
					vDataTmp.Size(orderlag, false);
					ARYuleWalkerFit(Data, vDataTmp, out Sigma2, null);
					vDataTmp.Reverse();
					int range1beg = orderlag;
                    int range1end = Dim - 1;
					for (i = range1beg; i <= range1end; ++i)
					{
                        // The residual at time i is Data[i] minus the reversed AR coefficients
                        // dotted with the previous orderlag values.
                        vErrorTmp.Values[i - orderlag] = Data.Values[i] -
                            Data.DotProd(vDataTmp, 0, i - orderlag, orderlag);
                    }
                    Xmtx.Size(Dim - orderlag - tsize, psize + tsize, false, false);
					int range2beg = 0;
                    int range2end = psize - 1;
					for (j = range2beg; j <= range2end; ++j)
                    {
                        // Column j is Data lagged by j + 1 relative to the target rows, which
                        // start at orderlag + tsize; the residual columns use the same lag
                        // pattern.
                        Data.SetSubRange(orderlag + tsize - 1 - j, Xmtx.Rows);
                        Xmtx.SetCol(Data, j);
                    }
					int range3beg = 0;
                    int range3end = tsize - 1;
					for (j = range3beg; j <= range3end; ++j)
                    {
						vErrorTmp.SetSubRange(tsize - 1 - j, Xmtx.Rows);
                        Xmtx.SetCol(vErrorTmp, j + psize);
                    }
                    Data.SetSubRange(orderlag + tsize, Xmtx.Rows);
                    vRtr.TensorProd(Xmtx, Data, TMtxType.mtGeneral, TMtxOperation.opTrans);
                    XtX.Mul(Xmtx, Xmtx, TMtxOperation.opTrans, TMtxOperation.opNone);
					// vDataTmp now receives the p + q regression coefficients, which Split hands
					// out in order to Phi and Theta.
					XtX.LQRSolve(vRtr, vDataTmp, null, TMtxOperation.opNone);
					vDataTmp.Split(new TVec[] { Phi, Theta });
                }
                finally
                {
                    Data.SetSubRange();
                    MtxVec.FreeIt(ref vDataTmp, ref vRtr, ref vErrorTmp);
                    MtxVec.FreeIt(ref Xmtx, ref XtX);
                }
            }
            catch (System.Exception E)
            {
                Math387.ERaise("ARMAHannah : " + E.Message);
            }
        }

#endregion

#region ARAR Algorithms

		/// <summary>
		/// Subset AR search: on the mean-removed series it computes autocorrelations up to MaxLag
		/// and, for every lag triple 2 ≤ l1 &lt; l2 &lt; l3 ≤ MaxLag, solves the 4 × 4 Yule–Walker
		/// system for lags 1, l1, l2, l3. The triple with the smallest residual variance var·(1 −
		/// α·ρ) is kept, with α in Phi and that variance in Sigma2. MaxLag = 26 gives C(25, 3) =
		/// 2300 systems; with MaxLag &lt; 4 no triple exists and the lags stay 2, 3, 4.
		/// </summary>
		public static void ARARFit(TVec S, TVec Phi, out int l1, out int l2, out int l3, out double Sigma2, 
			int MaxLag)
		{
			int i, k, j;
			TVec v1, aux, v2, v3;
			TMtx A;
			double TMSE;
			double var;
			int range1end;
			int range1beg;
			l1 = 0;
			l2 = 0;
			l3 = 0;
			Sigma2 = 0;
			try
			{
				MtxVec.CreateIt(out v1, out aux, out v2, out v3);
				MtxVec.CreateIt(out A);
				try
				{
					Phi.Size(4, false);

					v1.Copy(S);
					v1.Add(- S.Mean());
					AutoCov(v1, aux, MaxLag + 1);
					var = aux.Values[0];
					aux.Mul(1 / var);

					Sigma2 = System.Double.MaxValue;
					l1 = 2;
					l2 = 3;
					l3 = 4;
					range1end = MaxLag - 2;
					range1beg = 2;
					for (k = range1beg; k <= range1end; ++k)
					{
						int range2end1 = MaxLag - 1;
						int range2beg1 = k + 1;
						for (i = range2beg1; i <= range2end1; ++i)
						{
							int range2end2 = MaxLag;
							int range2beg2 = i + 1;
							for (j = range2beg2; j <= range2end2; ++j)
							{
								// A holds ρ at the pairwise lag differences of (1, k, i, j), and
								// v2 holds ρ at those four lags.
								A.SetIt(4, 4, false, new double[16] { 1, aux.Values[k - 1], aux.Values[i - 1],
									aux.Values[j - 1],
									aux.Values[k - 1], 1, aux.Values[i - k], aux.Values[j - k],
									aux.Values[i - 1], aux.Values[i - k], 1, aux.Values[j - i],
									aux.Values[j - 1], aux.Values[j - k], aux.Values[j - i],
									1 });
								v2.SetIt(false, new double[4] { aux.Values[1], aux.Values[k], aux.Values[i],
														aux.Values[j] });
								A.LUSolve(v2, v3, TMtxType.mtSymmetric, TMtxOperation.opNone);
								TMSE = var * (1 - v3.DotProd(v2));
								if (TMSE < Sigma2)
								{
									Sigma2 = TMSE;
									l1 = k;
									l2 = i;
									l3 = j;
									Phi.Copy(v3); // alpha
								}
							}
						}
					}
				}
				finally
				{
					MtxVec.FreeIt(ref v1, ref aux, ref v2, ref v3);
					MtxVec.FreeIt(ref A);
				}
			}
			catch (System.Exception E)
			{
				Math387.ERaise("ARARFit : " + E.Message);
			}
		}

		/// <summary>
		/// Forecasts n steps using the subset AR polynomial 1 − φ1·B − φ2·B^l1 − φ3·B^l2 − φ4·B^l3
		/// convolved with the memory-shortening Filter, plus the constant (1 − Σφ)·SMean.
		/// ARARPredictors appends the forecasts recursively over tau + l3 lags, and StdErrs[i − 1]
		/// is √(Σk&lt;i ψk²) times RMSE, with ψ the coefficients of the inverse of the combined
		/// polynomial. An empty Filter is rejected.
		/// </summary>
		public static void ARARForecast(TVec Data, TVec Phi, TVec Filter, int tau, int l1, int l2,
				int l3, double SMean, int n, TVec Result, TVec StdErrs, out double RMSE)
		{
			int k, i;
			double v, addendum;
			TVec v1, v2, v3;

			if (Filter.Length == 0)
				Math387.ERaise("ARARForecast: Filter.Length = 0!");
			MtxVec.CreateIt(out v1, out v2, out v3);
			try
			{
				v1.Size(l3 + 1);
				v1.SetZero();
				v1.Values[0] = 1;
				v1.Values[1] = -Phi.Values[0];
				v1.Values[l1] = -Phi.Values[1];
				v1.Values[l2] = -Phi.Values[2];
				v1.Values[l3] = -Phi.Values[3];
				addendum = (1 - Phi.Sum()) * SMean;
				v2.Convolve(Filter, v1);
				ARARPredictors(Data, v2, v1, n, tau + l3, addendum);
				Result.Size(n, false);
				Result.Copy(v1, Data.Length, 0, n);

				RMSE = 1;
				v3.Size(n + 1, false);
				// ψ0 = 1 and ψi = −Σk<i ψk·ξ(i − k), with ξ the combined polynomial cut or padded
				// to n + 1 terms; ξ = [1, −0.5] gives ψ = 1, 0.5, 0.25, so the first three errors
				// are 1, √1.25 and √1.3125 times RMSE.
				v2.Resize(n + 1, true);
				v3.SetZero();
				v3.Values[0] = 1;

				int range1beg = 1;
				int range1end = v3.Length - 1;
				for (i = range1beg; i <= range1end; ++i)
				{
					v = 0;
					int range2end = i - 1;
					int range2beg = 0;
					for (k = range2beg; k <= range2end; ++k)
					{
						v = v + v3.Values[k] * v2.Values[i - k];
					}
					v3.Values[i] = -v;
				}
				StdErrs.Size(n, false);
				StdErrs.SetZero();

				int range3beg = 1;
				int range3end = n;
				for (i = range3beg; i <= range3end; ++i)
					StdErrs.Values[i - 1] = v3.SumOfSquares(0, i);

				StdErrs.Sqrt();
				StdErrs.Mul(RMSE);
			}
			finally
			{
				MtxVec.FreeIt(ref v1, ref v2, ref v3);
			}
		}
#endregion

		/// <summary>
		/// Box–Cox transform: Lambda = 0 takes ln of the positive entries of U, otherwise the
		/// non-negative entries are raised to Lambda and passed to Normalize with 1 and Lambda.
		/// Entries failing the test are dropped, so Y can be shorter than U and its indices no
		/// longer match U's.
		/// </summary>
		public static void BoxCox(TVec U, TVec Y, double Lambda)
		{
			if (Lambda < 0) Math387.ERaise("BoxCox : Lambda<0");
			try
			{
				TVec vFind;
				MtxVec.CreateIt(out vFind);
				try
				{
					if (Lambda == 0)
					{
						vFind.FindAndGather(U, ">", 0, null);
						Y.Ln(vFind);
					}
					else
					{
						vFind.FindAndGather(U, ">=", 0, null);
						vFind.Power(Lambda);
						Y.Normalize(vFind, 1, Lambda);
					}
				}
				finally
				{
					MtxVec.FreeIt(ref vFind);
				}
			}
			catch (System.Exception E)
			{
				Math387.ERaise("BoxCox : " + E.Message);
			}
		}

		/// <summary>
		/// Inverse transform: exp(y) for Lambda = 0, otherwise (λ·y + 1)^(1/λ); negative Lambda is
		/// rejected.
		/// </summary>
		public static void BoxCoxInv(TVec Y, TVec U, double Lambda)
		{
			if (Lambda < 0) Math387.ERaise("BoxCoxInv : Lambda<0");
			try
			{
				if (Lambda == 0)
				{
					U.Exp(Y);
				}
				else
				{
					U.Copy(Y);
					U.Mul(Lambda);
					U.Add(1);
					U.Power(1 / Lambda);
				}
			}
			catch (System.Exception E)
			{
				Math387.ERaise("BoxCoxInv : " + E.Message);
			}
		}

		/// <summary>
		/// Ljung–Box statistic Q = n(n + 2)·Σ(k = 1..h) ρk²/(n − k), with ρ from ACF of X; v2 holds
		/// 1/(n − 1), …, 1/(n − h). h above X.Length − 1 is rejected.
		/// </summary>
		public static double BoxLjung(TVec X, int h)
		{
			int n;
			double result = double.NaN;

			if (h > X.Length - 1)
				Math387.ERaise("BoxLjung : h > X.Length-1");
			try
			{
				TVec v1, v2;
				MtxVec.CreateIt(out v1, out v2);
				try
				{
					n = X.Length;
					ACF(X, v1, h + 1);
					v2.Size(h);
					v2.Ramp(n - 1, -1);
					v2.Inv();
					// The subrange skips ρ0 = 1 and is cleared again before v1 is freed.
					v1.SetSubRange(1, h);
					v1.Sqr();
					result = n * (n + 2) * (v1.DotProd(v2));
					v1.SetSubRange();
				}
				finally
				{
					MtxVec.FreeIt(ref v1, ref v2);
				}
			}
			catch (System.Exception E)
			{
				Math387.ERaise("BoxLjung : " + E.Message);
			}

			return result;
		}

		// simply the innovation algorithm with optional r (innovation variance)
		public static void ARMAPredictors(TVec Data, TVec Phi, TVec Theta,
			TVec Predictors, TVec r)
		{
			// One-step predictors for Data under the ARMA model: κ comes from ARMAKappa for
			// Data.Length + 1 points, and the innovations recursion gives θ(n, k). For n < max(p,
			// q), Predictors[n] = Σ(k ≤ n) θ(n, k)·(X[n−k] − X̂[n−k]); later entries add Σ
			// φk·X[n−k] to the innovation sum over the q most recent errors. Predictors has
			// Data.Length + 1 entries with Predictors[0] = 0, so the last one predicts the value
			// after the data.
			if (Data.Complex)
				Math387.ERaise("ARMAPredictors : Data.Complex");

			try
			{
				int n, k, Mq, qind;
				TMtx Kappa, ThetaMtx;
				MtxVec.CreateIt(out Kappa, out ThetaMtx);
				TVec vVars;
				MtxVec.CreateIt(out vVars);
				try
				{
					if (Phi != null) Mq = Phi.Length; else Mq = 0;
					if (Theta != null) qind = Theta.Length; else qind = 0;
					ARMAKappa(Data, Phi, Theta, Kappa, Data.Length + 1);
					Innovations(Kappa, qind, ThetaMtx, vVars, Data.Length);

					Predictors.Size(Data.Length + 1);
					Predictors.SetZero();
					int MaxPQ = Math387.Max(Mq, qind);

					for (n = 1; n <= MaxPQ - 1; ++n)
					{
						for (k = 1; k <= n; ++k)
						{
							Predictors.Values[n] = Predictors.Values[n] +
								ThetaMtx.Values[n, k] * (Data.Values[n - k] - Predictors.Values[n - k]);
						}
					}
					for (n = MaxPQ; n <= Predictors.Length - 1; ++n)
					{
						for (k = 1; k <= Mq; ++k)
						{
							Predictors.Values[n] = Predictors.Values[n] +
								Phi.Values[k - 1] * Data.Values[n - k];
						}
						for (k = 1; k <= qind; ++k)
						{
							Predictors.Values[n] = Predictors.Values[n] +
								ThetaMtx.Values[n, k] * (Data.Values[n - k] - Predictors.Values[n - k]);
						}
					}

					// r, when given, receives the innovation variances relative to unit
					// white-noise variance, since κ was built without normalization.
					r?.Copy(vVars);
				}
				finally
				{
					MtxVec.FreeIt(ref Kappa, ref ThetaMtx);
					MtxVec.FreeIt(ref vVars);
				}
			}
			catch (System.Exception E)
			{
				Math387.ERaise("ARMAPredictors : " + E.Message);
			}
		}
		#endregion
	}
}
