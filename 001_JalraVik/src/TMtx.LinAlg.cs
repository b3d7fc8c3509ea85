using System;
using System.Runtime.CompilerServices;
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.LinearAlgebra.Factorization;
using JalraVik.Units;

namespace JalraVik
{
	/// <summary>
	/// Linear algebra of the matrix class: solves, decompositions, inverse and the special
	/// matrices. The decompositions are handed on to MathNet.Numerics; data are real, and complex
	/// data raise an exception naming the routine.
	/// </summary>
	public partial class TMtx
	{
		/// <summary>
		/// Which triangle LUSolve(.., mtTriangle, ..) and Inv(mtTriangle) read.
		/// </summary>
		public TTriangleForm TriangleForm { get; set; }

		/// <summary>
		/// When true, a triangular matrix is taken to have ones on its main diagonal.
		/// </summary>
		public bool TriangleUnit { get; set; }

		/// <summary>
		/// When true, LUSolve improves its solution by one step of iterative refinement.
		/// </summary>
		public bool RefineSolution { get; set; }

		/// <summary>
		/// True when the matrix has as many rows as columns.
		/// </summary>
		public bool Quadratic
		{
			get { return Rows == Cols; }
		}

		internal static Matrix<double> ToMatrix(TMtx A, [CallerMemberName] string Routine = "")
		{
			if (A.Complex) Math387.ERaise(Routine + ": complex matrices are not supported");
			Matrix<double> M = Matrix<double>.Build.Dense(A.Rows, A.Cols);
			for (int i = 0; i < A.Rows; i++)
				for (int j = 0; j < A.Cols; j++)
					M[i, j] = A.Values[i, j];
			return M;
		}

		internal static void FromMatrix(TMtx A, Matrix<double> M)
		{
			A.Size(M.RowCount, M.ColumnCount, false);
			for (int i = 0; i < M.RowCount; i++)
				for (int j = 0; j < M.ColumnCount; j++)
					A.Values[i, j] = M[i, j];
		}

		internal static Vector<double> ToVector(TVec V, [CallerMemberName] string Routine = "")
		{
			if (V.Complex) Math387.ERaise(Routine + ": complex vectors are not supported");
			Vector<double> M = Vector<double>.Build.Dense(V.Length);
			for (int i = 0; i < V.Length; i++)
				M[i] = V.Values[i];
			return M;
		}

		private static void FromVector(TVec V, Vector<double> M)
		{
			V.Size(M.Count, false);
			for (int i = 0; i < M.Count; i++)
				V.Values[i] = M[i];
		}

		/// <summary>
		/// The matrix as the operation sees it; the Hermitian transpose of real data is the transpose.
		/// </summary>
		private Matrix<double> Operand(TMtxOperation Operation, [CallerMemberName] string Routine = "")
		{
			Matrix<double> A = ToMatrix(this, Routine);
			return Operation == TMtxOperation.opNone ? A : A.Transpose();
		}

		/// <summary>
		/// Solves A*X = B (Operation opNone) or A'*X = B for square A. mtTriangle reads only the
		/// triangle that TriangleForm names (with a unit diagonal when TriangleUnit), mtGeneral and
		/// mtSymmetric use the LU decomposition.
		/// </summary>
		public void LUSolve(TVec B, TVec X, TMtxType MtxType = TMtxType.mtGeneral, TMtxOperation Operation = TMtxOperation.opNone)
		{
			FromVector(X, Solve(ToVector(B).ToColumnMatrix(), MtxType, Operation).Column(0));
		}

		/// <summary>
		/// Solves A*X = B for all columns of B at once; see LUSolve(TVec, TVec, ..).
		/// </summary>
		public void LUSolve(TMtx B, TMtx X, TMtxType MtxType = TMtxType.mtGeneral, TMtxOperation Operation = TMtxOperation.opNone)
		{
			FromMatrix(X, Solve(ToMatrix(B), MtxType, Operation));
		}

		private Matrix<double> Solve(Matrix<double> B, TMtxType MtxType, TMtxOperation Operation)
		{
			if (!Quadratic) Math387.ERaise("LUSolve: matrix is not quadratic");
			if (Rows != B.RowCount) Math387.ERaise("LUSolve: B.Length <> Rows");
			Matrix<double> A = Operand(Operation, "LUSolve");
			if (MtxType == TMtxType.mtTriangle)
				return TriangleSolve(A, B, (TriangleForm == TTriangleForm.tfLower) == (Operation == TMtxOperation.opNone));
			LU<double> lu = A.LU();
			for (int i = 0; i < Rows; i++)
				if (lu.U[i, i] == 0) Math387.ERaise("LUSolve: matrix is singular");
			Matrix<double> X = lu.Solve(B);
			if (RefineSolution) X += lu.Solve(B - A * X);
			return X;
		}

		/// <summary>
		/// Forward (Lower) or back substitution on the triangle of A.
		/// </summary>
		private Matrix<double> TriangleSolve(Matrix<double> A, Matrix<double> B, bool Lower)
		{
			int n = A.RowCount;
			Matrix<double> X = B.Clone();
			for (int c = 0; c < B.ColumnCount; c++)
				for (int k = 0; k < n; k++)
				{
					int i = Lower ? k : n - 1 - k;
					double s = X[i, c];
					if (Lower) for (int j = 0; j < i; j++) s -= A[i, j] * X[j, c];
					else for (int j = i + 1; j < n; j++) s -= A[i, j] * X[j, c];
					X[i, c] = TriangleUnit ? s : s / A[i, i];
				}
			return X;
		}

		/// <summary>
		/// Least squares solution of A*X = B (or A'*X = B) by the QR decomposition; for fewer rows than
		/// columns the minimum norm solution. When R is given, it gets the triangular factor.
		/// </summary>
		public void LQRSolve(TVec B, TVec X, TMtx R = null, TMtxOperation Operation = TMtxOperation.opNone)
		{
			Matrix<double> A = Operand(Operation);
			if (A.RowCount != B.Length) Math387.ERaise("LQRSolve: B.Length <> Rows");
			Matrix<double> b = ToVector(B).ToColumnMatrix();
			if (A.RowCount >= A.ColumnCount)
			{
				QR<double> qr = A.QR(QRMethod.Thin);
				FromVector(X, qr.Solve(b).Column(0));
				if (R != null) FromMatrix(R, qr.R);
			}
			else
			{
				// A' = QR, so A = R'Q' and X = Q * R'^-1 * B.
				QR<double> qr = A.Transpose().QR(QRMethod.Thin);
				FromVector(X, (qr.Q * qr.R.Transpose().Solve(b)).Column(0));
				if (R != null) FromMatrix(R, qr.R);
			}
		}

		/// <summary>
		/// Factors the matrix as Q*R (rows >= cols) or L*Q (rows &lt; cols). With MinSize the economy
		/// size factors are returned.
		/// </summary>
		public void LQR(TMtx Q, TMtx L, TMtx R, bool MinSize)
		{
			Matrix<double> A = ToMatrix(this);
			QRMethod method = MinSize ? QRMethod.Thin : QRMethod.Full;
			if (Rows >= Cols)
			{
				QR<double> qr = A.QR(method);
				if (Q != null) FromMatrix(Q, qr.Q);
				if (R != null) FromMatrix(R, qr.R);
			}
			else
			{
				QR<double> qr = A.Transpose().QR(method);
				if (Q != null) FromMatrix(Q, qr.Q.Transpose());
				if (L != null) FromMatrix(L, qr.R.Transpose());
			}
		}

		/// <summary>
		/// Singular values in descending order.
		/// </summary>
		public void SVD(TVec S)
		{
			FromVector(S, ToMatrix(this).Svd(false).S);
		}

		/// <summary>
		/// Singular value decomposition A = U*diag(S)*V'. V holds the right singular vectors in its
		/// columns. With MinSize U and V keep only min(Rows, Cols) columns.
		/// </summary>
		public void SVD(TMtx U, TVec S, TMtx V, bool MinSize)
		{
			Svd<double> svd = ToMatrix(this).Svd(true);
			int k = Math.Min(Rows, Cols);
			FromVector(S, svd.S);
			FromMatrix(U, MinSize ? svd.U.SubMatrix(0, Rows, 0, k) : svd.U);
			Matrix<double> v = svd.VT.Transpose();
			FromMatrix(V, MinSize ? v.SubMatrix(0, Cols, 0, k) : v);
		}

		/// <summary>
		/// Least squares solution of A*X = B by the SVD; singular values below Threshold count as
		/// zero. S gets the singular values.
		/// </summary>
		public void SVDSolve(TVec B, TVec X, TVec S, double Threshold)
		{
			if (Rows != B.Length) Math387.ERaise("SVDSolve: B.Length <> Rows");
			Svd<double> svd = ToMatrix(this).Svd(true);
			Vector<double> c = svd.U.Transpose() * ToVector(B);
			Vector<double> y = Vector<double>.Build.Dense(Cols);
			for (int i = 0; i < svd.S.Count; i++)
				if (svd.S[i] >= Threshold) y[i] = c[i] / svd.S[i];
			FromVector(X, svd.VT.Transpose() * y);
			if (S != null) FromVector(S, svd.S);
		}

		/// <summary>
		/// Eigenvalues D (complex) and right eigenvectors V (columns) of a square matrix; VL, when
		/// given, gets the left eigenvectors. mtSymmetric declares the matrix symmetric, mtGeneral
		/// lets the decomposition find out. VectorForm vfEig returns the eigenvectors themselves.
		/// Balance is accepted for the callers' shape; the decomposition runs on the matrix as given.
		/// </summary>
		public void Eig(TMtx V, TVec D, TMtx VL, TMtxType MtxType, TVectorForm VectorForm, bool Balance)
		{
			if (!Quadratic) Math387.ERaise("Eig: matrix is not quadratic");
			Evd<double> evd = ToMatrix(this).Evd(MtxType == TMtxType.mtSymmetric ? Symmetricity.Symmetric : Symmetricity.Unknown);
			D.Size(Rows, true);
			for (int i = 0; i < Rows; i++)
				D.CValues[i] = new TCplx(evd.EigenValues[i].Real, evd.EigenValues[i].Imaginary);
			if (V != null) FromMatrix(V, evd.EigenVectors);
			if (VL != null) FromMatrix(VL, evd.EigenVectors.Inverse().Transpose());
		}

		/// <summary>
		/// Cholesky factorization A = L*L' of a symmetric positive definite matrix. Returns false and
		/// leaves the matrix as it was when it is not positive definite; otherwise the matrix holds L
		/// in its lower and L' in its upper triangle, so either TriangleForm reads the factor, and
		/// TriangleUnit is reset because the factor's diagonal is not unit.
		/// </summary>
		public bool Cholesky()
		{
			if (!Quadratic) Math387.ERaise("Cholesky: matrix is not quadratic");
			int n = Rows;
			double[,] L = new double[n, n];
			for (int j = 0; j < n; j++)
			{
				double d = Values[j, j];
				for (int k = 0; k < j; k++) d -= L[j, k] * L[j, k];
				if (!(d > 0)) return false;
				L[j, j] = Math.Sqrt(d);
				for (int i = j + 1; i < n; i++)
				{
					double s = Values[i, j];
					for (int k = 0; k < j; k++) s -= L[i, k] * L[j, k];
					L[i, j] = s / L[j, j];
				}
			}
			for (int i = 0; i < n; i++)
				for (int j = 0; j <= i; j++)
				{
					Values[i, j] = L[i, j];
					Values[j, i] = L[i, j];
				}
			TriangleUnit = false;
			return true;
		}

		/// <summary>
		/// Matrix inverse.
		/// </summary>
		public new TMtx Inv()
		{
			return Inv(TMtxType.mtGeneral);
		}

		/// <summary>
		/// Matrix inverse; mtTriangle inverts the triangle that TriangleForm names (unit diagonal
		/// when TriangleUnit), mtGeneral and mtSymmetric the whole matrix.
		/// </summary>
		public TMtx Inv(TMtxType MtxType)
		{
			if (!Quadratic) Math387.ERaise("Inv: matrix is not quadratic");
			Matrix<double> A = ToMatrix(this);
			if (MtxType == TMtxType.mtTriangle)
			{
				A = TriangleForm == TTriangleForm.tfLower ? A.LowerTriangle() : A.UpperTriangle();
				if (TriangleUnit) A.SetDiagonal(Vector<double>.Build.Dense(Rows, 1));
			}
			LU<double> lu = A.LU();
			for (int i = 0; i < Rows; i++)
				if (lu.U[i, i] == 0) Math387.ERaise("Inv: matrix is singular");
			FromMatrix(this, lu.Inverse());
			return this;
		}

		/// <summary>
		/// Inverts every element: a[i,j] = 1/a[i,j].
		/// </summary>
		public TMtx InvElem()
		{
			for (int i = 0; i < Rows; i++)
				for (int j = 0; j < Cols; j++)
					Values[i, j] = 1.0 / Values[i, j];
			return this;
		}

		/// <summary>
		/// Determinant of a square matrix.
		/// </summary>
		public double Determinant()
		{
			if (!Quadratic) Math387.ERaise("Determinant: matrix is not quadratic");
			return ToMatrix(this).Determinant();
		}

		/// <summary>
		/// Toeplitz matrix of size V.Length: V is the first row and, without Col, also the first
		/// column (symmetric matrix); with Col, the first column below the diagonal is Col (length
		/// V.Length-1).
		/// </summary>
		public TMtx Toeplitz(TVec V, TVec Col = null)
		{
			int n = V.Length;
			Size(n, n, false);
			for (int i = 0; i < n; i++)
				for (int j = 0; j < n; j++)
					Values[i, j] = j >= i ? V.Values[j - i] : (Col == null ? V.Values[i - j] : Col.Values[i - j - 1]);
			return this;
		}

		/// <summary>
		/// Vandermonde matrix of X with Order columns in descending powers: a[i,j] = x[i]^(Order-1-j).
		/// </summary>
		public TMtx VanderMonde(int Order, TVec X)
		{
			Size(X.Length, Order, false);
			for (int i = 0; i < X.Length; i++)
				for (int j = 0; j < Order; j++)
					Values[i, j] = Math.Pow(X.Values[i], Order - 1 - j);
			return this;
		}

		/// <summary>
		/// Adds the tensor (outer) product V1*V2' to the matrix, which must be V1.Length x V2.Length.
		/// </summary>
		public TMtx AddTensorProd(TVec V1, TVec V2)
		{
			if (Rows != V1.Length || Cols != V2.Length) Math387.ERaise("AddTensorProd: size mismatch");
			for (int i = 0; i < Rows; i++)
				for (int j = 0; j < Cols; j++)
					Values[i, j] = Values[i, j] + V1.Values[i] * V2.Values[j];
			return this;
		}
	}
}
