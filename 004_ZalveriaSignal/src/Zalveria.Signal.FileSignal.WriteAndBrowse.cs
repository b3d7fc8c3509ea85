/*
 * Gives five file-signal components (a writer, a browser and three list types) class-reference
 * objects for creating them through a common base meta type. Each nested meta class holds one
 * static volatile instance, created in its static constructor, which also runs the component's own
 * static constructor. Each meta constructor records the component's type handle and sets the
 * parent to the Instance of the base class's __Class, chaining to TFileStorage, TSignalList or
 * TAnalysis. ObjectFactory overloads build a component with no owner, with an IContainer, or with
 * an owner. Which overloads override a base member differs from class to class.
 */
using Borland.Delphi;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Runtime.InteropServices;
using Zalveria;
using JalraVik;
using Zalveria.Signal;

namespace Zalveria.Signal
{
	[ToolboxItem(true), ToolboxBitmap(typeof(TSignalWrite), "TSignalWrite.bmp"), TUnitName("Zalveria.Signal.FileSignal")]
	public partial class TSignalWrite : TFileStorage
	{
		[CLSCompliant(false), ComVisible(false)]
		public class MetaTSignalWrite : TFileStorage.__Class
		{
			/// <summary>
			/// All three factories below override, so a TFileStorage.__Class reference dispatches
			/// to them for the parameterless, Component-owner and IContainer forms.
			/// </summary>
			internal static volatile TSignalWrite.MetaTSignalWrite jw;
			public MetaTSignalWrite()
			{
				FInstanceTypeHandle = typeof(TSignalWrite).TypeHandle;
				FClassParent = TFileStorage.__Class.Instance;
		}
		static MetaTSignalWrite()
		{
			jw = new TSignalWrite.MetaTSignalWrite();
			// Runs TSignalWrite's type initializer before the meta instance is handed out; it
			// executes once per type, so later calls do nothing.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSignalWrite).TypeHandle);
		}
			public override object ObjectFactory(Component AOwner)
			{
				object result = new TSignalWrite(AOwner);
				return result;
			}
		
			public override object ObjectFactory()
			{
				object result = new TSignalWrite();
				return result;
			}
		
			public override object ObjectFactory(IContainer Container)
			{
				object result = new TSignalWrite(Container);
				return result;
			}
		}
	}
	
	
	[ToolboxItem(true), Designer("Zalveria.Signal.SignalReadListEditor,Zalveria.Signal.Editors.dll"), ToolboxBitmap(typeof(TSignalReadList), "TSignalReadList.bmp"), DesignerCategory("Component"), TUnitName("Zalveria.Signal.FileSignal")]
	public partial class TSignalReadList : TSignalList
	{
		[CLSCompliant(false), ComVisible(false)]
		public class MetaTSignalReadList : TSignalList.__Class
		{
			internal static volatile TSignalReadList.MetaTSignalReadList jx;
			public MetaTSignalReadList()
			{
				FInstanceTypeHandle = typeof(TSignalReadList).TypeHandle;
				// The parent is the shared TSignalList.__Class instance, so all three list metas
				// report the same parent.
				FClassParent = TSignalList.__Class.Instance;
		}
		static MetaTSignalReadList()
		{
			jx = new TSignalReadList.MetaTSignalReadList();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSignalReadList).TypeHandle);
		}
			/// <summary>
			/// Only the TMtxComponent-owner factory overrides. The parameterless and IContainer
			/// forms are new virtual members, so a caller holding a TSignalList.__Class reference
			/// reaches them only after casting to this meta type.
			/// </summary>
			public virtual object ObjectFactory()
			{
				object result = new TSignalReadList();
				return result;
			}
		
			public virtual object ObjectFactory(IContainer Container)
			{
				object result = new TSignalReadList(Container);
				return result;
			}
		
			/// <summary>
			/// The owner here is a TMtxComponent rather than a Component, unlike the owner form in
			/// TSignalWrite and TSignalBrowse.
			/// </summary>
			public override object ObjectFactory(TMtxComponent AOwner)
			{
				object result = new TSignalReadList(AOwner);
				return result;
			}
		}
	}
	
	
	[ToolboxItem(true), ToolboxBitmap(typeof(TSignalWriteList), "TSignalWriteList.bmp"), TUnitName("Zalveria.Signal.FileSignal")]
	public partial class TSignalWriteList : TSignalList
	{
		[CLSCompliant(false), ComVisible(false)]
		public class MetaTSignalWriteList : TSignalList.__Class
		{
			internal static volatile TSignalWriteList.MetaTSignalWriteList jy;
			public MetaTSignalWriteList()
			{
				FInstanceTypeHandle = typeof(TSignalWriteList).TypeHandle;
				FClassParent = TSignalList.__Class.Instance;
		}
		static MetaTSignalWriteList()
		{
			jy = new TSignalWriteList.MetaTSignalWriteList();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSignalWriteList).TypeHandle);
		}
			/// <summary>
			/// Same layout as TSignalReadList: a TSignalList.__Class reference dispatches only the
			/// TMtxComponent overload here.
			/// </summary>
			public virtual object ObjectFactory()
			{
				object result = new TSignalWriteList();
				return result;
			}
		
			public virtual object ObjectFactory(IContainer Container)
			{
				object result = new TSignalWriteList(Container);
				return result;
			}
		
			public override object ObjectFactory(TMtxComponent AOwner)
			{
				object result = new TSignalWriteList(AOwner);
				return result;
			}
		}
	}

	[ToolboxItem(true), ToolboxBitmap(typeof(TSignalBrowse), "TSignalBrowse.bmp"), TUnitName("Zalveria.Signal.FileSignal")]
	public partial class TSignalBrowse : TAnalysis
	{
		[CLSCompliant(false), ComVisible(false)]
		public class MetaTSignalBrowse : TAnalysis.__Class
		{
			internal static volatile TSignalBrowse.MetaTSignalBrowse jz;
			public MetaTSignalBrowse()
			{
				FInstanceTypeHandle = typeof(TSignalBrowse).TypeHandle;
				FClassParent = TAnalysis.__Class.Instance;
		}
		static MetaTSignalBrowse()
		{
			jz = new TSignalBrowse.MetaTSignalBrowse();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSignalBrowse).TypeHandle);
		}
			public override object ObjectFactory(Component AOwner)
			{
				object result = new TSignalBrowse(AOwner);
				return result;
			}
		
			/// <summary>
			/// The Component-owner form above is the override. This one and the IContainer form are
			/// new virtual members, reachable only through the concrete meta type.
			/// </summary>
			public virtual object ObjectFactory()
			{
				object result = new TSignalBrowse();
				return result;
			}
		
			public virtual object ObjectFactory(IContainer Container)
			{
				object result = new TSignalBrowse(Container);
				return result;
			}
		}
	}
	
	
	[ToolboxItem(true), ToolboxBitmap(typeof(TSignalBrowseList), "TSignalBrowseList.bmp"), TUnitName("Zalveria.Signal.FileSignal")]
	public partial class TSignalBrowseList : TSignalList
	{
		[CLSCompliant(false), ComVisible(false)]
		public class MetaTSignalBrowseList : TSignalList.__Class
		{
			/// <summary>
			/// Any access to this field first triggers the static constructor, which assigns it and
			/// runs TSignalBrowseList's type initializer.
			/// </summary>
			internal static volatile TSignalBrowseList.MetaTSignalBrowseList ka;
			public MetaTSignalBrowseList()
			{
				FInstanceTypeHandle = typeof(TSignalBrowseList).TypeHandle;
				FClassParent = TSignalList.__Class.Instance;
		}
		static MetaTSignalBrowseList()
		{
			ka = new TSignalBrowseList.MetaTSignalBrowseList();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSignalBrowseList).TypeHandle);
		}
			public virtual object ObjectFactory()
			{
				object result = new TSignalBrowseList();
				return result;
			}
		
			public virtual object ObjectFactory(IContainer Container)
			{
				object result = new TSignalBrowseList(Container);
				return result;
			}
		
			/// <summary>
			/// This is the one factory that TSignalList.__Class callers reach by dispatch. The
			/// other two need a MetaTSignalBrowseList reference.
			/// </summary>
			public override object ObjectFactory(TMtxComponent AOwner)
			{
				object result = new TSignalBrowseList(AOwner);
				return result;
			}
		}
	}
}
