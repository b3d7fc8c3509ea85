using System;
using Borland.Delphi;

namespace JalraVik
{
	/// <summary>
	/// Complex number. Re holds the real and Im the imaginary part.
	/// </summary>
	[TUnitName("JalraVik.Math387")]
	public struct TCplx
	{
		public double Re;
		public double Im;

		public TCplx(double ARe, double AIm)
		{
			Re = ARe;
			Im = AIm;
		}
	}

	/// <summary>
	/// Operation applied to a matrix operand before a product: none, transpose, or conjugate
	/// transpose (Hermitian).
	/// </summary>
	[TUnitName("JalraVik.Math387")]
	public enum TMtxOperation { opNone, opTrans, opHerm }

	/// <summary>
	/// Matrix structure a routine may rely on.
	/// </summary>
	[TUnitName("JalraVik.Math387")]
	public enum TMtxType { mtGeneral, mtSymmetric, mtTriangle }

	/// <summary>
	/// Form in which eigenvectors are returned.
	/// </summary>
	[TUnitName("JalraVik.Math387")]
	public enum TVectorForm { vfEig }

	/// <summary>
	/// Which triangle of a triangular matrix holds the data.
	/// </summary>
	[TUnitName("JalraVik.Math387")]
	public enum TTriangleForm { tfUpper, tfLower }

	/// <summary>
	/// Storage precision of an integer vector.
	/// </summary>
	[TUnitName("JalraVik.Math387")]
	public enum TIntPrecision { ip32 }
}
