using System;
using Borland.Delphi;
using MathNet.Numerics.LinearAlgebra;

namespace JalraVik
{
	/// <summary>
	/// Function to minimize: Pars are the variables, Consts and OConsts hand on the caller's data.
	/// </summary>
	public delegate double TRealFunction(TVec Pars, double[] Consts, params object[] OConsts);

	/// <summary>
	/// Writes the gradient of Fun at Pars into Grad (sized to Pars.Length). Fun has just been
	/// evaluated at the same Pars.
	/// </summary>
	public delegate void TGrad(TRealFunction Fun, TVec Pars, double[] Consts, object[] OConsts, TVec Grad);

	/// <summary>
	/// Writes the gradient and the Hessian (sized Pars.Length x Pars.Length) of Fun at Pars. Fun
	/// has just been evaluated at the same Pars.
	/// </summary>
	public delegate void TGradHess(TRealFunction Fun, TVec Pars, double[] Consts, object[] OConsts, TVec Grad, TMtx Hess);

	/// <summary>
	/// Why an optimization stopped: no parameters or bounds that do not hold them, the change
	/// in the function fell below the tolerance, the gradient fell below its tolerance, or the
	/// iteration limit was reached.
	/// </summary>
	[TUnitName("JalraVik.Optimization")]
	public enum TOptStopReason { badArguments, smallTolerance, smallGrad, maxIterReached }

	/// <summary>
	/// Optimization method. ombQuasiNewton names the quasi-Newton method, BFGS.
	/// </summary>
	[TUnitName("JalraVik.Optimization")]
	public enum TOptMethod
	{
		optSimplex, optMarquardt, optBFGS, optDFP, optConjGradFR, optConjGradPR,
		ombQuasiNewton = optBFGS
	}
}

namespace JalraVik.Units
{
	/// <summary>
	/// Unit Optimization: minimization of a function of several variables. Each method returns the
	/// number of iterations, the parameters at the minimum in Pars and the function value there in
	/// FMin. Verbose, when given, gets one line per iteration.
	/// </summary>
	public static class Optimization
	{
		/// <summary>
		/// Evaluates the caller's function and derivatives on double arrays.
		/// </summary>
		private sealed class TObjective
		{
			private readonly TRealFunction Fun;
			private readonly double[] Consts;
			private readonly object[] OConsts;
			private readonly TVec P = new TVec(), G = new TVec();
			internal readonly TMtx H = new TMtx();

			internal TObjective(TRealFunction AFun, double[] AConsts, object[] AOConsts)
			{
				Fun = AFun;
				Consts = AConsts;
				OConsts = AOConsts;
			}

			private void Put(double[] x)
			{
				P.SetIt(false, x);
				G.Size(x.Length, false);
				G.SetZero();
			}

			internal double F(double[] x)
			{
				Put(x);
				return Fun(P, Consts, OConsts);
			}

			internal Vector<double> Grad(TGrad GradProc, double[] x)
			{
				Put(x);
				GradProc(Fun, P, Consts, OConsts, G);
				return TMtx.ToVector(G);
			}

			internal Vector<double> GradHess(TGradHess GradHessProc, double[] x, out Matrix<double> Hess)
			{
				Put(x);
				H.Size(x.Length, x.Length, false);
				H.SetZero();
				GradHessProc(Fun, P, Consts, OConsts, G, H);
				Hess = TMtx.ToMatrix(H);
				return TMtx.ToVector(G);
			}
		}

		private static void Log(TStrings Verbose, int Iter, double F)
		{
			if (Verbose != null) Verbose.Add("Iteration " + Iter + ": F = " + F);
		}

		private static bool Converged(double FOld, double FNew, double Tol)
		{
			return 2 * Math.Abs(FOld - FNew) <= Tol * (Math.Abs(FOld) + Math.Abs(FNew) + 1e-10);
		}

		/// <summary>
		/// Logs the iteration; true (and StopReason smallGrad) when the gradient G has fallen
		/// below GradTol.
		/// </summary>
		private static bool SmallGrad(TStrings Verbose, int Iter, double F, Vector<double> G, double GradTol, ref TOptStopReason StopReason)
		{
			Log(Verbose, Iter, F);
			if (G.AbsoluteMaximum() > GradTol) return false;
			StopReason = TOptStopReason.smallGrad;
			return true;
		}

		public static int Simplex(TRealFunction Fun, ref double[] Pars, double[] Consts, object[] OConsts, out double FMin,
			out TOptStopReason StopReason, int MaxIter = 500, double Tol = 1e-8, TStrings Verbose = null)
		{
			return Simplex(Fun, ref Pars, Consts, OConsts, null, null, out FMin, out StopReason, MaxIter, Tol, Verbose);
		}

		/// <summary>
		/// Nelder-Mead simplex method. With Lower and Upper every trial point is held within the
		/// bounds. Stops when the function values of the simplex agree within the relative Tol.
		/// </summary>
		public static int Simplex(TRealFunction Fun, ref double[] Pars, double[] Consts, object[] OConsts, double[] Lower, double[] Upper,
			out double FMin, out TOptStopReason StopReason, int MaxIter = 500, double Tol = 1e-8, TStrings Verbose = null)
		{
			int n = Pars.Length;
			FMin = double.NaN;
			StopReason = TOptStopReason.badArguments;
			if (n == 0 || (Lower != null && (Lower.Length != n || Upper == null || Upper.Length != n))) return 0;
			for (int i = 0; Lower != null && i < n; i++)
				if (Lower[i] > Upper[i]) return 0;
			TObjective obj = new TObjective(Fun, Consts, OConsts);
			Func<double[], double[]> clamp = x =>
			{
				for (int i = 0; Lower != null && i < n; i++) x[i] = Math.Max(Lower[i], Math.Min(Upper[i], x[i]));
				return x;
			};
			double[][] v = new double[n + 1][];
			double[] f = new double[n + 1];
			for (int k = 0; k <= n; k++)
			{
				double step = k == 0 || Pars[k - 1] == 0 ? 0.00025 : 0.05 * Pars[k - 1];
				// A vertex that gives the start's value (a function flat there) gets a doubled step, a few times.
				for (int grow = 0; grow == 0 || (k > 0 && grow <= 5 && f[k] == f[0]); grow++, step *= 2)
				{
					v[k] = (double[])Pars.Clone();
					if (k > 0) v[k][k - 1] += step;
					f[k] = obj.F(clamp(v[k]));
				}
			}
			Func<double, double[], double[], double[]> along = (t, c, w) =>
			{
				double[] x = new double[n];
				for (int i = 0; i < n; i++) x[i] = c[i] + t * (w[i] - c[i]);
				return clamp(x);
			};
			int iter = 0;
			StopReason = TOptStopReason.maxIterReached;
			while (iter < MaxIter)
			{
				Array.Sort(f, v);
				Log(Verbose, iter, f[0]);
				if (Converged(f[n], f[0], Tol))
				{
					StopReason = TOptStopReason.smallTolerance;
					break;
				}
				iter++;
				double[] c = new double[n];
				for (int k = 0; k < n; k++)
					for (int i = 0; i < n; i++) c[i] += v[k][i] / n;
				double[] xr = along(-1, c, v[n]);
				double fr = obj.F(xr);
				if (fr < f[0])
				{
					double[] xe = along(-2, c, v[n]);
					double fe = obj.F(xe);
					if (fe < fr) { v[n] = xe; f[n] = fe; } else { v[n] = xr; f[n] = fr; }
				}
				else if (fr < f[n - 1]) { v[n] = xr; f[n] = fr; }
				else
				{
					double[] xc = fr < f[n] ? along(-0.5, c, v[n]) : along(0.5, c, v[n]);
					double fc = obj.F(xc);
					if (fc < Math.Min(fr, f[n])) { v[n] = xc; f[n] = fc; }
					else
						for (int k = 1; k <= n; k++)
						{
							v[k] = along(0.5, v[0], v[k]);
							f[k] = obj.F(v[k]);
						}
				}
			}
			Array.Sort(f, v);
			Pars = v[0];
			FMin = f[0];
			return iter;
		}

		/// <summary>
		/// Levenberg-Marquardt method: Newton steps on the Hessian of GradHess, its diagonal scaled
		/// by (1 + lambda); lambda starts at Lambda0, shrinks after a successful step and grows
		/// after a failed one. VarCovar gets the inverse of the last Hessian.
		/// </summary>
		public static int Marquardt(TRealFunction Fun, TGradHess GradHess, ref double[] Pars, double[] Consts, object[] OConsts,
			out double FMin, TMtx VarCovar, out TOptStopReason StopReason, int MaxIter, double Tol, double GradTol, double Lambda0,
			TStrings Verbose = null)
		{
			int n = Pars.Length;
			FMin = double.NaN;
			StopReason = TOptStopReason.badArguments;
			if (n == 0) return 0;
			TObjective obj = new TObjective(Fun, Consts, OConsts);
			double[] x = (double[])Pars.Clone();
			double f = obj.F(x);
			Matrix<double> H;
			Vector<double> g = obj.GradHess(GradHess, x, out H);
			double lambda = Lambda0;
			int iter = 0;
			StopReason = TOptStopReason.maxIterReached;
			while (iter < MaxIter)
			{
				if (SmallGrad(Verbose, iter, f, g, GradTol, ref StopReason)) break;
				iter++;
				double[] xn = null;
				double fn = f;
				while (lambda < 1e16)
				{
					Matrix<double> A = H.Clone();
					for (int i = 0; i < n; i++) A[i, i] += lambda * (H[i, i] != 0 ? H[i, i] : 1);
					Vector<double> d = A.Solve(-g);
					xn = new double[n];
					for (int i = 0; i < n; i++) xn[i] = x[i] + d[i];
					fn = obj.F(xn);
					if (fn < f) break;
					lambda *= 10;
				}
				if (!(fn < f))
				{
					StopReason = TOptStopReason.smallTolerance;
					obj.F(x);
					break;
				}
				lambda /= 10;
				bool done = Converged(f, fn, Tol);
				x = xn;
				f = fn;
				g = obj.GradHess(GradHess, x, out H);
				if (done)
				{
					StopReason = TOptStopReason.smallTolerance;
					break;
				}
			}
			if (VarCovar != null) TMtx.FromMatrix(VarCovar, H.Inverse());
			Pars = x;
			FMin = f;
			return iter;
		}

		/// <summary>
		/// Line search along d from x: with SoftSearch backtracking until the function decreases
		/// enough (Armijo), otherwise a golden section search for the minimum on the bracket found
		/// by doubling the step.
		/// </summary>
		private static double[] LineSearch(TObjective obj, double[] x, double f, Vector<double> g, Vector<double> d, bool SoftSearch, out double fn)
		{
			int n = x.Length;
			double slope = g.DotProduct(d);
			Func<double, double[]> at = t =>
			{
				double[] y = new double[n];
				for (int i = 0; i < n; i++) y[i] = x[i] + t * d[i];
				return y;
			};
			Func<double, double> phi = t => obj.F(at(t));
			double a = 1;
			fn = phi(a);
			while (!(fn <= f + 1e-4 * a * slope) && a > 1e-20)
			{
				a *= 0.5;
				fn = phi(a);
			}
			if (!SoftSearch && a > 1e-20)
			{
				double lo = 0, hi = 2 * a, fhi = phi(hi);
				while (fhi < fn && hi < 1e20)
				{
					a = hi;
					fn = fhi;
					hi *= 2;
					fhi = phi(hi);
				}
				const double r = 0.6180339887498949;
				for (int k = 0; k < 60 && hi - lo > 1e-10 * hi; k++)
				{
					double t1 = hi - r * (hi - lo), t2 = lo + r * (hi - lo);
					if (phi(t1) < phi(t2)) hi = t2; else lo = t1;
				}
				double t = 0.5 * (lo + hi), ft = phi(t);
				if (ft < fn)
				{
					a = t;
					fn = ft;
				}
			}
			if (!(fn < f))
			{
				fn = f;
				return x;
			}
			return at(a);
		}

		/// <summary>
		/// Descent along the direction Direction(g) gives from the gradient g, with a line search
		/// each step; Update(iter, s, g, gn) then takes the step s and the new gradient gn.
		/// </summary>
		private static int Descent(TRealFunction Fun, TGrad Grad, ref double[] Pars, double[] Consts, object[] OConsts,
			out double FMin, out TOptStopReason StopReason, bool SoftSearch, int MaxIter, double Tol, double GradTol, TStrings Verbose,
			Func<Vector<double>, Vector<double>> Direction, Action<int, Vector<double>, Vector<double>, Vector<double>> Update)
		{
			int n = Pars.Length;
			FMin = double.NaN;
			StopReason = TOptStopReason.badArguments;
			if (n == 0) return 0;
			TObjective obj = new TObjective(Fun, Consts, OConsts);
			double[] x = (double[])Pars.Clone();
			double f = obj.F(x);
			Vector<double> g = obj.Grad(Grad, x);
			int iter = 0;
			StopReason = TOptStopReason.maxIterReached;
			while (iter < MaxIter)
			{
				if (SmallGrad(Verbose, iter, f, g, GradTol, ref StopReason)) break;
				iter++;
				double fn;
				double[] xn = LineSearch(obj, x, f, g, Direction(g), SoftSearch, out fn);
				obj.F(xn);
				Vector<double> gn = obj.Grad(Grad, xn);
				Update(iter, Vector<double>.Build.Dense(n, i => xn[i] - x[i]), g, gn);
				bool done = Converged(f, fn, Tol);
				x = xn;
				f = fn;
				g = gn;
				if (done)
				{
					StopReason = TOptStopReason.smallTolerance;
					break;
				}
			}
			Pars = x;
			FMin = f;
			return iter;
		}

		/// <summary>
		/// Quasi-Newton method with the BFGS (or, when DFP, the Davidon-Fletcher-Powell) update of
		/// the inverse Hessian, which InvHess gets at the end.
		/// </summary>
		public static int BFGS(TRealFunction Fun, TGrad Grad, ref double[] Pars, double[] Consts, object[] OConsts,
			out double FMin, TMtx InvHess, out TOptStopReason StopReason, bool DFP, bool SoftSearch, int MaxIter, double Tol,
			double GradTol, TStrings Verbose)
		{
			int n = Pars.Length;
			if (n == 0) return Descent(Fun, Grad, ref Pars, Consts, OConsts, out FMin, out StopReason, SoftSearch, MaxIter, Tol, GradTol, Verbose, null, null);
			Matrix<double> Hi = Matrix<double>.Build.DenseIdentity(n);
			int iter = Descent(Fun, Grad, ref Pars, Consts, OConsts, out FMin, out StopReason, SoftSearch, MaxIter, Tol, GradTol, Verbose,
				g =>
				{
					Vector<double> d = -(Hi * g);
					if (g.DotProduct(d) < 0) return d;
					Hi = Matrix<double>.Build.DenseIdentity(n);
					return -g;
				},
				(k, s, g, gn) =>
				{
					Vector<double> y = gn - g;
					double sy = s.DotProduct(y);
					if (sy <= 0) return;
					if (DFP)
					{
						Vector<double> Hy = Hi * y;
						Hi = Hi + s.OuterProduct(s) / sy - Hy.OuterProduct(Hy) / y.DotProduct(Hy);
					}
					else
					{
						Matrix<double> V = Matrix<double>.Build.DenseIdentity(n) - y.OuterProduct(s) / sy;
						Hi = V.Transpose() * Hi * V + s.OuterProduct(s) / sy;
					}
				});
			if (InvHess != null) TMtx.FromMatrix(InvHess, Hi);
			return iter;
		}

		/// <summary>
		/// Conjugate gradient method, Fletcher-Reeves (FR) or Polak-Ribiere; restarts along the
		/// steepest descent every Pars.Length steps or when the direction does not descend.
		/// </summary>
		public static int ConjGrad(TRealFunction Fun, TGrad Grad, ref double[] Pars, double[] Consts, object[] OConsts,
			out double FMin, out TOptStopReason StopReason, bool FR, bool SoftSearch, int MaxIter, double Tol, double GradTol,
			TStrings Verbose)
		{
			int n = Pars.Length;
			Vector<double> d = null;
			return Descent(Fun, Grad, ref Pars, Consts, OConsts, out FMin, out StopReason, SoftSearch, MaxIter, Tol, GradTol, Verbose,
				g => d == null || g.DotProduct(d) >= 0 ? (d = -g) : d,
				(k, s, g, gn) =>
				{
					double beta = FR ? gn.DotProduct(gn) / g.DotProduct(g) : Math.Max(0, gn.DotProduct(gn - g) / g.DotProduct(g));
					d = k % n == 0 ? -gn : -gn + beta * d;
				});
		}
	}
}
