using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace JalraVik
{
	/// <summary>
	/// A list of strings.
	/// </summary>
	[TUnitName("JalraVik.MtxStrings")]
	public partial class TStringList: MarshalByRefObject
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
				RuntimeHelpers.RunClassConstructor(typeof(TStringList).TypeHandle);
			}

			public virtual Object ObjectFactory()
			{
				Object Result = new TStringList();
				return Result;
			}
		}

		internal ArrayList FList = new ArrayList();

		public TStringList()
		{
		}

		public int Count
		{
			get { return FList.Count; }
		}

		[IndexerName("Strings")]
		public string this[int Index]
		{
			get { return (string)FList[Index]; }
			set { FList[Index] = value; }
		}

		public int Add(string S)
		{
			return FList.Add(S);
		}

		public virtual void Clear()
		{
			FList.Clear();
		}
	}
}
