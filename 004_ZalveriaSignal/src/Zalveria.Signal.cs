using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Zalveria.Signal
{
	[global::System.ComponentModel.Design.Serialization.DesignerSerializer(typeof(global::JalraVik.Controls.ZalveriaControlSerializer), typeof(global::System.ComponentModel.Design.Serialization.CodeDomSerializer))]
	[global::System.ComponentModel.ToolboxItem(true)]
	[global::System.Drawing.ToolboxBitmap(typeof(global::Zalveria.Signal.TSignalModulatorList), "TSignalModulatorList.bmp")]
	public partial class TSignalModulatorList : global::Zalveria.Signal.TSignalList
	{
		[global::System.CLSCompliant(false), global::System.Runtime.InteropServices.ComVisible(false)]
		public partial class cf : global::Zalveria.Signal.TSignalList.__Class
		{
			internal static volatile TSignalModulatorList.cf ht;
			/// <summary>
			/// Describes TSignalModulatorList for the shared factory machinery. FInstanceTypeHandle
			/// names the type built, and FClassParent links to the base list's instance so the
			/// chain follows TSignalList.
			/// </summary>
			public cf()
			{
				this.FInstanceTypeHandle = typeof(global::Zalveria.Signal.TSignalModulatorList).TypeHandle;
				this.FClassParent = global::Zalveria.Signal.TSignalList.__Class.Instance;
			}
			
			/// <summary>
			/// Runs once per AppDomain. The singleton is stored before the outer type's static
			/// constructor is forced, so the field is already set if that constructor reads it.
			/// </summary>
			static cf()
			{
				global::Zalveria.Signal.TSignalModulatorList.cf.ht = new global::Zalveria.Signal.TSignalModulatorList.cf();
				// Forces TSignalModulatorList's static initialization now rather than waiting for
				// the first instance to be created.
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Zalveria.Signal.TSignalModulatorList).TypeHandle);
			}
			
			/// <summary>
			/// Overrides the base factory's owner overload. The result is typed object, so callers
			/// must cast it to TSignalModulatorList.
			/// </summary>
			public override object ObjectFactory(global::JalraVik.TMtxComponent AOwner)
			{
				object a = new global::Zalveria.Signal.TSignalModulatorList(AOwner);
				return a;
			}
			
			/// <summary>
			/// Builds an instance with no owner or container. Unlike the owner overload, this one
			/// is virtual rather than an override.
			/// </summary>
			public virtual object ObjectFactory()
			{
				object a = new global::Zalveria.Signal.TSignalModulatorList();
				return a;
			}
			
			/// <summary>
			/// Builds an instance through the IContainer constructor, as the designer does when
			/// placing a component.
			/// </summary>
			public virtual object ObjectFactory(global::System.ComponentModel.IContainer Container)
			{
				object a = new global::Zalveria.Signal.TSignalModulatorList(Container);
				return a;
			}
			
		}
	}
	
	[global::System.ComponentModel.Design.Serialization.DesignerSerializer(typeof(global::JalraVik.Controls.ZalveriaControlSerializer), typeof(global::System.ComponentModel.Design.Serialization.CodeDomSerializer))]
	[global::System.ComponentModel.ToolboxItem(true)]
	[global::System.Drawing.ToolboxBitmap(typeof(global::Zalveria.Signal.TSignalBandpassList), "TSignalIncBufferList.bmp")]
	public partial class TSignalBandpassList : global::Zalveria.Signal.TSignalList
	{
		[global::System.CLSCompliant(false), global::System.Runtime.InteropServices.ComVisible(false)]
		public partial class cg : global::Zalveria.Signal.TSignalList.__Class
		{
			internal static volatile TSignalBandpassList.cg hu;
			/// <summary>
			/// Same pattern as the other list factories: the handle names TSignalBandpassList, and
			/// the parent is the TSignalList factory instance.
			/// </summary>
			public cg()
			{
				this.FInstanceTypeHandle = typeof(global::Zalveria.Signal.TSignalBandpassList).TypeHandle;
				this.FClassParent = global::Zalveria.Signal.TSignalList.__Class.Instance;
			}
			
			/// <summary>
			/// The singleton hu is assigned before the outer static constructor is forced, so that
			/// constructor can already see it.
			/// </summary>
			static cg()
			{
				global::Zalveria.Signal.TSignalBandpassList.cg.hu = new global::Zalveria.Signal.TSignalBandpassList.cg();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Zalveria.Signal.TSignalBandpassList).TypeHandle);
			}
			
			/// <summary>
			/// Owner overload overriding the base factory. Returns a new TSignalBandpassList as
			/// object.
			/// </summary>
			public override object ObjectFactory(global::JalraVik.TMtxComponent AOwner)
			{
				object a = new global::Zalveria.Signal.TSignalBandpassList(AOwner);
				return a;
			}
			
			public virtual object ObjectFactory()
			{
				object a = new global::Zalveria.Signal.TSignalBandpassList();
				return a;
			}
			
			public virtual object ObjectFactory(global::System.ComponentModel.IContainer Container)
			{
				object a = new global::Zalveria.Signal.TSignalBandpassList(Container);
				return a;
			}
			
		}
	}
	
	[global::System.ComponentModel.Design.Serialization.DesignerSerializer(typeof(global::JalraVik.Controls.ZalveriaControlSerializer), typeof(global::System.ComponentModel.Design.Serialization.CodeDomSerializer))]
	[global::System.ComponentModel.ToolboxItem(true)]
	[global::System.Drawing.ToolboxBitmap(typeof(global::Zalveria.Signal.TSignalRateConverterList), "TSignalRateConverterList.bmp")]
	public partial class TSignalRateConverterList : global::Zalveria.Signal.TSignalList
	{
		[global::System.CLSCompliant(false), global::System.Runtime.InteropServices.ComVisible(false)]
		public partial class ch : global::Zalveria.Signal.TSignalList.__Class
		{
			internal static volatile TSignalRateConverterList.ch hv;
			/// <summary>
			/// Factory for TSignalRateConverterList. Its parent link points to the TSignalList
			/// factory instance, like the sibling lists.
			/// </summary>
			public ch()
			{
				this.FInstanceTypeHandle = typeof(global::Zalveria.Signal.TSignalRateConverterList).TypeHandle;
				this.FClassParent = global::Zalveria.Signal.TSignalList.__Class.Instance;
			}
			
			/// <summary>
			/// Sets hv first, then forces TSignalRateConverterList's static constructor, keeping
			/// the same order as every factory here.
			/// </summary>
			static ch()
			{
				global::Zalveria.Signal.TSignalRateConverterList.ch.hv = new global::Zalveria.Signal.TSignalRateConverterList.ch();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Zalveria.Signal.TSignalRateConverterList).TypeHandle);
			}
			
			public override object ObjectFactory(global::JalraVik.TMtxComponent AOwner)
			{
				object a = new global::Zalveria.Signal.TSignalRateConverterList(AOwner);
				return a;
			}
			
			public virtual object ObjectFactory()
			{
				object a = new global::Zalveria.Signal.TSignalRateConverterList();
				return a;
			}
			
			public virtual object ObjectFactory(global::System.ComponentModel.IContainer Container)
			{
				object a = new global::Zalveria.Signal.TSignalRateConverterList(Container);
				return a;
			}
			
		}
	}
	
	[global::System.ComponentModel.Design.Serialization.DesignerSerializer(typeof(global::JalraVik.Controls.ZalveriaControlSerializer), typeof(global::System.ComponentModel.Design.Serialization.CodeDomSerializer))]
	[global::System.ComponentModel.ToolboxItem(true)]
	[global::System.Drawing.ToolboxBitmap(typeof(global::Zalveria.Signal.TSignalVariableRateConverterList), "TSignalVariableRateConverterList.bmp")]
	public partial class TSignalVariableRateConverterList : global::Zalveria.Signal.TSignalList
	{
		[global::System.CLSCompliant(false), global::System.Runtime.InteropServices.ComVisible(false)]
		public partial class ci : global::Zalveria.Signal.TSignalList.__Class
		{
			internal static volatile TSignalVariableRateConverterList.ci hw;
			/// <summary>
			/// Factory for TSignalVariableRateConverterList, chained to the TSignalList factory
			/// instance.
			/// </summary>
			public ci()
			{
				this.FInstanceTypeHandle = typeof(global::Zalveria.Signal.TSignalVariableRateConverterList).TypeHandle;
				this.FClassParent = global::Zalveria.Signal.TSignalList.__Class.Instance;
			}
			
			/// <summary>
			/// Stores hw before running the outer class constructor, so hw is non-null during that
			/// run.
			/// </summary>
			static ci()
			{
				global::Zalveria.Signal.TSignalVariableRateConverterList.ci.hw = new global::Zalveria.Signal.TSignalVariableRateConverterList.ci();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Zalveria.Signal.TSignalVariableRateConverterList).TypeHandle);
			}
			
			public override object ObjectFactory(global::JalraVik.TMtxComponent AOwner)
			{
				object a = new global::Zalveria.Signal.TSignalVariableRateConverterList(AOwner);
				return a;
			}
			
			public virtual object ObjectFactory()
			{
				object a = new global::Zalveria.Signal.TSignalVariableRateConverterList();
				return a;
			}
			
			public virtual object ObjectFactory(global::System.ComponentModel.IContainer Container)
			{
				object a = new global::Zalveria.Signal.TSignalVariableRateConverterList(Container);
				return a;
			}
			
		}
	}
	
	[global::System.Drawing.ToolboxBitmap(typeof(global::Zalveria.Signal.TBandlimitedInterpolatorList), "TBandlimitedInterpolatorList.bmp")]
	[global::System.ComponentModel.Design.Serialization.DesignerSerializer(typeof(global::JalraVik.Controls.ZalveriaControlSerializer), typeof(global::System.ComponentModel.Design.Serialization.CodeDomSerializer))]
	[global::System.ComponentModel.ToolboxItem(true)]
	public partial class TBandlimitedInterpolatorList : global::Zalveria.Signal.TSignalList
	{
		[global::System.CLSCompliant(false), global::System.Runtime.InteropServices.ComVisible(false)]
		public partial class cj : global::Zalveria.Signal.TSignalList.__Class
		{
			internal static volatile TBandlimitedInterpolatorList.cj hx;
			/// <summary>
			/// Factory for TBandlimitedInterpolatorList, chained to the TSignalList factory
			/// instance.
			/// </summary>
			public cj()
			{
				this.FInstanceTypeHandle = typeof(global::Zalveria.Signal.TBandlimitedInterpolatorList).TypeHandle;
				this.FClassParent = global::Zalveria.Signal.TSignalList.__Class.Instance;
			}
			
			/// <summary>
			/// Stores hx before forcing the outer static constructor.
			/// </summary>
			static cj()
			{
				global::Zalveria.Signal.TBandlimitedInterpolatorList.cj.hx = new global::Zalveria.Signal.TBandlimitedInterpolatorList.cj();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Zalveria.Signal.TBandlimitedInterpolatorList).TypeHandle);
			}
			
			public override object ObjectFactory(global::JalraVik.TMtxComponent AOwner)
			{
				object a = new global::Zalveria.Signal.TBandlimitedInterpolatorList(AOwner);
				return a;
			}
			
			public virtual object ObjectFactory()
			{
				object a = new global::Zalveria.Signal.TBandlimitedInterpolatorList();
				return a;
			}
			
			public virtual object ObjectFactory(global::System.ComponentModel.IContainer Container)
			{
				object a = new global::Zalveria.Signal.TBandlimitedInterpolatorList(Container);
				return a;
			}
			
		}
	}
	
	[global::System.ComponentModel.ToolboxItem(true)]
	[global::System.Drawing.ToolboxBitmap(typeof(global::Zalveria.Signal.TSignalEnvelopeDetectorList), "TSignalDemuxList.bmp")]
	[global::System.ComponentModel.Design.Serialization.DesignerSerializer(typeof(global::JalraVik.Controls.ZalveriaControlSerializer), typeof(global::System.ComponentModel.Design.Serialization.CodeDomSerializer))]
	public partial class TSignalEnvelopeDetectorList : global::Zalveria.Signal.TSignalList
	{
		[global::System.CLSCompliant(false), global::System.Runtime.InteropServices.ComVisible(false)]
		public partial class ck : global::Zalveria.Signal.TSignalList.__Class
		{
			internal static volatile TSignalEnvelopeDetectorList.ck hy;
			/// <summary>
			/// Factory for TSignalEnvelopeDetectorList, chained to the TSignalList factory
			/// instance.
			/// </summary>
			public ck()
			{
				this.FInstanceTypeHandle = typeof(global::Zalveria.Signal.TSignalEnvelopeDetectorList).TypeHandle;
				this.FClassParent = global::Zalveria.Signal.TSignalList.__Class.Instance;
			}
			
			/// <summary>
			/// Stores hy before forcing the outer static constructor.
			/// </summary>
			static ck()
			{
				global::Zalveria.Signal.TSignalEnvelopeDetectorList.ck.hy = new global::Zalveria.Signal.TSignalEnvelopeDetectorList.ck();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Zalveria.Signal.TSignalEnvelopeDetectorList).TypeHandle);
			}
			
			public override object ObjectFactory(global::JalraVik.TMtxComponent AOwner)
			{
				object a = new global::Zalveria.Signal.TSignalEnvelopeDetectorList(AOwner);
				return a;
			}
			
			public virtual object ObjectFactory()
			{
				object a = new global::Zalveria.Signal.TSignalEnvelopeDetectorList();
				return a;
			}
			
			public virtual object ObjectFactory(global::System.ComponentModel.IContainer Container)
			{
				object a = new global::Zalveria.Signal.TSignalEnvelopeDetectorList(Container);
				return a;
			}
			
		}
	}
	
	[global::System.ComponentModel.Design.Serialization.DesignerSerializer(typeof(global::JalraVik.Controls.ZalveriaControlSerializer), typeof(global::System.ComponentModel.Design.Serialization.CodeDomSerializer))]
	[global::System.Drawing.ToolboxBitmap(typeof(global::Zalveria.Signal.TSignalDemuxList), "TSignalDemuxList.bmp")]
	[global::System.ComponentModel.ToolboxItem(true)]
	public partial class TSignalDemuxList : global::Zalveria.Signal.TSignalList
	{
		[global::System.CLSCompliant(false), global::System.Runtime.InteropServices.ComVisible(false)]
		public partial class cl : global::Zalveria.Signal.TSignalList.__Class
		{
			internal static volatile TSignalDemuxList.cl hz;
			/// <summary>
			/// Factory for TSignalDemuxList, chained to the TSignalList factory instance.
			/// </summary>
			public cl()
			{
				this.FInstanceTypeHandle = typeof(global::Zalveria.Signal.TSignalDemuxList).TypeHandle;
				this.FClassParent = global::Zalveria.Signal.TSignalList.__Class.Instance;
			}
			
			/// <summary>
			/// Stores hz before forcing the outer static constructor.
			/// </summary>
			static cl()
			{
				global::Zalveria.Signal.TSignalDemuxList.cl.hz = new global::Zalveria.Signal.TSignalDemuxList.cl();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Zalveria.Signal.TSignalDemuxList).TypeHandle);
			}
			
			public override object ObjectFactory(global::JalraVik.TMtxComponent AOwner)
			{
				object a = new global::Zalveria.Signal.TSignalDemuxList(AOwner);
				return a;
			}
			
			public virtual object ObjectFactory()
			{
				object a = new global::Zalveria.Signal.TSignalDemuxList();
				return a;
			}
			
			public virtual object ObjectFactory(global::System.ComponentModel.IContainer Container)
			{
				object a = new global::Zalveria.Signal.TSignalDemuxList(Container);
				return a;
			}
			
		}
	}
	
	[global::System.Drawing.ToolboxBitmap(typeof(global::Zalveria.Signal.TSignalMuxList), "TSignalMuxList.bmp")]
	[global::System.ComponentModel.Design.Serialization.DesignerSerializer(typeof(global::JalraVik.Controls.ZalveriaControlSerializer), typeof(global::System.ComponentModel.Design.Serialization.CodeDomSerializer))]
	[global::System.ComponentModel.ToolboxItem(true)]
	public partial class TSignalMuxList : global::Zalveria.Signal.TSignalList
	{
		[global::System.CLSCompliant(false), global::System.Runtime.InteropServices.ComVisible(false)]
		public partial class cm : global::Zalveria.Signal.TSignalList.__Class
		{
			internal static volatile TSignalMuxList.cm ia;
			/// <summary>
			/// Factory for TSignalMuxList, chained to the TSignalList factory instance.
			/// </summary>
			public cm()
			{
				this.FInstanceTypeHandle = typeof(global::Zalveria.Signal.TSignalMuxList).TypeHandle;
				this.FClassParent = global::Zalveria.Signal.TSignalList.__Class.Instance;
			}
			
			/// <summary>
			/// Stores ia before forcing the outer static constructor.
			/// </summary>
			static cm()
			{
				global::Zalveria.Signal.TSignalMuxList.cm.ia = new global::Zalveria.Signal.TSignalMuxList.cm();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Zalveria.Signal.TSignalMuxList).TypeHandle);
			}
			
			public override object ObjectFactory(global::JalraVik.TMtxComponent AOwner)
			{
				object a = new global::Zalveria.Signal.TSignalMuxList(AOwner);
				return a;
			}
			
			public virtual object ObjectFactory()
			{
				object a = new global::Zalveria.Signal.TSignalMuxList();
				return a;
			}
			
			public virtual object ObjectFactory(global::System.ComponentModel.IContainer Container)
			{
				object a = new global::Zalveria.Signal.TSignalMuxList(Container);
				return a;
			}
			
		}
	}
	
	public partial class TBandRecord
	{
		[global::System.CLSCompliant(false), global::System.Runtime.InteropServices.ComVisible(false)]
		public partial class cn : global::Borland.Delphi.__na21253d601aa31a4612b438b
		{
			internal static volatile TBandRecord.cn ib;
			/// <summary>
			/// Factory for TBandRecord. It sets no FClassParent, unlike the list factories, because
			/// it derives directly from the runtime's root factory type.
			/// </summary>
			public cn()
			{
				this.FInstanceTypeHandle = typeof(global::Zalveria.Signal.TBandRecord).TypeHandle;
			}
			
			/// <summary>
			/// Stores ib before forcing TBandRecord's static constructor.
			/// </summary>
			static cn()
			{
				global::Zalveria.Signal.TBandRecord.cn.ib = new global::Zalveria.Signal.TBandRecord.cn();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Zalveria.Signal.TBandRecord).TypeHandle);
			}
			
			/// <summary>
			/// TBandRecord can only be built without arguments; no owner or container overload
			/// exists.
			/// </summary>
			public virtual object ObjectFactory()
			{
				object a = new global::Zalveria.Signal.TBandRecord();
				return a;
			}
			
		}
	}
	
	public partial class TSpectrumBands : global::Zalveria.Signal.TStreamedList
	{
		[global::System.CLSCompliant(false), global::System.Runtime.InteropServices.ComVisible(false)]
		public partial class co : global::Zalveria.Signal.TStreamedList.__Class
		{
			internal static volatile TSpectrumBands.co ic;
			/// <summary>
			/// Factory for TSpectrumBands, chained to the TStreamedList factory instance.
			/// </summary>
			public co()
			{
				this.FInstanceTypeHandle = typeof(global::Zalveria.Signal.TSpectrumBands).TypeHandle;
				this.FClassParent = global::Zalveria.Signal.TStreamedList.__Class.Instance;
			}
			
			/// <summary>
			/// Stores ic before forcing TSpectrumBands' static constructor.
			/// </summary>
			static co()
			{
				global::Zalveria.Signal.TSpectrumBands.co.ic = new global::Zalveria.Signal.TSpectrumBands.co();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Zalveria.Signal.TSpectrumBands).TypeHandle);
			}
			
			/// <summary>
			/// The only way this factory builds TSpectrumBands is with a TSpectrumBandsAnalyzer
			/// owner. A general Component owner is not accepted.
			/// </summary>
			public virtual object ObjectFactory(global::Zalveria.Signal.TSpectrumBandsAnalyzer AOwner)
			{
				object a = new global::Zalveria.Signal.TSpectrumBands(AOwner);
				return a;
			}
			
		}
	}
	
	[Serializable]
	public partial class TSpectrumBandsAnalyzer : global::Zalveria.Signal.TStreamTemplates
	{
		[global::System.CLSCompliant(false), global::System.Runtime.InteropServices.ComVisible(false)]
		public partial class cp : global::Zalveria.Signal.TStreamTemplates.__Class
		{
			internal static volatile TSpectrumBandsAnalyzer.cp id;
			/// <summary>
			/// Factory for TSpectrumBandsAnalyzer, chained to the TStreamTemplates factory
			/// instance.
			/// </summary>
			public cp()
			{
				this.FInstanceTypeHandle = typeof(global::Zalveria.Signal.TSpectrumBandsAnalyzer).TypeHandle;
				this.FClassParent = global::Zalveria.Signal.TStreamTemplates.__Class.Instance;
			}
			
			/// <summary>
			/// Stores id before forcing the outer static constructor.
			/// </summary>
			static cp()
			{
				global::Zalveria.Signal.TSpectrumBandsAnalyzer.cp.id = new global::Zalveria.Signal.TSpectrumBandsAnalyzer.cp();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Zalveria.Signal.TSpectrumBandsAnalyzer).TypeHandle);
			}
			
			/// <summary>
			/// This factory offers only the Component owner overload; it has no parameterless or
			/// container overload.
			/// </summary>
			public override object ObjectFactory(global::System.ComponentModel.Component AOwner)
			{
				object a = new global::Zalveria.Signal.TSpectrumBandsAnalyzer(AOwner);
				return a;
			}
			
		}
	}
	
	[global::System.ComponentModel.DesignerCategory("Component")]
	[global::System.ComponentModel.ToolboxItem(false)]
	[global::System.ComponentModel.Designer("Zalveria.Signal.StaticSpectrumAnalyzerEditor,Zalveria.Signal.Editors.dll")]
	[global::System.Drawing.ToolboxBitmap(typeof(global::Zalveria.Signal.TStaticSpectrumAnalyzer), "TStaticSpectrumAnalyzer.bmp")]
	public partial class TStaticSpectrumAnalyzer : global::Zalveria.Signal.TSpectrum
	{
		[global::System.CLSCompliant(false), global::System.Runtime.InteropServices.ComVisible(false)]
		public partial class cq : global::Zalveria.Signal.TSpectrum.__Class
		{
			internal static volatile TStaticSpectrumAnalyzer.cq ie;
			/// <summary>
			/// Factory for TStaticSpectrumAnalyzer, chained to the TSpectrum factory instance. The
			/// cw factory below uses this instance (ie) as its own parent.
			/// </summary>
			public cq()
			{
				this.FInstanceTypeHandle = typeof(global::Zalveria.Signal.TStaticSpectrumAnalyzer).TypeHandle;
				this.FClassParent = global::Zalveria.Signal.TSpectrum.__Class.Instance;
			}
			
			/// <summary>
			/// Stores ie before forcing the outer static constructor. cw reads ie when it is
			/// constructed, so the value must be set by then.
			/// </summary>
			static cq()
			{
				global::Zalveria.Signal.TStaticSpectrumAnalyzer.cq.ie = new global::Zalveria.Signal.TStaticSpectrumAnalyzer.cq();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Zalveria.Signal.TStaticSpectrumAnalyzer).TypeHandle);
			}
			
			/// <summary>
			/// Component owner overload overriding the TSpectrum factory.
			/// </summary>
			public override object ObjectFactory(global::System.ComponentModel.Component AOwner)
			{
				object a = new global::Zalveria.Signal.TStaticSpectrumAnalyzer(AOwner);
				return a;
			}
			
			public virtual object ObjectFactory()
			{
				object a = new global::Zalveria.Signal.TStaticSpectrumAnalyzer();
				return a;
			}
			
			public virtual object ObjectFactory(global::System.ComponentModel.IContainer Container)
			{
				object a = new global::Zalveria.Signal.TStaticSpectrumAnalyzer(Container);
				return a;
			}
			
		}
	}
	
	[global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
	public partial class TSpectrumPeaksAnalyzer : global::System.MarshalByRefObject, global::System.IDisposable
	{
		[global::System.CLSCompliant(false), global::System.Runtime.InteropServices.ComVisible(false)]
		public partial class cr : global::Borland.Delphi.__na21253d601aa31a4612b438b
		{
			internal static volatile TSpectrumPeaksAnalyzer.cr ig;
			/// <summary>
			/// Factory for TSpectrumPeaksAnalyzer. It derives from the root factory type, so no
			/// parent link is set.
			/// </summary>
			public cr()
			{
				this.FInstanceTypeHandle = typeof(global::Zalveria.Signal.TSpectrumPeaksAnalyzer).TypeHandle;
			}
			
			/// <summary>
			/// Stores ig before forcing the outer static constructor.
			/// </summary>
			static cr()
			{
				global::Zalveria.Signal.TSpectrumPeaksAnalyzer.cr.ig = new global::Zalveria.Signal.TSpectrumPeaksAnalyzer.cr();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Zalveria.Signal.TSpectrumPeaksAnalyzer).TypeHandle);
			}
			
			/// <summary>
			/// Requires a TSpectrum owner. This is the only constructor path this factory offers.
			/// </summary>
			public virtual object ObjectFactory(global::Zalveria.Signal.TSpectrum AOwner)
			{
				object a = new global::Zalveria.Signal.TSpectrumPeaksAnalyzer(AOwner);
				return a;
			}
			
		}
	}
	
	[global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
	public partial class TSpectrumPeakInterpolation : global::System.MarshalByRefObject
	{
		[global::System.CLSCompliant(false), global::System.Runtime.InteropServices.ComVisible(false)]
		public partial class cs : global::Borland.Delphi.__na21253d601aa31a4612b438b
		{
			internal static volatile TSpectrumPeakInterpolation.cs ih;
			/// <summary>
			/// Factory for TSpectrumPeakInterpolation, which is built only without arguments.
			/// </summary>
			public cs()
			{
				this.FInstanceTypeHandle = typeof(global::Zalveria.Signal.TSpectrumPeakInterpolation).TypeHandle;
			}
			
			/// <summary>
			/// Stores ih before forcing the outer static constructor.
			/// </summary>
			static cs()
			{
				global::Zalveria.Signal.TSpectrumPeakInterpolation.cs.ih = new global::Zalveria.Signal.TSpectrumPeakInterpolation.cs();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Zalveria.Signal.TSpectrumPeakInterpolation).TypeHandle);
			}
			
			public virtual object ObjectFactory()
			{
				object a = new global::Zalveria.Signal.TSpectrumPeakInterpolation();
				return a;
			}
			
		}
	}
	
	[global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
	public partial class TNormalizedFreq : global::System.MarshalByRefObject
	{
		[global::System.CLSCompliant(false), global::System.Runtime.InteropServices.ComVisible(false)]
		public partial class ct : global::Borland.Delphi.__na21253d601aa31a4612b438b
		{
			internal static volatile TNormalizedFreq.ct ii;
			/// <summary>
			/// Factory for TNormalizedFreq, which is built only with a TSpectrum owner.
			/// </summary>
			public ct()
			{
				this.FInstanceTypeHandle = typeof(global::Zalveria.Signal.TNormalizedFreq).TypeHandle;
			}
			
			/// <summary>
			/// Stores ii before forcing the outer static constructor.
			/// </summary>
			static ct()
			{
				global::Zalveria.Signal.TNormalizedFreq.ct.ii = new global::Zalveria.Signal.TNormalizedFreq.ct();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Zalveria.Signal.TNormalizedFreq).TypeHandle);
			}
			
			public virtual object ObjectFactory(global::Zalveria.Signal.TSpectrum Aowner)
			{
				object a = new global::Zalveria.Signal.TNormalizedFreq(Aowner);
				return a;
			}
			
		}
	}
	
	[global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
	public partial class TNormalizedAmplt : global::System.MarshalByRefObject
	{
		[global::System.CLSCompliant(false), global::System.Runtime.InteropServices.ComVisible(false)]
		public partial class cu : global::Borland.Delphi.__na21253d601aa31a4612b438b
		{
			internal static volatile TNormalizedAmplt.cu ij;
			/// <summary>
			/// Factory for TNormalizedAmplt, which is built only with a TSpectrum owner.
			/// </summary>
			public cu()
			{
				this.FInstanceTypeHandle = typeof(global::Zalveria.Signal.TNormalizedAmplt).TypeHandle;
			}
			
			/// <summary>
			/// Stores ij before forcing the outer static constructor.
			/// </summary>
			static cu()
			{
				global::Zalveria.Signal.TNormalizedAmplt.cu.ij = new global::Zalveria.Signal.TNormalizedAmplt.cu();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Zalveria.Signal.TNormalizedAmplt).TypeHandle);
			}
			
			public virtual object ObjectFactory(global::Zalveria.Signal.TSpectrum Aowner)
			{
				object a = new global::Zalveria.Signal.TNormalizedAmplt(Aowner);
				return a;
			}
			
		}
	}
	
	[global::System.ComponentModel.ToolboxItem(true)]
	[global::System.ComponentModel.DesignerCategory("Component")]
	[global::System.ComponentModel.Designer("Zalveria.Signal.SpectrumAnalyzerEditor,Zalveria.Signal.Editors.dll")]
	[global::System.Drawing.ToolboxBitmap(typeof(global::Zalveria.Signal.TSpectrumAnalyzer), "TSpectrumAnalyzer.bmp")]
	public partial class TSpectrumAnalyzer : global::Zalveria.Signal.TCustomSpectrumAnalyzer
	{
		[global::System.CLSCompliant(false), global::System.Runtime.InteropServices.ComVisible(false)]
		public partial class cv : global::Zalveria.Signal.TCustomSpectrumAnalyzer.cw
		{
			internal static volatile TSpectrumAnalyzer.cv ik;
			/// <summary>
			/// Factory for TSpectrumAnalyzer. The parent is il, the TCustomSpectrumAnalyzer factory
			/// instance, matching the class's base type.
			/// </summary>
			public cv()
			{
				this.FInstanceTypeHandle = typeof(global::Zalveria.Signal.TSpectrumAnalyzer).TypeHandle;
				this.FClassParent = global::Zalveria.Signal.TCustomSpectrumAnalyzer.cw.il;
			}
			
			/// <summary>
			/// Stores ik before forcing the outer static constructor.
			/// </summary>
			static cv()
			{
				global::Zalveria.Signal.TSpectrumAnalyzer.cv.ik = new global::Zalveria.Signal.TSpectrumAnalyzer.cv();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Zalveria.Signal.TSpectrumAnalyzer).TypeHandle);
			}
			
			/// <summary>
			/// Overrides the cw owner overload so the result is a TSpectrumAnalyzer, not a
			/// TCustomSpectrumAnalyzer.
			/// </summary>
			public override object ObjectFactory(global::System.ComponentModel.Component AOwner)
			{
				object a = new global::Zalveria.Signal.TSpectrumAnalyzer(AOwner);
				return a;
			}
			
			public virtual object ObjectFactory()
			{
				object a = new global::Zalveria.Signal.TSpectrumAnalyzer();
				return a;
			}
			
			public virtual object ObjectFactory(global::System.ComponentModel.IContainer Container)
			{
				object a = new global::Zalveria.Signal.TSpectrumAnalyzer(Container);
				return a;
			}
			
		}
	}
	
	[global::System.ComponentModel.ToolboxItem(false)]
	public partial class TCustomSpectrumAnalyzer : global::Zalveria.Signal.TStaticSpectrumAnalyzer
	{
		[global::System.CLSCompliant(false), global::System.Runtime.InteropServices.ComVisible(false)]
		public partial class cw : global::Zalveria.Signal.TStaticSpectrumAnalyzer.cq
		{
			internal static volatile TCustomSpectrumAnalyzer.cw il;
			/// <summary>
			/// The parent is ie, the TStaticSpectrumAnalyzer factory instance. This keeps the
			/// factory chain in step with the inheritance chain TSpectrum, TStaticSpectrumAnalyzer,
			/// TCustomSpectrumAnalyzer.
			/// </summary>
			public cw()
			{
				this.FInstanceTypeHandle = typeof(global::Zalveria.Signal.TCustomSpectrumAnalyzer).TypeHandle;
				this.FClassParent = global::Zalveria.Signal.TStaticSpectrumAnalyzer.cq.ie;
			}
			
			/// <summary>
			/// Stores il before forcing the outer static constructor. The cv and dd factories read
			/// il as their parent.
			/// </summary>
			static cw()
			{
				global::Zalveria.Signal.TCustomSpectrumAnalyzer.cw.il = new global::Zalveria.Signal.TCustomSpectrumAnalyzer.cw();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Zalveria.Signal.TCustomSpectrumAnalyzer).TypeHandle);
			}
			
			/// <summary>
			/// Overrides cq's owner overload so the result is a TCustomSpectrumAnalyzer.
			/// </summary>
			public override object ObjectFactory(global::System.ComponentModel.Component AOwner)
			{
				object a = new global::Zalveria.Signal.TCustomSpectrumAnalyzer(AOwner);
				return a;
			}
			
			public virtual object ObjectFactory()
			{
				object a = new global::Zalveria.Signal.TCustomSpectrumAnalyzer();
				return a;
			}
			
			public virtual object ObjectFactory(global::System.ComponentModel.IContainer Container)
			{
				object a = new global::Zalveria.Signal.TCustomSpectrumAnalyzer(Container);
				return a;
			}
			
		}
	}
	
	[global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
	public partial class TSpectrumStats : global::System.MarshalByRefObject, global::System.IDisposable
	{
		[global::System.CLSCompliant(false), global::System.Runtime.InteropServices.ComVisible(false)]
		public partial class cx : global::Borland.Delphi.__na21253d601aa31a4612b438b
		{
			internal static volatile TSpectrumStats.cx im;
			/// <summary>
			/// Factory for TSpectrumStats, which is built only with a TSpectrumAnalyzer owner.
			/// </summary>
			public cx()
			{
				this.FInstanceTypeHandle = typeof(global::Zalveria.Signal.TSpectrumStats).TypeHandle;
			}
			
			/// <summary>
			/// Stores im before forcing the outer static constructor.
			/// </summary>
			static cx()
			{
				global::Zalveria.Signal.TSpectrumStats.cx.im = new global::Zalveria.Signal.TSpectrumStats.cx();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Zalveria.Signal.TSpectrumStats).TypeHandle);
			}
			
			public virtual object ObjectFactory(global::Zalveria.Signal.TSpectrumAnalyzer AOwner)
			{
				object a = new global::Zalveria.Signal.TSpectrumStats(AOwner);
				return a;
			}
			
		}
	}
	
	[global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
	public partial class TSpectrumCZT : global::System.MarshalByRefObject
	{
		[global::System.CLSCompliant(false), global::System.Runtime.InteropServices.ComVisible(false)]
		public partial class cy : global::Borland.Delphi.__na21253d601aa31a4612b438b
		{
			internal static volatile TSpectrumCZT.cy io;
			/// <summary>
			/// Factory for TSpectrumCZT, which is built only with a TSpectrumAnalyzer owner.
			/// </summary>
			public cy()
			{
				this.FInstanceTypeHandle = typeof(global::Zalveria.Signal.TSpectrumCZT).TypeHandle;
			}
			
			/// <summary>
			/// Stores io before forcing the outer static constructor.
			/// </summary>
			static cy()
			{
				global::Zalveria.Signal.TSpectrumCZT.cy.io = new global::Zalveria.Signal.TSpectrumCZT.cy();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Zalveria.Signal.TSpectrumCZT).TypeHandle);
			}
			
			public virtual object ObjectFactory(global::Zalveria.Signal.TSpectrumAnalyzer AOwner)
			{
				object a = new global::Zalveria.Signal.TSpectrumCZT(AOwner);
				return a;
			}
			
		}
	}
	
	public partial class TSpectrumDescriptor : global::System.MarshalByRefObject
	{
		[global::System.CLSCompliant(false), global::System.Runtime.InteropServices.ComVisible(false)]
		public partial class cz : global::Borland.Delphi.__na21253d601aa31a4612b438b
		{
			internal static volatile TSpectrumDescriptor.cz ip;
			/// <summary>
			/// Factory for TSpectrumDescriptor, which is built only without arguments.
			/// </summary>
			public cz()
			{
				this.FInstanceTypeHandle = typeof(global::Zalveria.Signal.TSpectrumDescriptor).TypeHandle;
			}
			
			/// <summary>
			/// Stores ip before forcing the outer static constructor.
			/// </summary>
			static cz()
			{
				global::Zalveria.Signal.TSpectrumDescriptor.cz.ip = new global::Zalveria.Signal.TSpectrumDescriptor.cz();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Zalveria.Signal.TSpectrumDescriptor).TypeHandle);
			}
			
			public virtual object ObjectFactory()
			{
				object a = new global::Zalveria.Signal.TSpectrumDescriptor();
				return a;
			}
			
		}
	}
	
	[global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
	public partial class TSpectrumReport : global::System.MarshalByRefObject, global::System.IDisposable
	{
		[global::System.CLSCompliant(false), global::System.Runtime.InteropServices.ComVisible(false)]
		public partial class da : global::Borland.Delphi.__na21253d601aa31a4612b438b
		{
			internal static volatile TSpectrumReport.da iq;
			/// <summary>
			/// Factory for TSpectrumReport. Its owner is a TStaticSpectrumAnalyzer, so any analyzer
			/// derived from it can be passed.
			/// </summary>
			public da()
			{
				this.FInstanceTypeHandle = typeof(global::Zalveria.Signal.TSpectrumReport).TypeHandle;
			}
			
			/// <summary>
			/// Stores iq before forcing the outer static constructor.
			/// </summary>
			static da()
			{
				global::Zalveria.Signal.TSpectrumReport.da.iq = new global::Zalveria.Signal.TSpectrumReport.da();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Zalveria.Signal.TSpectrumReport).TypeHandle);
			}
			
			public virtual object ObjectFactory(global::Zalveria.Signal.TStaticSpectrumAnalyzer AOwner)
			{
				object a = new global::Zalveria.Signal.TSpectrumReport(AOwner);
				return a;
			}
			
		}
	}
	
	[global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
	public partial class TSpectrumReportSet : global::System.MarshalByRefObject
	{
		[global::System.CLSCompliant(false), global::System.Runtime.InteropServices.ComVisible(false)]
		public partial class db : global::Borland.Delphi.__na21253d601aa31a4612b438b
		{
			internal static volatile TSpectrumReportSet.db ir;
			/// <summary>
			/// Factory for TSpectrumReportSet, which is built only without arguments.
			/// </summary>
			public db()
			{
				this.FInstanceTypeHandle = typeof(global::Zalveria.Signal.TSpectrumReportSet).TypeHandle;
			}
			
			/// <summary>
			/// Stores ir before forcing the outer static constructor.
			/// </summary>
			static db()
			{
				global::Zalveria.Signal.TSpectrumReportSet.db.ir = new global::Zalveria.Signal.TSpectrumReportSet.db();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Zalveria.Signal.TSpectrumReportSet).TypeHandle);
			}
			
			public virtual object ObjectFactory()
			{
				object a = new global::Zalveria.Signal.TSpectrumReportSet();
				return a;
			}
			
		}
	}
	
	[global::System.Drawing.ToolboxBitmap(typeof(global::Zalveria.Signal.TStaticSpectrumAnalyzerList), "TStaticSpectrumAnalyzerList.bmp")]
	[global::System.ComponentModel.ToolboxItem(false)]
	public partial class TStaticSpectrumAnalyzerList : global::Zalveria.Signal.TAnalysisList
	{
		[global::System.CLSCompliant(false), global::System.Runtime.InteropServices.ComVisible(false)]
		public partial class dc : global::Zalveria.Signal.TAnalysisList.__Class
		{
			internal static volatile TStaticSpectrumAnalyzerList.dc it;
			/// <summary>
			/// Factory for TStaticSpectrumAnalyzerList, chained to the TAnalysisList factory
			/// instance.
			/// </summary>
			public dc()
			{
				this.FInstanceTypeHandle = typeof(global::Zalveria.Signal.TStaticSpectrumAnalyzerList).TypeHandle;
				this.FClassParent = global::Zalveria.Signal.TAnalysisList.__Class.Instance;
			}
			
			/// <summary>
			/// Stores it before forcing the outer static constructor.
			/// </summary>
			static dc()
			{
				global::Zalveria.Signal.TStaticSpectrumAnalyzerList.dc.it = new global::Zalveria.Signal.TStaticSpectrumAnalyzerList.dc();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Zalveria.Signal.TStaticSpectrumAnalyzerList).TypeHandle);
			}
			
			public virtual object ObjectFactory()
			{
				object a = new global::Zalveria.Signal.TStaticSpectrumAnalyzerList();
				return a;
			}
			
			public virtual object ObjectFactory(global::System.ComponentModel.IContainer Container)
			{
				object a = new global::Zalveria.Signal.TStaticSpectrumAnalyzerList(Container);
				return a;
			}
			
			/// <summary>
			/// Only this overload overrides the base; the parameterless and container overloads
			/// above are new virtual members.
			/// </summary>
			public override object ObjectFactory(global::JalraVik.TMtxComponent AOwner)
			{
				object a = new global::Zalveria.Signal.TStaticSpectrumAnalyzerList(AOwner);
				return a;
			}
			
		}
	}
	
	[global::System.ComponentModel.ToolboxItem(false)]
	public partial class TStoredSpectrumAnalyzer : global::Zalveria.Signal.TCustomSpectrumAnalyzer
	{
		[global::System.CLSCompliant(false), global::System.Runtime.InteropServices.ComVisible(false)]
		public partial class dd : global::Zalveria.Signal.TCustomSpectrumAnalyzer.cw
		{
			internal static volatile TStoredSpectrumAnalyzer.dd iu;
			/// <summary>
			/// Factory for TStoredSpectrumAnalyzer. Like cv, its parent is il, because it also
			/// derives from TCustomSpectrumAnalyzer.
			/// </summary>
			public dd()
			{
				this.FInstanceTypeHandle = typeof(global::Zalveria.Signal.TStoredSpectrumAnalyzer).TypeHandle;
				this.FClassParent = global::Zalveria.Signal.TCustomSpectrumAnalyzer.cw.il;
			}
			
			/// <summary>
			/// Stores iu before forcing the outer static constructor.
			/// </summary>
			static dd()
			{
				global::Zalveria.Signal.TStoredSpectrumAnalyzer.dd.iu = new global::Zalveria.Signal.TStoredSpectrumAnalyzer.dd();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Zalveria.Signal.TStoredSpectrumAnalyzer).TypeHandle);
			}
			
			public override object ObjectFactory(global::System.ComponentModel.Component AOwner)
			{
				object a = new global::Zalveria.Signal.TStoredSpectrumAnalyzer(AOwner);
				return a;
			}
			
			public virtual object ObjectFactory()
			{
				object a = new global::Zalveria.Signal.TStoredSpectrumAnalyzer();
				return a;
			}
			
			public virtual object ObjectFactory(global::System.ComponentModel.IContainer Container)
			{
				object a = new global::Zalveria.Signal.TStoredSpectrumAnalyzer(Container);
				return a;
			}
			
		}
	}
	
	[global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
	public partial class TSignalReportSet : global::System.MarshalByRefObject
	{
		[global::System.CLSCompliant(false), global::System.Runtime.InteropServices.ComVisible(false)]
		public partial class de : global::Borland.Delphi.__na21253d601aa31a4612b438b
		{
			internal static volatile TSignalReportSet.de iv;
			/// <summary>
			/// Factory for TSignalReportSet, which is built only without arguments.
			/// </summary>
			public de()
			{
				this.FInstanceTypeHandle = typeof(global::Zalveria.Signal.TSignalReportSet).TypeHandle;
			}
			
			/// <summary>
			/// Stores iv before forcing the outer static constructor.
			/// </summary>
			static de()
			{
				global::Zalveria.Signal.TSignalReportSet.de.iv = new global::Zalveria.Signal.TSignalReportSet.de();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Zalveria.Signal.TSignalReportSet).TypeHandle);
			}
			
			public virtual object ObjectFactory()
			{
				object a = new global::Zalveria.Signal.TSignalReportSet();
				return a;
			}
			
		}
	}
	
	[global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
	public partial class TSignalReport : global::System.MarshalByRefObject, global::System.IDisposable
	{
		[global::System.CLSCompliant(false), global::System.Runtime.InteropServices.ComVisible(false)]
		public partial class dg : global::Borland.Delphi.__na21253d601aa31a4612b438b
		{
			internal static volatile TSignalReport.dg iw;
			/// <summary>
			/// Factory for TSignalReport, which is built only with a TSignalAnalyzer owner.
			/// </summary>
			public dg()
			{
				this.FInstanceTypeHandle = typeof(global::Zalveria.Signal.TSignalReport).TypeHandle;
			}
			
			/// <summary>
			/// Stores iw before forcing the outer static constructor.
			/// </summary>
			static dg()
			{
				global::Zalveria.Signal.TSignalReport.dg.iw = new global::Zalveria.Signal.TSignalReport.dg();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Zalveria.Signal.TSignalReport).TypeHandle);
			}
			
			public virtual object ObjectFactory(global::Zalveria.Signal.TSignalAnalyzer AOwner)
			{
				object a = new global::Zalveria.Signal.TSignalReport(AOwner);
				return a;
			}
			
		}
	}
	
#if false // TSignalAnalyzer stands complete in Zalveria.Signal.SignalAnalysis.cs (with TUnitName); this repeat is left out of the build.
	[global::System.ComponentModel.Designer("Zalveria.Signal.SignalAnalyzerEditor,Zalveria.Signal.Editors.dll")]
	[global::System.ComponentModel.DesignerCategory("Component")]
	[global::System.Drawing.ToolboxBitmap(typeof(global::Zalveria.Signal.TSignalAnalyzer), "TSignalAnalyzer.bmp")]
	public partial class TSignalAnalyzer : global::Zalveria.Signal.TSignal
	{
		[global::System.CLSCompliant(false), global::System.Runtime.InteropServices.ComVisible(false)]
		public partial class dh : global::Zalveria.Signal.TSignal.ad
		{
			/// <summary>
			/// Factory for TSignalAnalyzer, chained to the TSignal factory instance.
			/// </summary>
			public dh()
			{
				this.FInstanceTypeHandle = typeof(global::Zalveria.Signal.TSignalAnalyzer).TypeHandle;
				this.FClassParent = global::Zalveria.Signal.TSignal.ad.fw;
			}
			
			/// <summary>
			/// Stores ix before forcing the outer static constructor.
			/// </summary>
			static dh()
			{
				global::Zalveria.Signal.TSignalAnalyzer.dh.ix = new global::Zalveria.Signal.TSignalAnalyzer.dh();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Zalveria.Signal.TSignalAnalyzer).TypeHandle);
			}
			
			/// <summary>
			/// Component owner overload overriding the TSignal factory.
			/// </summary>
			public override object __n44d8890f883820620ec58307(global::System.ComponentModel.Component AOwner)
			{
				object a = new global::Zalveria.Signal.TSignalAnalyzer(AOwner);
				return a;
			}
			
			public virtual object __n44d8890f883820620ec58307()
			{
				object a = new global::Zalveria.Signal.TSignalAnalyzer();
				return a;
			}
			
			public virtual object __n44d8890f883820620ec58307(global::System.ComponentModel.IContainer Container)
			{
				object a = new global::Zalveria.Signal.TSignalAnalyzer(Container);
				return a;
			}
			
		}
	}
#endif
	
}
