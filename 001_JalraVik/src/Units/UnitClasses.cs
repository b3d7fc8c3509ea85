namespace JalraVik.Units
{
	/// <summary>
	/// Unit MtxVecBase. Its class constructor is the unit initialisation that TIValues1DAccess
	/// forces; the unit holds no state that needs setting up, and it loads no native library.
	/// </summary>
	public static class MtxVecBase
	{
	}

	/// <summary>
	/// Unit AbstractMtxVec (TMtxVec, TDenseMtxVec). Its initialisation, which Statistics forces,
	/// has nothing to set up.
	/// </summary>
	public static class AbstractMtxVec
	{
	}

	/// <summary>
	/// Unit VmlImport (imports of the native vector maths library). The native library is not
	/// loaded at unit initialisation, so TERROR_STRUCTURE can be used without it.
	/// </summary>
	public static class VmlImport
	{
	}

	/// <summary>
	/// Receives the text the native sparse solver library prints (lapack_umfpack.set_printf_callback).
	/// </summary>
	[System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
	public delegate void TPrintfCallback(string Text);
}
