/*
 * Declares a string list deriving from TStrings, plus a nested class whose one shared Instance
 * records TStringList's type handle and whose ObjectFactory returns a new, empty TStringList.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace JalraVik
{
	/// <summary>
	/// A list of strings (TStrings with its own class reference).
	/// </summary>
	[TUnitName("JalraVik.MtxStrings")]
	public partial class TStringList: TStrings
	{
		[ComVisible(false)][CLSCompliant(false)]
		public class __Class: Borland.Delphi.__na21253d601aa31a4612b438b
		{
			internal static volatile __Class Instance;
			public __Class()
			{
				FInstanceTypeHandle = typeof(TStringList).TypeHandle;
			}

			static __Class()
			{
				Instance = new __Class();
				// Forces TStringList's static initialization to run as soon as this nested class
				// is first used.
				RuntimeHelpers.RunClassConstructor(typeof(TStringList).TypeHandle);
			}

			public virtual Object ObjectFactory()
			{
				Object Result = new TStringList();
				return Result;
			}
		}

		public TStringList()
		{
		}
	}
}
