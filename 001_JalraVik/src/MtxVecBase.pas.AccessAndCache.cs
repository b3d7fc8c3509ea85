using System;
using Borland.Delphi;
using Borland.Delphi.System;

namespace JalraVik
{
	[TUnitName("JalraVik.MtxVecBase")]
	public abstract partial class TMtxVecBase 
		: MarshalByRefObject, System.IDisposable
	{
	}

	/// <summary>
	/// This object is used to performe convenient access to samples of type double of some linear arrays.
	/// </summary>
	[TUnitName("JalraVik.MtxVecBase")]
    public class TSample1DAccess
	{
	}

    /// <summary>
    /// Class for convenient access to two linear arrays of type integer.
    /// </summary>
    [TUnitName("JalraVik.MtxVecBase")]
    public class TIValues1DAccess
    {
    }

	/// <summary>
	/// This object is used to performe convenient access to two linear arrays of type double.
	/// </summary>
	/// <remarks>
	/// One linear array represents real part of possibly complex sequence and the other imaginary part.
	/// </remarks>
	[TUnitName("JalraVik.MtxVecBase")]
    public class TCplx1DAccess
	{
	}

	/// <summary>
	/// Base class of the vector and matrix object caches.
	/// </summary>
	[TUnitName("JalraVik.MtxVecBase")]
	public partial class TAbstractMtxVecCache
		: MarshalByRefObject, System.IDisposable
	{
	}
}
