// Stand-in for the Delphi for .NET runtime library (Borland.Delphi), which cannot be had here:
// the System unit's routines that 001 and 002 call, and the namespaces the parts import.
using global::System;

namespace Borland.Delphi.System
{
	/// <summary>Raised by a failed Assert, with the condition text, source file and line.</summary>
	public class EAssertionFailed : Exception
	{
		public EAssertionFailed(string Message) : base(Message) { }
	}
}

namespace Borland.Delphi.Units
{
	public static class System
	{
		static readonly global::System.Random randomGenerator = new global::System.Random();

		/// <summary>A random number in [0, 1).</summary>
		public static double Random()
		{
			lock (randomGenerator) return randomGenerator.NextDouble();
		}

		public static double Ln(double X) { return Math.Log(X); }
		public static double Sqrt(double X) { return Math.Sqrt(X); }
		public static double Exp(double X) { return Math.Exp(X); }
		/// <summary>The fractional part, with the sign of X.</summary>
		public static double Frac(double X) { return X - Math.Truncate(X); }

		/// <summary>Reports a failed assertion: raises EAssertionFailed with the condition, file and line.</summary>
		public static void __na9e2653a6652c9751c5e0669(string Message, string Filename, int LineNumber)
		{
			throw new Borland.Delphi.System.EAssertionFailed(string.Format("{0} ({1}, line {2})", Message, Filename, LineNumber));
		}

		/// <summary>The whole part of X, rounded toward zero.</summary>
		public static long __nc995c433d07adee8dfab3c3e(double X)
		{
			return (long)Math.Truncate(X);
		}
	}
}

namespace Borland.Vcl
{
	/// <summary>Placeholder: 002 imports the namespace and uses nothing from it.</summary>
	internal static class NamespacePlaceholder { }
}

namespace Borland.Vcl.Units
{
	/// <summary>Placeholder: 002 imports the namespace and uses nothing from it.</summary>
	internal static class NamespacePlaceholder { }
}
