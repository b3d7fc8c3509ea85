using System;

namespace JalraVik.Units
{
	/// <summary>
	/// Unit MtxVecUtils.
	/// </summary>
	public static class MtxVecUtils
	{
		/// <summary>
		/// Rounds to the nearest whole number, halves away from zero; the result keeps the low
		/// 32 bits, as an assignment of a 64-bit whole number to an integer does.
		/// </summary>
		public static int aRound(double X)
		{
			return unchecked((int)(long)Math.Round(X, MidpointRounding.AwayFromZero));
		}
	}

	/// <summary>
	/// Unit MtxIntDiff: numerical differentiation.
	/// </summary>
	public static class MtxIntDiff
	{
		/// <summary>
		/// Base step of numerical gradients: a parameter x is moved by GradStepSize*|x| (by
		/// GradStepSize itself when x is about zero). Cube root of the machine epsilon, the usual
		/// step of central differences.
		/// </summary>
		public static double GradStepSize = 6.0554544523933395E-06;
	}
}
