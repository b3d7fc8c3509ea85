using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JalraVik
{
	public partial class TList
	{
		/// <summary>
		/// TList's class reference under the name the signal units derive from (__Class, Instance).
		/// </summary>
		[ComVisible(false)][CLSCompliant(false)]
		public class __Class: TList_Class
		{
			internal static new volatile __Class Instance;
			public __Class()
			{
				FInstanceTypeHandle = typeof(TList).TypeHandle;
			}

			static __Class()
			{
				Instance = new __Class();
				RuntimeHelpers.RunClassConstructor(typeof(TList).TypeHandle);
			}
		}
	}
}
