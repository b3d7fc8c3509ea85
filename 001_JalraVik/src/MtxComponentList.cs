/*
 * Declares a component list together with its class reference: the nested __Class singleton
 * records the list's type handle and its parent's class reference, and its ObjectFactory builds a
 * new list for the given owner.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace JalraVik
{
	/// <summary>
	/// A component that holds a list of components (base of the signal and spectrum lists).
	/// </summary>
	[TUnitName("JalraVik.MtxVecBase")]
	[ToolboxItem(false)]
	public partial class TMtxComponentList: TMtxComponent
	{
		[ComVisible(false)][CLSCompliant(false)]
		public new class __Class: TMtxComponent.__Class
		{
			internal static new volatile __Class Instance;
			public __Class()
			{
				FInstanceTypeHandle = typeof(TMtxComponentList).TypeHandle;
				FClassParent = TMtxComponent.__Class.Instance;
			}

			static __Class()
			{
				Instance = new __Class();
				// Runs the static constructor of TMtxComponentList, if it has not yet run, only
				// after Instance is already set.
				RuntimeHelpers.RunClassConstructor(typeof(TMtxComponentList).TypeHandle);
			}

			public override Object ObjectFactory(Component AOwner)
			{
				Object Result = new TMtxComponentList(AOwner);
				return Result;
			}
		}

		public TMtxComponentList()
		{
		}

		public TMtxComponentList(Component AOwner) : base(AOwner)
		{
		}

		public TMtxComponentList(IContainer Container) : base(Container)
		{
		}
	}
}
