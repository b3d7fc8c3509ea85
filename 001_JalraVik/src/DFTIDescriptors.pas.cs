using System;
using Borland.Delphi;
using Borland.Delphi.System;

namespace JalraVik
{
	/// <summary>
	/// Descriptor cache used for internal optimization of FFT calculations.
	/// </summary>
	[TUnitName("JalraVik.DFTIDescriptors")]
	public partial class TDFTIDescriptorCache
		: System.IDisposable
	{
	}
}
