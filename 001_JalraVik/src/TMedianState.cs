using Borland.Delphi;

namespace JalraVik
{
	/// <summary>
	/// State of a running median / FIFO delay line, kept by a filter between calls (the delay line
	/// of TFractionalFirState). Nothing in the code base reads or writes its contents yet.
	/// </summary>
	[TUnitName("JalraVik.MtxVecBase")]
	public class TMedianState
	{
	}
}
