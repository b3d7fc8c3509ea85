/*
 * Checks JalraVik dense linear algebra on small systems whose answers can be worked by hand: LU
 * and least-squares solves, SVD and eigen-decomposition of a symmetric matrix, Cholesky with a
 * triangular solve, rejection of complex input, polynomial roots and piecewise-linear evaluation.
 * Mtx and Vec build real matrices and vectors from plain value lists.
 */
using System;
using JalraVik;
using JalraVik.Units;
using Xunit;

namespace JalraVik.Tests
{
	public class LinearAlgebraTests
	{
		/// <summary>
		/// Values are filled row by row: v[i] goes to row i / cols and column i % cols, so with
		/// cols 3, v[4] lands at [1, 1].
		/// </summary>
		static TMtx Mtx(int rows, int cols, params double[] v)
		{
			TMtx m = new TMtx();
			m.Size(rows, cols, false);
			for (int i = 0; i < v.Length; i++) m.Values[i / cols, i % cols] = v[i];
			return m;
		}

		static TVec Vec(params double[] v)
		{
			TVec x = new TVec();
			x.SetIt(false, v);
			return x;
		}

		[Fact]
		public void LUSolveAndLQRSolveSolveSystems()
		{
			// A = [[2,1,1],[1,3,2],[1,0,0]] with b = (7,13,1) has the solution (1,2,3); the loop
			// checks it by multiplying back instead of comparing x.
			TMtx a = Mtx(3, 3, 2, 1, 1, 1, 3, 2, 1, 0, 0);
			TVec b = Vec(7, 13, 1), x = new TVec();
			a.LUSolve(b, x);
			for (int i = 0; i < 3; i++)
				Assert.Equal(b[i], a.Values[i, 0] * x[0] + a.Values[i, 1] * x[1] + a.Values[i, 2] * x[2], 10);
			// Least squares line through (0,1), (1,3), (2,2), (3,5): slope 1.1, intercept 1.1.
			TMtx v = new TMtx();
			// Builds the two-column Vandermonde matrix on x = 0..3; both fitted coefficients are
			// 1.1, so the assertions hold whichever column comes first.
			v.VanderMonde(2, Vec(0, 1, 2, 3));
			v.LQRSolve(Vec(1, 3, 2, 5), x);
			Assert.Equal(1.1, x[0], 10);
			Assert.Equal(1.1, x[1], 10);
		}

		[Fact]
		public void SVDAndEigOfSymmetricMatrix()
		{
			TMtx a = Mtx(2, 2, 2, 1, 1, 2), u = new TMtx(), v = new TMtx(), vec = new TMtx();
			TVec s = new TVec(), d = new TVec();
			// [[2,1],[1,2]] has singular values 3 and 1, expected in descending order; the first
			// right singular vector is (1,1)/sqrt 2 up to sign, hence Math.Abs.
			a.SVD(u, s, v, true);
			Assert.Equal(3, s[0], 10);
			Assert.Equal(1, s[1], 10);
			Assert.Equal(1 / Math.Sqrt(2), Math.Abs(v.Values[0, 0]), 10);
			// Rebuilds each entry as the sum over k of u[i,k] * s[k] * v[j,k], which is U*S*V'.
			for (int i = 0; i < 2; i++)
				for (int j = 0; j < 2; j++)
					Assert.Equal(a.Values[i, j], u.Values[i, 0] * s[0] * v.Values[j, 0] + u.Values[i, 1] * s[1] * v.Values[j, 1], 10);
			a.Eig(vec, d, null, TMtxType.mtGeneral, TVectorForm.vfEig, true);
			// Eigenvalues are checked through their sum (trace 4) and product (determinant 3), so
			// their order does not matter.
			Assert.Equal(4, d.CValues[0].Re + d.CValues[1].Re, 10);
			Assert.Equal(3, d.CValues[0].Re * d.CValues[1].Re, 10);
			// Checks the first row of A*v = lambda*v for each eigenvector column.
			for (int k = 0; k < 2; k++)
				Assert.Equal(d.CValues[k].Re * vec.Values[0, k], 2 * vec.Values[0, k] + vec.Values[1, k], 10);
		}

		[Fact]
		public void CholeskyRefusesIndefiniteMatrixAndFactorsDefiniteOne()
		{
			TMtx a = Mtx(2, 2, 1, 2, 2, 1);
			// [[1,2],[2,1]] has eigenvalues 3 and -1, so Cholesky returns false, and the
			// off-diagonal 2 shows the matrix kept its values.
			Assert.False(a.Cholesky());
			Assert.Equal(2, a.Values[0, 1]);
			// [[4,2],[2,3]] = L*L' with L = [[2,0],[1,sqrt 2]]; the transposed solve on the upper
			// triangle (as the ARMA likelihood uses it) solves L*x = b.
			a = Mtx(2, 2, 4, 2, 2, 3);
			a.TriangleUnit = true;
			Assert.True(a.Cholesky());
			a.TriangleForm = TTriangleForm.tfUpper;
			TMtx x = new TMtx();
			// With L = [[2,0],[1,sqrt 2]] and b = (2, 1 + sqrt 2): 2*x0 = 2 gives x0 = 1, then 1 +
			// sqrt 2 * x1 = 1 + sqrt 2 gives x1 = 1.
			a.LUSolve(Mtx(2, 1, 2, 1 + Math.Sqrt(2)), x, TMtxType.mtTriangle, TMtxOperation.opTrans);
			Assert.Equal(1, x.Values[0, 0], 10);
			Assert.Equal(1, x.Values[1, 0], 10);
		}

		[Fact]
		public void ComplexDataRaiseNamingTheRoutine()
		{
			// [[1+i, 2], [i, 3]] would lose its imaginary part (Inv [1, -0.667, 0, 0.333] instead of
			// [0.9-0.3i, -0.6+0.2i, -0.1-0.3i, 0.4+0.2i]); complex B likewise.
			TMtx a = new TMtx();
			// Values are given as re, im pairs, row by row: 1+i, 2, i, 3.
			a.SetIt(2, 2, true, 1, 1, 2, 0, 0, 1, 3, 0);
			Assert.Equal("Inv: complex matrices are not supported", Assert.Throws<EMtxVecException>(() => a.Inv()).Message);
			TVec b = new TVec();
			b.SetIt(true, 1, 1, 2, 0);
			Assert.Equal("LUSolve: complex vectors are not supported", Assert.Throws<EMtxVecException>(() => Mtx(2, 2, 1, 0, 0, 1).LUSolve(b, new TVec())).Message);
		}

		[Fact]
		public void PolyRootsOfQuadratic()
		{
			TVec roots = new TVec();
			// Coefficients 1, -3, 2 are x^2 - 3x + 2 = (x-1)(x-2); roots come back as complex
			// values in no fixed order, hence the min and max.
			Polynoms.PolyRoots(roots, Vec(1, -3, 2));
			Assert.Equal(2, roots.Length);
			double lo = Math.Min(roots.CValues[0].Re, roots.CValues[1].Re), hi = Math.Max(roots.CValues[0].Re, roots.CValues[1].Re);
			Assert.Equal(1, lo, 10);
			Assert.Equal(2, hi, 10);
			Assert.Equal(0, roots.CValues[0].Im, 10);
		}

		[Fact]
		public void PiecePolyEvaluatesBetweenAndAtKnots()
		{
			TPiecePoly pp = new TPiecePoly();
			// Knots (0,0), (1,2), (3,3): x = 0.5 gives 1, and x = 2, halfway along the second
			// piece, gives 2.5.
			Polynoms.Linear1D(Vec(0, 1, 3), Vec(0, 2, 3), pp);
			pp.ValuesSorted = true;
			TVec y = new TVec();
			pp.Evaluate(Vec(0, 0.5, 1, 2, 3), y);
			Assert.Equal(new double[] { 0, 1, 2, 2.5, 3 }, new double[] { y[0], y[1], y[2], y[3], y[4] });
			double a = 0;
			pp.Evaluate(2, ref a);
			Assert.Equal(2.5, a);
			pp.Destroy();
		}
	}
}
