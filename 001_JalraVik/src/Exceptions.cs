/*
 * Gives the library's exceptions their constructors: each class has the three public forms, with
 * the message and inner exception handed to its base. EMtxVecException also has an internal form
 * that builds the message with string.Format, so Msg "{0} > {1}" with Args {7, 5} reads "7 > 5",
 * and literal braces must be doubled. The range and argument errors pass their (Msg, Args, AKind)
 * on to a base constructor of that shape.
 */
using System;

namespace JalraVik
{
	public partial class EMtxVecException
	{
		/// <summary>
		/// Kind of the message given to CreateFmt. Not public: 004 declares its own hc.
		/// </summary>
		internal enum hc
		{
		}

		public EMtxVecException()
		{
		}

		public EMtxVecException(string message) : base(message)
		{
		}

		public EMtxVecException(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// The message is Msg with Args formatted into it.
		/// </summary>
		internal EMtxVecException(string Msg, object[] Args, hc AKind) : base(string.Format(Msg, Args))
		{
		}
	}

	public partial class EOutOfMemory
	{
		public EOutOfMemory()
		{
		}

		public EOutOfMemory(string message) : base(message)
		{
		}

		public EOutOfMemory(string message, Exception innerException) : base(message, innerException)
		{
		}
	}

	public partial class EMtxVecRangeError
	{
		public EMtxVecRangeError()
		{
		}

		public EMtxVecRangeError(string message) : base(message)
		{
		}

		public EMtxVecRangeError(string message, Exception innerException) : base(message, innerException)
		{
		}

		internal EMtxVecRangeError(string Msg, object[] Args, hc AKind) : base(Msg, Args, AKind)
		{
		}
	}

	public partial class EMtxVecInvalidArgument
	{
		public EMtxVecInvalidArgument()
		{
		}

		public EMtxVecInvalidArgument(string message) : base(message)
		{
		}

		public EMtxVecInvalidArgument(string message, Exception innerException) : base(message, innerException)
		{
		}

		internal EMtxVecInvalidArgument(string Msg, object[] Args, hc AKind) : base(Msg, Args, AKind)
		{
		}
	}
}
