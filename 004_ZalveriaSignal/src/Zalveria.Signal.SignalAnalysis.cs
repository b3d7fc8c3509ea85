/*
 * Sets up class objects for the signal analysis types: analyzers, statistics and browse buffers,
 * saturation warnings, spectrograms, trace items and the list types. Each nested __Class creates
 * its one Instance in its static constructor and stores the outer type's handle. Most also assign
 * FClassParent, usually from the base type's Instance, so the links follow the inheritance tree.
 * Each static constructor then forces the outer type's static constructor to run. ObjectFactory
 * overloads build the outer type from no argument, from an IContainer, or from an owner whose type
 * depends on the family: Component, TMtxComponent or TSpectrumAnalyzer.
 */
using System;
using System.Runtime.InteropServices;
using CorRefl = System.Reflection;
using JalraVik;
using System.ComponentModel;
using Borland.Delphi;

namespace Zalveria.Signal {
  [System.ComponentModel.DesignerCategory("Component")]
  [Designer("Zalveria.Signal.SignalAnalyzerEditor,Zalveria.Signal.Editors.dll")]
  [TUnitName("Zalveria.Signal.SignalAnalysis")]
  [System.Drawing.ToolboxBitmap(typeof(TSignalAnalyzer), "TSignalAnalyzer.bmp")]
  public partial class TSignalAnalyzer : TSignal {

    [CLSCompliant(false)]
    [ComVisible(false)]
    public new partial class __Class : TSignal.__Class {
      /// <summary>
      /// Declared new, so this field is distinct from TSignal.__Class.Instance and each class in
      /// the chain keeps its own object; volatile keeps reads and writes of the reference from
      /// being reordered across threads.
      /// </summary>
      internal static new volatile TSignalAnalyzer.__Class Instance;

      public __Class() {
        // Ties this class object to TSignalAnalyzer, the same type its ObjectFactory overloads
        // construct.
        FInstanceTypeHandle = typeof(TSignalAnalyzer).TypeHandle;
        // Reading TSignal.__Class.Instance runs TSignal.__Class's static constructor first if it
        // has not run yet; the link mirrors TSignalAnalyzer deriving from TSignal.
        FClassParent = TSignal.__Class.Instance;
      }

      /// <summary>
      /// Runs once, on first use of TSignalAnalyzer.__Class; creating the object here runs the
      /// TSignal.__Class constructor and then the one above.
      /// </summary>
      static __Class() {
        Instance = new TSignalAnalyzer.__Class();
        // Comes after Instance is assigned, so if TSignalAnalyzer's type initializer reads this
        // Instance it finds the built object instead of null; when the initializer has already
        // run, the call does nothing.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSignalAnalyzer).TypeHandle);
      }

      /// <summary>
      /// Overrides the inherited owner factory, so a call through a TSignal.__Class reference
      /// holding this Instance builds a TSignalAnalyzer with that owner.
      /// </summary>
      public override object ObjectFactory(System.ComponentModel.Component AOwner) {
        object result = new TSignalAnalyzer(AOwner); return result;
      }
      /// <summary>
      /// The parameterless and IContainer factories pass straight to the matching TSignalAnalyzer
      /// constructors; a null container is handed on unchanged.
      /// </summary>
      public virtual object ObjectFactory() {
        object result = new TSignalAnalyzer(); return result;
      }
      public virtual object ObjectFactory(System.ComponentModel.IContainer Container) {
        object result = new TSignalAnalyzer(Container); return result;
      }
    }
  }

  [TUnitName("Zalveria.Signal.SignalAnalysis")]
  [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
  public partial class TBiAnalyzer : MarshalByRefObject, IDisposable {

    [CLSCompliant(false)]
    [ComVisible(false)]
    public partial class __Class : Borland.Delphi.TClass {
      /// <summary>
      /// Derives straight from Borland.Delphi.TClass, so there is no base Instance to hide and no
      /// new modifier.
      /// </summary>
      internal static volatile TBiAnalyzer.__Class Instance;

      public __Class() {
        // Only the type handle is set here; unlike the component class objects, no FClassParent
        // link is assigned.
        FInstanceTypeHandle = typeof(TBiAnalyzer).TypeHandle;
      }

      static __Class() {
        Instance = new TBiAnalyzer.__Class();
        // Same ordering as elsewhere: Instance is assigned before TBiAnalyzer's type initializer
        // is forced.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TBiAnalyzer).TypeHandle);
      }

      /// <summary>
      /// Builds a TBiAnalyzer from a TSpectrumAnalyzer owner rather than from a Component or a
      /// container, passing the owner on unchanged.
      /// </summary>
      public virtual object ObjectFactory(TSpectrumAnalyzer AOwner) {
        object result = new TBiAnalyzer(AOwner); return result;
      }
    }
  }

  [TUnitName("Zalveria.Signal.SignalAnalysis")]
  [System.Drawing.ToolboxBitmap(typeof(TBiSpectrumAnalyzer), "TBiSpectrumAnalyzer.bmp")]
  [System.ComponentModel.DesignerCategory("Component")]
  [Designer("Zalveria.Signal.BiSpectrumAnalyzerEditor,Zalveria.Signal.Editors.dll")]
  public partial class TBiSpectrumAnalyzer : TSpectrumAnalyzer {

    [CLSCompliant(false)]
    [ComVisible(false)]
    public new partial class __Class : TSpectrumAnalyzer.cv {
      internal static new volatile TBiSpectrumAnalyzer.__Class Instance;

      public __Class() {
        FInstanceTypeHandle = typeof(TBiSpectrumAnalyzer).TypeHandle;
        // The parent link is read from TSpectrumAnalyzer.cv.ik rather than from a base Instance
        // field; TCrossSpectrumAnalyzer.__Class reads the same member.
        FClassParent = TSpectrumAnalyzer.cv.ik;
      }

      static __Class() {
        Instance = new TBiSpectrumAnalyzer.__Class();
        // Instance is assigned before TBiSpectrumAnalyzer's type initializer is forced, so a read
        // of Instance from that initializer sees the object.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TBiSpectrumAnalyzer).TypeHandle);
      }

      /// <summary>
      /// Each factory passes its argument unchanged to the TBiSpectrumAnalyzer constructor of the
      /// same shape; the owner overload overrides the one inherited through TSpectrumAnalyzer.cv.
      /// </summary>
      public override object ObjectFactory(System.ComponentModel.Component AOwner) {
        object result = new TBiSpectrumAnalyzer(AOwner); return result;
      }
      public virtual object ObjectFactory() {
        object result = new TBiSpectrumAnalyzer(); return result;
      }
      public virtual object ObjectFactory(System.ComponentModel.IContainer Container) {
        object result = new TBiSpectrumAnalyzer(Container); return result;
      }
    }
  }

  [TUnitName("Zalveria.Signal.SignalAnalysis")]
  [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
  public partial class TCrossAnalysisSet : MarshalByRefObject {

    [CLSCompliant(false)]
    [ComVisible(false)]
    public partial class __Class : Borland.Delphi.TClass {
      /// <summary>
      /// Rooted at Borland.Delphi.TClass, so Instance hides nothing and no parent link is set in
      /// its constructor.
      /// </summary>
      internal static volatile TCrossAnalysisSet.__Class Instance;

      public __Class() {
        FInstanceTypeHandle = typeof(TCrossAnalysisSet).TypeHandle;
      }

      static __Class() {
        Instance = new TCrossAnalysisSet.__Class();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCrossAnalysisSet).TypeHandle);
      }

      /// <summary>
      /// Takes no arguments; TCrossAnalysisSet derives from MarshalByRefObject rather than
      /// Component, and no owner or container overload is offered here.
      /// </summary>
      public virtual object ObjectFactory() {
        object result = new TCrossAnalysisSet(); return result;
      }
    }
  }

  [TUnitName("Zalveria.Signal.SignalAnalysis")]
  [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
  public partial class TCrossAnalyzer : MarshalByRefObject, IDisposable {

    [CLSCompliant(false)]
    [ComVisible(false)]
    public partial class __Class : Borland.Delphi.TClass {
      /// <summary>
      /// Same standalone shape as TBiAnalyzer.__Class: no new modifier and no parent link.
      /// </summary>
      internal static volatile TCrossAnalyzer.__Class Instance;

      public __Class() {
        FInstanceTypeHandle = typeof(TCrossAnalyzer).TypeHandle;
      }

      static __Class() {
        Instance = new TCrossAnalyzer.__Class();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCrossAnalyzer).TypeHandle);
      }

      /// <summary>
      /// As with TBiAnalyzer, construction through this factory needs a TSpectrumAnalyzer owner.
      /// </summary>
      public virtual object ObjectFactory(TSpectrumAnalyzer AOwner) {
        object result = new TCrossAnalyzer(AOwner); return result;
      }
    }
  }

  [TUnitName("Zalveria.Signal.SignalAnalysis")]
  [System.ComponentModel.DesignerCategory("Component")]
  [Designer("Zalveria.Signal.CrossSpectrumAnalyzerEditor,Zalveria.Signal.Editors.dll")]
  [System.Drawing.ToolboxBitmap(typeof(TCrossSpectrumAnalyzer), "TCrossSpectrumAnalyzer.bmp")]
  public partial class TCrossSpectrumAnalyzer : TSpectrumAnalyzer {

    [CLSCompliant(false)]
    [ComVisible(false)]
    public new partial class __Class : TSpectrumAnalyzer.cv {
      /// <summary>
      /// Its own field, so TCrossSpectrumAnalyzer and TBiSpectrumAnalyzer, whose class objects
      /// share the base TSpectrumAnalyzer.cv, each keep a separate Instance.
      /// </summary>
      internal static new volatile TCrossSpectrumAnalyzer.__Class Instance;

      public __Class() {
        FInstanceTypeHandle = typeof(TCrossSpectrumAnalyzer).TypeHandle;
        FClassParent = TSpectrumAnalyzer.cv.ik;
      }

      static __Class() {
        Instance = new TCrossSpectrumAnalyzer.__Class();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCrossSpectrumAnalyzer).TypeHandle);
      }

      /// <summary>
      /// Same factory shape as TBiSpectrumAnalyzer: owner, parameterless and container overloads,
      /// each returning a new TCrossSpectrumAnalyzer.
      /// </summary>
      public override object ObjectFactory(System.ComponentModel.Component AOwner) {
        object result = new TCrossSpectrumAnalyzer(AOwner); return result;
      }
      public virtual object ObjectFactory() {
        object result = new TCrossSpectrumAnalyzer(); return result;
      }
      public virtual object ObjectFactory(System.ComponentModel.IContainer Container) {
        object result = new TCrossSpectrumAnalyzer(Container); return result;
      }
    }
  }

  [TUnitName("Zalveria.Signal.SignalAnalysis")]
  public partial class TStatsBuffer : TSignal {

    [CLSCompliant(false)]
    [ComVisible(false)]
    public new partial class __Class : TSignal.__Class {
      /// <summary>
      /// TStatsBuffer.__Class is itself the base class object for TSignalStatsBuffer.__Class and
      /// TSpectrumStatsBuffer.__Class, which read this Instance as their parent.
      /// </summary>
      internal static new volatile TStatsBuffer.__Class Instance;

      public __Class() {
        FInstanceTypeHandle = typeof(TStatsBuffer).TypeHandle;
        // TStatsBuffer sits directly under TSignal in this chain.
        FClassParent = TSignal.__Class.Instance;
      }

      static __Class() {
        Instance = new TStatsBuffer.__Class();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TStatsBuffer).TypeHandle);
      }

      /// <summary>
      /// TStatsBuffer is concrete here: these factories construct it directly, even though two
      /// other class objects in this file derive from this one.
      /// </summary>
      public virtual object ObjectFactory() {
        object result = new TStatsBuffer(); return result;
      }
      public virtual object ObjectFactory(System.ComponentModel.IContainer Container) {
        object result = new TStatsBuffer(Container); return result;
      }
      public override object ObjectFactory(System.ComponentModel.Component AOwner) {
        object result = new TStatsBuffer(AOwner); return result;
      }
    }
  }

  [System.Drawing.ToolboxBitmap(typeof(TSignalStatsBuffer), "TSignalStatsBuffer.bmp")]
  [TUnitName("Zalveria.Signal.SignalAnalysis")]
  public partial class TSignalStatsBuffer : TStatsBuffer {

    [CLSCompliant(false)]
    [ComVisible(false)]
    public new partial class __Class : TStatsBuffer.__Class {
      /// <summary>
      /// A separate field from TStatsBuffer.__Class.Instance; after both static constructors run,
      /// each holds an object of its own class.
      /// </summary>
      internal static new volatile TSignalStatsBuffer.__Class Instance;

      public __Class() {
        // TStatsBuffer.__Class's constructor runs first and sets the handle to TStatsBuffer; this
        // line replaces it, so the finished object describes TSignalStatsBuffer.
        FInstanceTypeHandle = typeof(TSignalStatsBuffer).TypeHandle;
        // Likewise replaces the TSignal parent set by the base constructor, giving the chain
        // TSignalStatsBuffer.__Class.Instance, then TStatsBuffer.__Class.Instance, then
        // TSignal.__Class.Instance.
        FClassParent = TStatsBuffer.__Class.Instance;
      }

      static __Class() {
        Instance = new TSignalStatsBuffer.__Class();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSignalStatsBuffer).TypeHandle);
      }

      /// <summary>
      /// Each overload returns a new TSignalStatsBuffer built with the constructor matching its
      /// argument.
      /// </summary>
      public virtual object ObjectFactory() {
        object result = new TSignalStatsBuffer(); return result;
      }
      public virtual object ObjectFactory(System.ComponentModel.IContainer Container) {
        object result = new TSignalStatsBuffer(Container); return result;
      }
      /// <summary>
      /// Overrides the owner factory, so a call on this Instance through a TStatsBuffer.__Class or
      /// TSignal.__Class reference still builds a TSignalStatsBuffer.
      /// </summary>
      public override object ObjectFactory(System.ComponentModel.Component AOwner) {
        object result = new TSignalStatsBuffer(AOwner); return result;
      }
    }
  }

  [System.Drawing.ToolboxBitmap(typeof(TSpectrumStatsBuffer), "TSpectrumStatsBuffer.bmp")]
  [System.ComponentModel.ToolboxItem(true)]
  [TUnitName("Zalveria.Signal.SignalAnalysis")]
  public partial class TSpectrumStatsBuffer : TStatsBuffer {

    [CLSCompliant(false)]
    [ComVisible(false)]
    public new partial class __Class : TStatsBuffer.__Class {
      internal static new volatile TSpectrumStatsBuffer.__Class Instance;

      public __Class() {
        FInstanceTypeHandle = typeof(TSpectrumStatsBuffer).TypeHandle;
        // Sibling of TSignalStatsBuffer.__Class: both read TStatsBuffer.__Class.Instance, so they
        // share one parent object.
        FClassParent = TStatsBuffer.__Class.Instance;
      }

      static __Class() {
        Instance = new TSpectrumStatsBuffer.__Class();
        // Instance first, then TSpectrumStatsBuffer's type initializer, matching every other
        // static constructor in this file.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSpectrumStatsBuffer).TypeHandle);
      }

      public virtual object ObjectFactory() {
        object result = new TSpectrumStatsBuffer(); return result;
      }
      public virtual object ObjectFactory(System.ComponentModel.IContainer Container) {
        object result = new TSpectrumStatsBuffer(Container); return result;
      }
      /// <summary>
      /// A null owner is passed on to the TSpectrumStatsBuffer constructor without a check here.
      /// </summary>
      public override object ObjectFactory(System.ComponentModel.Component AOwner) {
        object result = new TSpectrumStatsBuffer(AOwner); return result;
      }
    }
  }

  [System.ComponentModel.ToolboxItem(true)]
  [System.Drawing.ToolboxBitmap(typeof(TSignalBrowseBuffer), "TSignalBrowseBuffer.bmp")]
  [TUnitName("Zalveria.Signal.SignalAnalysis")]
  public partial class TSignalBrowseBuffer : TSignal {

    [CLSCompliant(false)]
    [ComVisible(false)]
    public new partial class __Class : TSignal.__Class {
      /// <summary>
      /// Its own Instance, separate from TSignal.__Class.Instance; TSignalBrowseBufferList.__Class
      /// further down is a different chain rooted at TAnalysisList.
      /// </summary>
      internal static new volatile TSignalBrowseBuffer.__Class Instance;

      public __Class() {
        FInstanceTypeHandle = typeof(TSignalBrowseBuffer).TypeHandle;
        // Parent is TSignal.__Class.Instance directly; unlike the statistics buffers, no
        // intermediate class object sits between this buffer and TSignal.
        FClassParent = TSignal.__Class.Instance;
      }

      static __Class() {
        Instance = new TSignalBrowseBuffer.__Class();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSignalBrowseBuffer).TypeHandle);
      }

      /// <summary>
      /// Each overload builds a TSignalBrowseBuffer; this owner overload overrides the inherited
      /// one.
      /// </summary>
      public override object ObjectFactory(System.ComponentModel.Component AOwner) {
        object result = new TSignalBrowseBuffer(AOwner); return result;
      }
      public virtual object ObjectFactory() {
        object result = new TSignalBrowseBuffer(); return result;
      }
      public virtual object ObjectFactory(System.ComponentModel.IContainer Container) {
        object result = new TSignalBrowseBuffer(Container); return result;
      }
    }
  }

  [System.ComponentModel.ToolboxItem(true)]
  [TUnitName("Zalveria.Signal.SignalAnalysis")]
  [System.Drawing.ToolboxBitmap(typeof(TSignalSaturationWarning), "TSignalSaturationWarning.bmp")]
  public partial class TSignalSaturationWarning : TSignal {

    [ComVisible(false)]
    [CLSCompliant(false)]
    public new partial class __Class : TSignal.__Class {
      internal static new volatile TSignalSaturationWarning.__Class Instance;

      public __Class() {
        // Records TSignalSaturationWarning as the type this class object builds;
        // TSignalSaturationWarningList has its own class object under TAnalysisList.
        FInstanceTypeHandle = typeof(TSignalSaturationWarning).TypeHandle;
        FClassParent = TSignal.__Class.Instance;
      }

      static __Class() {
        Instance = new TSignalSaturationWarning.__Class();
        // Must stay after the Instance assignment: if TSignalSaturationWarning's type initializer
        // reads Instance, running it first would give null, because this static constructor is
        // still in progress.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSignalSaturationWarning).TypeHandle);
      }

      public override object ObjectFactory(System.ComponentModel.Component AOwner) {
        object result = new TSignalSaturationWarning(AOwner); return result;
      }
      /// <summary>
      /// The no-argument and container factories return a new TSignalSaturationWarning; they are
      /// virtual, so a derived class object can replace them.
      /// </summary>
      public virtual object ObjectFactory() {
        object result = new TSignalSaturationWarning(); return result;
      }
      public virtual object ObjectFactory(System.ComponentModel.IContainer Container) {
        object result = new TSignalSaturationWarning(Container); return result;
      }
    }
  }

  [TUnitName("Zalveria.Signal.SignalAnalysis")]
  public partial class TTraceItem : MarshalByRefObject, IDisposable {

    [CLSCompliant(false)]
    [ComVisible(false)]
    public partial class __Class : Borland.Delphi.TClass {
      /// <summary>
      /// Standalone class object rooted at Borland.Delphi.TClass, like TTraceList.__Class below: no
      /// parent link and a parameterless factory.
      /// </summary>
      internal static volatile TTraceItem.__Class Instance;

      public __Class() {
        FInstanceTypeHandle = typeof(TTraceItem).TypeHandle;
      }

      static __Class() {
        Instance = new TTraceItem.__Class();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTraceItem).TypeHandle);
      }

      /// <summary>
      /// Builds a TTraceItem with no owner or container.
      /// </summary>
      public virtual object ObjectFactory() {
        object result = new TTraceItem(); return result;
      }
    }
  }

  [TUnitName("Zalveria.Signal.SignalAnalysis")]
  public partial class TTraceList : MarshalByRefObject, IDisposable {

    [CLSCompliant(false)]
    [ComVisible(false)]
    public partial class __Class : Borland.Delphi.TClass {
      internal static volatile TTraceList.__Class Instance;

      public __Class() {
        FInstanceTypeHandle = typeof(TTraceList).TypeHandle;
      }

      static __Class() {
        Instance = new TTraceList.__Class();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTraceList).TypeHandle);
      }

      /// <summary>
      /// TTraceList, like TTraceItem, is a MarshalByRefObject rather than a Component and is
      /// constructed here without arguments.
      /// </summary>
      public virtual object ObjectFactory() {
        object result = new TTraceList(); return result;
      }
    }
  }

  [System.Drawing.ToolboxBitmap(typeof(TSpectrogram), "TSpectrogram.bmp")]
  [System.ComponentModel.ToolboxItem(true)]
  [TUnitName("Zalveria.Signal.SignalAnalysis")]
  public partial class TSpectrogram : TStaticSpectrumAnalyzer {

    [ComVisible(false)]
    [CLSCompliant(false)]
    public new partial class __Class : TStaticSpectrumAnalyzer.cq {
      internal static new volatile TSpectrogram.__Class Instance;

      public __Class() {
        FInstanceTypeHandle = typeof(TSpectrogram).TypeHandle;
        // Parent comes from TStaticSpectrumAnalyzer.cq.ie rather than an Instance field, in
        // parallel with the spectrum analyzer class objects that read TSpectrumAnalyzer.cv.ik.
        FClassParent = TStaticSpectrumAnalyzer.cq.ie;
      }

      static __Class() {
        Instance = new TSpectrogram.__Class();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSpectrogram).TypeHandle);
      }

      public virtual object ObjectFactory() {
        // The parameterless and container overloads hand off to the TSpectrogram constructors of
        // the same shape.
        object result = new TSpectrogram(); return result;
      }
      public virtual object ObjectFactory(System.ComponentModel.IContainer Container) {
        object result = new TSpectrogram(Container); return result;
      }
      /// <summary>
      /// Overrides the owner factory inherited through TStaticSpectrumAnalyzer.cq, so a Component
      /// owner reaches TSpectrogram's constructor by dispatch.
      /// </summary>
      public override object ObjectFactory(System.ComponentModel.Component AOwner) {
        object result = new TSpectrogram(AOwner); return result;
      }
    }
  }

  [System.ComponentModel.Design.Serialization.DesignerSerializer(typeof(JalraVik.Controls.ZalveriaControlSerializer), typeof(System.ComponentModel.Design.Serialization.CodeDomSerializer))]
  [TUnitName("Zalveria.Signal.SignalAnalysis")]
  [System.Drawing.ToolboxBitmap(typeof(TSpectrogramList), "TSpectrogramList.bmp")]
  public partial class TSpectrogramList : TSpectrumList {

    [ComVisible(false)]
    [CLSCompliant(false)]
    public new partial class __Class : TSpectrumList.__Class {
      /// <summary>
      /// The list class objects below declare their Instance new in the same way, so each list type
      /// keeps its own class object.
      /// </summary>
      internal static new volatile TSpectrogramList.__Class Instance;

      public __Class() {
        FInstanceTypeHandle = typeof(TSpectrogramList).TypeHandle;
        // List class objects link to their list base, here TSpectrumList.__Class.Instance, rather
        // than to TSignal.__Class.
        FClassParent = TSpectrumList.__Class.Instance;
      }

      static __Class() {
        Instance = new TSpectrogramList.__Class();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSpectrogramList).TypeHandle);
      }

      public virtual object ObjectFactory() {
        object result = new TSpectrogramList(); return result;
      }
      public virtual object ObjectFactory(System.ComponentModel.IContainer Container) {
        object result = new TSpectrogramList(Container); return result;
      }
      /// <summary>
      /// The list families override an owner factory typed TMtxComponent instead of Component, so
      /// this overload takes a TMtxComponent owner.
      /// </summary>
      public override object ObjectFactory(TMtxComponent AOwner) {
        object result = new TSpectrogramList(AOwner); return result;
      }
    }
  }

  [System.Drawing.ToolboxBitmap(typeof(TSignalSaturationWarningList), "TSignalSaturationWarningList.bmp")]
  [System.ComponentModel.Design.Serialization.DesignerSerializer(typeof(JalraVik.Controls.ZalveriaControlSerializer), typeof(System.ComponentModel.Design.Serialization.CodeDomSerializer))]
  [System.ComponentModel.ToolboxItem(true)]
  [TUnitName("Zalveria.Signal.SignalAnalysis")]
  public partial class TSignalSaturationWarningList : TAnalysisList {

    [CLSCompliant(false)]
    [ComVisible(false)]
    public new partial class __Class : TAnalysisList.__Class {
      internal static new volatile TSignalSaturationWarningList.__Class Instance;

      public __Class() {
        FInstanceTypeHandle = typeof(TSignalSaturationWarningList).TypeHandle;
        // Parent is TAnalysisList.__Class.Instance; the browse, spectrum statistics and signal
        // statistics list class objects read the same field.
        FClassParent = TAnalysisList.__Class.Instance;
      }

      static __Class() {
        Instance = new TSignalSaturationWarningList.__Class();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSignalSaturationWarningList).TypeHandle);
      }

      public virtual object ObjectFactory() {
        object result = new TSignalSaturationWarningList(); return result;
      }
      public virtual object ObjectFactory(System.ComponentModel.IContainer Container) {
        object result = new TSignalSaturationWarningList(Container); return result;
      }
      /// <summary>
      /// Builds a TSignalSaturationWarningList with the given TMtxComponent owner; the
      /// parameterless and container overloads above pass no owner.
      /// </summary>
      public override object ObjectFactory(TMtxComponent AOwner) {
        object result = new TSignalSaturationWarningList(AOwner); return result;
      }
    }
  }

  [System.Drawing.ToolboxBitmap(typeof(TSignalBrowseBufferList), "TSignalBrowseBufferList.bmp")]
  [System.ComponentModel.Design.Serialization.DesignerSerializer(typeof(JalraVik.Controls.ZalveriaControlSerializer), typeof(System.ComponentModel.Design.Serialization.CodeDomSerializer))]
  [TUnitName("Zalveria.Signal.SignalAnalysis")]
  [System.ComponentModel.ToolboxItem(true)]
  public partial class TSignalBrowseBufferList : TAnalysisList {

    [CLSCompliant(false)]
    [ComVisible(false)]
    public new partial class __Class : TAnalysisList.__Class {
      internal static new volatile TSignalBrowseBufferList.__Class Instance;

      public __Class() {
        FInstanceTypeHandle = typeof(TSignalBrowseBufferList).TypeHandle;
        // Shares the TAnalysisList parent with the other analysis lists in this file.
        FClassParent = TAnalysisList.__Class.Instance;
      }

      static __Class() {
        Instance = new TSignalBrowseBufferList.__Class();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSignalBrowseBufferList).TypeHandle);
      }

      public virtual object ObjectFactory() {
        object result = new TSignalBrowseBufferList(); return result;
      }
      public virtual object ObjectFactory(System.ComponentModel.IContainer Container) {
        object result = new TSignalBrowseBufferList(Container); return result;
      }
      /// <summary>
      /// Owner overload for TSignalBrowseBufferList; it overrides TAnalysisList.__Class's, so
      /// dispatch through that base builds this list.
      /// </summary>
      public override object ObjectFactory(TMtxComponent AOwner) {
        object result = new TSignalBrowseBufferList(AOwner); return result;
      }
    }
  }

  [System.Drawing.ToolboxBitmap(typeof(TSpectrumStatsBufferList), "TSpectrumStatsBufferList.bmp")]
  [System.ComponentModel.ToolboxItem(true)]
  [System.ComponentModel.Design.Serialization.DesignerSerializer(typeof(JalraVik.Controls.ZalveriaControlSerializer), typeof(System.ComponentModel.Design.Serialization.CodeDomSerializer))]
  [TUnitName("Zalveria.Signal.SignalAnalysis")]
  public partial class TSpectrumStatsBufferList : TAnalysisList {

    [CLSCompliant(false)]
    [ComVisible(false)]
    public new partial class __Class : TAnalysisList.__Class {
      internal static new volatile TSpectrumStatsBufferList.__Class Instance;

      public __Class() {
        FInstanceTypeHandle = typeof(TSpectrumStatsBufferList).TypeHandle;
        FClassParent = TAnalysisList.__Class.Instance;
      }

      static __Class() {
        Instance = new TSpectrumStatsBufferList.__Class();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSpectrumStatsBufferList).TypeHandle);
      }

      public virtual object ObjectFactory() {
        object result = new TSpectrumStatsBufferList(); return result;
      }
      public virtual object ObjectFactory(System.ComponentModel.IContainer Container) {
        // The container is passed to the TSpectrumStatsBufferList constructor as given.
        object result = new TSpectrumStatsBufferList(Container); return result;
      }
      /// <summary>
      /// Same three entry points as the other analysis lists, each returning a new
      /// TSpectrumStatsBufferList.
      /// </summary>
      public override object ObjectFactory(TMtxComponent AOwner) {
        object result = new TSpectrumStatsBufferList(AOwner); return result;
      }
    }
  }

  [System.ComponentModel.Design.Serialization.DesignerSerializer(typeof(JalraVik.Controls.ZalveriaControlSerializer), typeof(System.ComponentModel.Design.Serialization.CodeDomSerializer))]
  [System.ComponentModel.ToolboxItem(true)]
  [TUnitName("Zalveria.Signal.SignalAnalysis")]
  [System.Drawing.ToolboxBitmap(typeof(TSignalStatsBufferList), "TSignalStatsBufferList.bmp")]
  public partial class TSignalStatsBufferList : TAnalysisList {

    [CLSCompliant(false)]
    [ComVisible(false)]
    public new partial class __Class : TAnalysisList.__Class {
      internal static new volatile TSignalStatsBufferList.__Class Instance;

      public __Class() {
        FInstanceTypeHandle = typeof(TSignalStatsBufferList).TypeHandle;
        // Last of the four lists under TAnalysisList.__Class; reading that Instance runs its
        // static constructor first if needed.
        FClassParent = TAnalysisList.__Class.Instance;
      }

      static __Class() {
        Instance = new TSignalStatsBufferList.__Class();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSignalStatsBufferList).TypeHandle);
      }

      public virtual object ObjectFactory() {
        object result = new TSignalStatsBufferList(); return result;
      }
      public virtual object ObjectFactory(System.ComponentModel.IContainer Container) {
        object result = new TSignalStatsBufferList(Container); return result;
      }
      public override object ObjectFactory(TMtxComponent AOwner) {
        object result = new TSignalStatsBufferList(AOwner); return result;
      }
    }
  }

  [System.Drawing.ToolboxBitmap(typeof(TSpectrumAnalyzerList), "TSpectrumAnalyzerList.bmp")]
  [Designer("Zalveria.Signal.SpectrumAnalyzerListEditor,Zalveria.Signal.Editors.dll")]
  [System.ComponentModel.Design.Serialization.DesignerSerializer(typeof(JalraVik.Controls.ZalveriaControlSerializer), typeof(System.ComponentModel.Design.Serialization.CodeDomSerializer))]
  [System.ComponentModel.DesignerCategory("Component")]
  [TUnitName("Zalveria.Signal.SignalAnalysis")]
  public partial class TSpectrumAnalyzerList : TSpectrumList {

    [CLSCompliant(false)]
    [ComVisible(false)]
    public new partial class __Class : TSpectrumList.__Class {
      /// <summary>
      /// One of four class objects under TSpectrumList.__Class in this file, with the spectrogram,
      /// cross spectrum and bispectrum lists, each keeping its own Instance.
      /// </summary>
      internal static new volatile TSpectrumAnalyzerList.__Class Instance;

      public __Class() {
        FInstanceTypeHandle = typeof(TSpectrumAnalyzerList).TypeHandle;
        FClassParent = TSpectrumList.__Class.Instance;
      }

      static __Class() {
        Instance = new TSpectrumAnalyzerList.__Class();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSpectrumAnalyzerList).TypeHandle);
      }

      public virtual object ObjectFactory() {
        object result = new TSpectrumAnalyzerList(); return result;
      }
      public virtual object ObjectFactory(System.ComponentModel.IContainer Container) {
        object result = new TSpectrumAnalyzerList(Container); return result;
      }
      /// <summary>
      /// A TMtxComponent owner yields a TSpectrumAnalyzerList; null is passed through unchanged.
      /// </summary>
      public override object ObjectFactory(TMtxComponent AOwner) {
        object result = new TSpectrumAnalyzerList(AOwner); return result;
      }
    }
  }

  [System.Drawing.ToolboxBitmap(typeof(TCrossSpectrumAnalyzerList), "TCrossSpectrumAnalyzerList.bmp")]
  [System.ComponentModel.Design.Serialization.DesignerSerializer(typeof(JalraVik.Controls.ZalveriaControlSerializer), typeof(System.ComponentModel.Design.Serialization.CodeDomSerializer))]
  [Designer("Zalveria.Signal.CrossSpectrumAnalyzerListEditor,Zalveria.Signal.Editors.dll")]
  [System.ComponentModel.DesignerCategory("Component")]
  [TUnitName("Zalveria.Signal.SignalAnalysis")]
  public partial class TCrossSpectrumAnalyzerList : TSpectrumList {

    [CLSCompliant(false)]
    [ComVisible(false)]
    public new partial class __Class : TSpectrumList.__Class {
      /// <summary>
      /// Its own field, so this list's class object stays separate from
      /// TCrossSpectrumAnalyzer.__Class.Instance, which belongs to the analyzer itself.
      /// </summary>
      internal static new volatile TCrossSpectrumAnalyzerList.__Class Instance;

      public __Class() {
        FInstanceTypeHandle = typeof(TCrossSpectrumAnalyzerList).TypeHandle;
        FClassParent = TSpectrumList.__Class.Instance;
      }

      static __Class() {
        Instance = new TCrossSpectrumAnalyzerList.__Class();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCrossSpectrumAnalyzerList).TypeHandle);
      }

      public virtual object ObjectFactory() {
        object result = new TCrossSpectrumAnalyzerList(); return result;
      }
      public virtual object ObjectFactory(System.ComponentModel.IContainer Container) {
        object result = new TCrossSpectrumAnalyzerList(Container); return result;
      }
      /// <summary>
      /// Overrides TSpectrumList.__Class's owner factory, so a TSpectrumList.__Class reference
      /// holding this Instance builds a TCrossSpectrumAnalyzerList.
      /// </summary>
      public override object ObjectFactory(TMtxComponent AOwner) {
        object result = new TCrossSpectrumAnalyzerList(AOwner); return result;
      }
    }
  }

  [System.ComponentModel.DesignerCategory("Component")]
  [Designer("Zalveria.Signal.BiSpectrumAnalyzerListEditor,Zalveria.Signal.Editors.dll")]
  [System.Drawing.ToolboxBitmap(typeof(TBiSpectrumAnalyzerList), "TBiSpectrumAnalyzerList.bmp")]
  [System.ComponentModel.Design.Serialization.DesignerSerializer(typeof(JalraVik.Controls.ZalveriaControlSerializer), typeof(System.ComponentModel.Design.Serialization.CodeDomSerializer))]
  [TUnitName("Zalveria.Signal.SignalAnalysis")]
  public partial class TBiSpectrumAnalyzerList : TSpectrumList {

    [CLSCompliant(false)]
    [ComVisible(false)]
    public new partial class __Class : TSpectrumList.__Class {
      internal static new volatile TBiSpectrumAnalyzerList.__Class Instance;

      public __Class() {
        FInstanceTypeHandle = typeof(TBiSpectrumAnalyzerList).TypeHandle;
        // Same TSpectrumList parent as the spectrogram, spectrum and cross spectrum list class
        // objects.
        FClassParent = TSpectrumList.__Class.Instance;
      }

      static __Class() {
        Instance = new TBiSpectrumAnalyzerList.__Class();
        // Instance is assigned before TBiSpectrumAnalyzerList's type initializer is forced, as in
        // every class object here.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TBiSpectrumAnalyzerList).TypeHandle);
      }

      public virtual object ObjectFactory() {
        object result = new TBiSpectrumAnalyzerList(); return result;
      }
      public virtual object ObjectFactory(System.ComponentModel.IContainer Container) {
        object result = new TBiSpectrumAnalyzerList(Container); return result;
      }
      /// <summary>
      /// Returns a new TBiSpectrumAnalyzerList for the given TMtxComponent owner.
      /// </summary>
      public override object ObjectFactory(TMtxComponent AOwner) {
        object result = new TBiSpectrumAnalyzerList(AOwner); return result;
      }
    }
  }

  [System.ComponentModel.Design.Serialization.DesignerSerializer(typeof(JalraVik.Controls.ZalveriaControlSerializer), typeof(System.ComponentModel.Design.Serialization.CodeDomSerializer))]
  [System.Drawing.ToolboxBitmap(typeof(TSignalAnalyzerList), "TSignalAnalyzerList.bmp")]
  [Designer("Zalveria.Signal.SignalAnalyzerListEditor,Zalveria.Signal.Editors.dll")]
  [TUnitName("Zalveria.Signal.SignalAnalysis")]
  [System.ComponentModel.DesignerCategory("Component")]
  public partial class TSignalAnalyzerList : TSignalList {

    [ComVisible(false)]
    [CLSCompliant(false)]
    public new partial class __Class : TSignalList.__Class {
      /// <summary>
      /// Declared new over TSignalList.__Class.Instance; TSignalList is a list base distinct from
      /// TSpectrumList and TAnalysisList, which the other lists here use.
      /// </summary>
      internal static new volatile TSignalAnalyzerList.__Class Instance;

      public __Class() {
        FInstanceTypeHandle = typeof(TSignalAnalyzerList).TypeHandle;
        // Parent is TSignalList.__Class.Instance, so this chain differs from the spectrum and
        // analysis lists.
        FClassParent = TSignalList.__Class.Instance;
      }

      static __Class() {
        Instance = new TSignalAnalyzerList.__Class();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSignalAnalyzerList).TypeHandle);
      }

      public virtual object ObjectFactory() {
        object result = new TSignalAnalyzerList(); return result;
      }
      public virtual object ObjectFactory(System.ComponentModel.IContainer Container) {
        object result = new TSignalAnalyzerList(Container); return result;
      }
      /// <summary>
      /// Owner overload overriding TSignalList.__Class's; the parameterless and container overloads
      /// above pass no owner.
      /// </summary>
      public override object ObjectFactory(TMtxComponent AOwner) {
        object result = new TSignalAnalyzerList(AOwner); return result;
      }
    }
  }
}
