using System;
using Borland.Delphi;
using Borland.Delphi.System;

namespace JalraVik
{
    /// <summary>
    /// This lightweigth object is used to expose internal infomtaion about the performance of all MtxVec objects in this AP.
    /// </summary>
    public partial class TMtxVecReport
		: MarshalByRefObject, System.IDisposable
	{
	}

	/// <summary>
	/// <b>Vector-matrix</b> super-class of all MtxVec vector-matrix classes.
	/// </summary>
	public partial class TMtxVec 
		: TMtxVecSample
	{
	}


	/// <summary>
	/// <b>Vector-matrix</b> super-class of all MtxVec <b>dense</b> vector-matrix classes.
	/// </summary>
	public partial class TDenseMtxVec 
		: TMtxVec
	{
	}

	/// <summary>
	/// Real vector class.
	/// </summary>
	public partial class TVec 
		: TDenseMtxVec, System.Runtime.Serialization.ISerializable
	{
	}

    /// <summary>
    /// This class is used to cache vector objects like TVec, TIntVec, PIPP_Vec.
    /// </summary>
    public partial class TVecCache
        : TAbstractMtxVecCache
	{
	}


	/// <summary>
	/// Controller used to synchronize matrix-vector and other objects.
	/// </summary>
	public partial class TMtxVecController
		: MarshalByRefObject, System.IDisposable
	{
	}

    /// <summary>
    /// An item of a TMtxVecController class.
    /// </summary>
    public partial class TMtxVecPoolItem
        : MarshalByRefObject, System.IDisposable
	{
	}

	/// <summary>
	/// This class is used to cache matrix objects like TMtx, TCmplxMtx, PIPP_Mtx.
	/// </summary>
    public partial class TMtxCache
        : TAbstractMtxVecCache
	{
	}

	/// <summary>
	/// Matrix class.
	/// </summary>
	public partial class TMtx 
		: TDenseMtxVec, System.Runtime.Serialization.ISerializable
	{
	}

	/// <summary>
	/// This object is used to performe convenient access to a linear array of type double.
	/// </summary>
    public partial class TCplx2DAccess
	{

	}

	/// <summary>
	/// This object is used to performe convenient access to samples of type double of some linear arrays.
	/// </summary>
	[TUnitName("JalraVik.MtxVec")]
    public partial class TSample2DAccess
	{

	}

	/// <summary>
	/// This class is used to cache integer vector objects.
	/// </summary>
	[TUnitName("JalraVik.MtxVecInt")]
    public class TVecIntCache
        : TAbstractMtxVecCache
	{
	}

	/// <summary>
	/// Matrix like object based on a dynamic array of objects of type TMtxVec.
	/// </summary>
	[TUnitName("JalraVik.MtxVec")]
    public partial class TMtxList
        : TList, System.IDisposable
	{
	}

	/// <summary>
	/// Vector like object based on a dynamic array of objects of type TMtxVec.
	/// </summary>
	[TUnitName("JalraVik.MtxVec")]
    public partial class TVecList
        : TList, System.IDisposable
	{
	}
}
