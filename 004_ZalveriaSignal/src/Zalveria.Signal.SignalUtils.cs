/*
 * Declares the state record for a fractional delay filter and, for each signal-processing class in
 * the namespace, a nested __Class metaclass object. Each metaclass is a per-type singleton held in
 * a volatile static Instance field. Its static constructor creates that singleton and then forces
 * the outer type's own type initializer to run. Its instance constructor records the type handle
 * of the class it describes and, for classes with a parent, a link to the parent's metaclass
 * singleton, so the metaclasses form a chain that mirrors inheritance. The ObjectFactory overloads
 * act as constructors called through a reference: each forwards its arguments to the matching
 * constructor of the described class and returns the new object typed as Object.
 */
namespace Zalveria.Signal
{
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Remoting;
using System.Runtime.CompilerServices;
using Zalveria;
using JalraVik;
using JalraVik.Controls;

using Borland.Delphi;

/// <summary>
/// The state of the fractional delay filter, which has fractional part of order
/// NF and polynomial delay part.
/// </summary>
[StructLayout(LayoutKind.Auto), TUnitName("Zalveria.Signal.SignalUtils")]
public struct TFractionalFirState
{
  public double FsChange;
  /// <summary>
  /// The fractional part of the sampling period
  /// </summary>
  public double FracDelay;
  /// <summary>
  /// True for complex signal array
  /// </summary>
  public bool Complex;
  /// <summary>
  /// Order of the filter, and also its number of points
  /// </summary>
  public int FirOrder;
  /// <summary>
  /// FIFO queue
  /// </summary>
  public TMedianState DelayLine;
  /// <summary>
  /// Polynomial part
  /// </summary>
  public TPiecePoly Poly;

  /// <summary>
  /// Runs when this struct's type initializer runs. It forces the type initializer of the
  /// SignalUtils class in Zalveria.Signal.Units to complete first, so whatever that class sets up
  /// statically is in place for the struct.
  /// </summary>
  static TFractionalFirState()
  {
    RuntimeHelpers.RunClassConstructor(typeof(Zalveria.Signal.Units.SignalUtils).TypeHandle);
  }
};



} // namespace Zalveria.Signal


namespace Zalveria.Signal
{

using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Remoting;
using System.Runtime.CompilerServices;
using Zalveria;
using JalraVik;
using JalraVik.Units;

using Borland.Delphi;

/// <summary>
/// Mark record
/// </summary>
[TUnitName("Zalveria.Signal.SignalTools")]
public partial class TMarkRecord
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public partial class __Class : _TClass
  {
    /// <summary>
    /// Single metaclass object for TMarkRecord. It is volatile, so reads and writes of the
    /// reference are not cached or reordered across threads.
    /// </summary>
    internal static volatile TMarkRecord.__Class Instance;
    /// <summary>
    /// This metaclass derives straight from _TClass and sets no FClassParent, unlike the list and
    /// component metaclasses below; only the type handle is filled in.
    /// </summary>
    public __Class() : base()
    {
      // The type handle ties this metaclass to the class that ObjectFactory builds, here
      // TMarkRecord.
      FInstanceTypeHandle = typeof(TMarkRecord).TypeHandle;
    }

    /// <summary>
    /// Runs once, on first use of TMarkRecord.__Class. Instance is stored before the outer type's
    /// initializer is forced to run, so that initializer already sees a non-null Instance.
    /// </summary>
    static __Class()
    {
      Instance = new TMarkRecord.__Class();
      RuntimeHelpers.RunClassConstructor(typeof(TMarkRecord).TypeHandle);
    }

    /// <summary>
    /// Builds a TMarkRecord with its parameterless constructor and returns it typed as Object, so
    /// callers that hold only the metaclass must cast the result.
    /// </summary>
    public virtual Object ObjectFactory()
    {
      Object result = new TMarkRecord();
      return result;
    }
  }

}

/// <summary>
/// Mark list
/// </summary>
[TUnitName("Zalveria.Signal.SignalTools")]
public partial class TMarkList : TList
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public new partial class __Class : TList.__Class
  {
    /// <summary>
    /// The new modifier hides TList.__Class.Instance. Each level keeps its own singleton, and
    /// TList.__Class.Instance still names the base metaclass that the constructor links as parent.
    /// </summary>
    internal static new volatile TMarkList.__Class Instance;
    /// <summary>
    /// base() runs TList.__Class's constructor first; the handle it stores is then replaced here,
    /// so the finished object describes TMarkList, not TList.
    /// </summary>
    public __Class() : base()
    {
      FInstanceTypeHandle = typeof(TMarkList).TypeHandle;
      // Reading TList.__Class.Instance runs the base static constructor first, so the
      // parent link is never null here. The parent is fixed by this assignment, not by the C# base
      // type, so both must be changed together when a class is moved in the hierarchy.
      FClassParent = TList.__Class.Instance;
    }

    /// <summary>
    /// Creates the singleton and then runs TMarkList's type initializer. If these two steps were
    /// swapped, that initializer could observe a null Instance.
    /// </summary>
    static __Class()
    {
      Instance = new TMarkList.__Class();
      RuntimeHelpers.RunClassConstructor(typeof(TMarkList).TypeHandle);
    }

    /// <summary>
    /// This method is declared virtual, not override, so it opens a new slot. It is reached through
    /// a reference typed TMarkList.__Class or a subclass of that type.
    /// </summary>
    public virtual Object ObjectFactory()
    {
      Object result = new TMarkList();
      return result;
    }
  }

}

[TUnitName("Zalveria.Signal.SignalTools")]
public partial class TMtxConnectItem : TMtxCollectionItem, IDisposable
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public new partial class __Class : TMtxCollectionItem.__Class
  {
    /// <summary>
    /// Metaclass singleton for TMtxConnectItem; it hides the base metaclass's own Instance field.
    /// </summary>
    internal static new volatile TMtxConnectItem.__Class Instance;
    public __Class() : base()
    {
      FInstanceTypeHandle = typeof(TMtxConnectItem).TypeHandle;
      // The parent is the collection-item metaclass, which matches the C# base type
      // TMtxCollectionItem.
      FClassParent = TMtxCollectionItem.__Class.Instance;
    }

    static __Class()
    {
      Instance = new TMtxConnectItem.__Class();
      RuntimeHelpers.RunClassConstructor(typeof(TMtxConnectItem).TypeHandle);
    }

    /// <summary>
    /// Overrides the collection-taking factory of the base metaclass. A caller holding a
    /// TMtxCollectionItem.__Class reference that points at this singleton therefore gets a
    /// TMtxConnectItem. The Collection argument is handed to the constructor unchanged.
    /// </summary>
    public override Object ObjectFactory(Object Collection)
    {
      Object result = new TMtxConnectItem(Collection);
      return result;
    }

    /// <summary>
    /// Also an override, because the base metaclass declares a virtual parameterless factory. Both
    /// creation routes therefore produce this type.
    /// </summary>
    public override Object ObjectFactory()
    {
      Object result = new TMtxConnectItem();
      return result;
    }
  }

}

[TUnitName("Zalveria.Signal.SignalTools")]
public partial class TSignalConnectItem : TMtxConnectItem
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public new partial class __Class : TMtxConnectItem.__Class
  {
    /// <summary>
    /// Singleton for the TSignalConnectItem level. It is a separate object from
    /// TMtxConnectItem.__Class.Instance, which stays the base metaclass.
    /// </summary>
    internal static new volatile TSignalConnectItem.__Class Instance;
    public __Class() : base()
    {
      // Trace: base() runs TMtxConnectItem.__Class's constructor, which sets the handle to
      // TMtxConnectItem and the parent to TMtxCollectionItem's metaclass. This line and the next
      // then overwrite both values with TSignalConnectItem and TMtxConnectItem's metaclass.
      FInstanceTypeHandle = typeof(TSignalConnectItem).TypeHandle;
      FClassParent = TMtxConnectItem.__Class.Instance;
    }

    static __Class()
    {
      // The object built here is a TSignalConnectItem.__Class, so virtual calls on it reach the
      // overrides below even when it is stored in a base-typed variable.
      Instance = new TSignalConnectItem.__Class();
      RuntimeHelpers.RunClassConstructor(typeof(TSignalConnectItem).TypeHandle);
    }

    /// <summary>
    /// Overrides the Collection overload, so calling ObjectFactory(Collection) on this singleton
    /// through a TMtxConnectItem.__Class reference yields a TSignalConnectItem.
    /// </summary>
    public override Object ObjectFactory(Object Collection)
    {
      Object result = new TSignalConnectItem(Collection);
      return result;
    }

    /// <summary>
    /// The parameterless route is also overridden and builds an item with no collection argument.
    /// </summary>
    public override Object ObjectFactory()
    {
      Object result = new TSignalConnectItem();
      return result;
    }
  }

}

[ToolboxItem(false), TUnitName("Zalveria.Signal.SignalTools")]
public partial class TAnalysis : TMtxComponent
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public new partial class __Class : TMtxComponent.__Class
  {
    /// <summary>
    /// Metaclass singleton for TAnalysis, the common base of the signal and spectrum components.
    /// </summary>
    internal static new volatile TAnalysis.__Class Instance;
    public __Class() : base()
    {
      FInstanceTypeHandle = typeof(TAnalysis).TypeHandle;
      // The parent is the component metaclass, which matches TAnalysis : TMtxComponent.
      FClassParent = TMtxComponent.__Class.Instance;
    }

    static __Class()
    {
      Instance = new TAnalysis.__Class();
      RuntimeHelpers.RunClassConstructor(typeof(TAnalysis).TypeHandle);
    }

    /// <summary>
    /// Overrides the owner-taking factory of TMtxComponent.__Class. AOwner is passed to the
    /// TAnalysis(Component) constructor exactly as given, including null.
    /// </summary>
    public override Object ObjectFactory(Component AOwner)
    {
      Object result = new TAnalysis(AOwner);
      return result;
    }

    /// <summary>
    /// The parameterless factory is virtual here, and TSignal and TSpectrum declare their own
    /// virtual versions instead of overriding it. A parameterless call through a
    /// TAnalysis.__Class-typed reference therefore runs this method and builds a TAnalysis.
    /// </summary>
    public virtual Object ObjectFactory()
    {
      Object result = new TAnalysis();
      return result;
    }
  }

}

[TUnitName("Zalveria.Signal.SignalTools")]
public partial class TAnalysisConnectorsCollection : TConnectorsCollection
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public new partial class __Class : TConnectorsCollection.__Class
  {
    /// <summary>
    /// Singleton for the TAnalysisConnectorsCollection metaclass, which sits between
    /// TConnectorsCollection and the signal and spectrum collections.
    /// </summary>
    internal static new volatile TAnalysisConnectorsCollection.__Class Instance;
    public __Class() : base()
    {
      FInstanceTypeHandle = typeof(TAnalysisConnectorsCollection).TypeHandle;
      // The parent link points at TConnectorsCollection's metaclass, whose class appears further
      // down in the source. Declaration order does not matter, because the link is taken at run
      // time.
      FClassParent = TConnectorsCollection.__Class.Instance;
    }

    static __Class()
    {
      Instance = new TAnalysisConnectorsCollection.__Class();
      RuntimeHelpers.RunClassConstructor(typeof(TAnalysisConnectorsCollection).TypeHandle);
    }

    /// <summary>
    /// Builds the collection with its parameterless constructor. TSignalCollection and
    /// TSpectrumCollection below add owner-taking factories.
    /// </summary>
    public virtual Object ObjectFactory()
    {
      Object result = new TAnalysisConnectorsCollection();
      return result;
    }
  }

}

[TUnitName("Zalveria.Signal.SignalTools")]
public partial class TConnectorsCollection : TMtxCollection
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public new partial class __Class : TMtxCollection.__Class
  {
    /// <summary>
    /// Metaclass singleton for TConnectorsCollection.
    /// </summary>
    internal static new volatile TConnectorsCollection.__Class Instance;
    public __Class() : base()
    {
      FInstanceTypeHandle = typeof(TConnectorsCollection).TypeHandle;
      // The parent is TMtxCollection's metaclass, which matches the C# base type.
      FClassParent = TMtxCollection.__Class.Instance;
    }

    static __Class()
    {
      Instance = new TConnectorsCollection.__Class();
      RuntimeHelpers.RunClassConstructor(typeof(TConnectorsCollection).TypeHandle);
    }

    /// <summary>
    /// Creates a TConnectorsCollection with no arguments and returns it as Object.
    /// </summary>
    public virtual Object ObjectFactory()
    {
      Object result = new TConnectorsCollection();
      return result;
    }
  }

}

[TUnitName("Zalveria.Signal.SignalTools")]
public partial class TSignalCollection : TAnalysisConnectorsCollection
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public new partial class __Class : TAnalysisConnectorsCollection.__Class
  {
    /// <summary>
    /// Singleton for TSignalCollection, two levels below TConnectorsCollection.
    /// </summary>
    internal static new volatile TSignalCollection.__Class Instance;
    public __Class() : base()
    {
      FInstanceTypeHandle = typeof(TSignalCollection).TypeHandle;
      // The parent is TAnalysisConnectorsCollection's metaclass, which in turn links to
      // TConnectorsCollection's metaclass.
      FClassParent = TAnalysisConnectorsCollection.__Class.Instance;
    }

    static __Class()
    {
      Instance = new TSignalCollection.__Class();
      RuntimeHelpers.RunClassConstructor(typeof(TSignalCollection).TypeHandle);
    }

    /// <summary>
    /// This factory takes an owner and is declared virtual at this level. The AOwner value goes
    /// straight to the TSignalCollection constructor.
    /// </summary>
    public virtual Object ObjectFactory(Component AOwner)
    {
      Object result = new TSignalCollection(AOwner);
      return result;
    }
  }

}

[TUnitName("Zalveria.Signal.SignalTools")]
public partial class TSignalItem : TSignalConnectItem
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public new partial class __Class : TSignalConnectItem.__Class
  {
    /// <summary>
    /// Singleton for the TSignalItem metaclass.
    /// </summary>
    internal static new volatile TSignalItem.__Class Instance;
    public __Class() : base()
    {
      FInstanceTypeHandle = typeof(TSignalItem).TypeHandle;
      // Following FClassParent from this metaclass walks TSignalItem, TSignalConnectItem,
      // TMtxConnectItem, then TMtxCollectionItem, one link per level set by these constructors.
      FClassParent = TSignalConnectItem.__Class.Instance;
    }

    static __Class()
    {
      Instance = new TSignalItem.__Class();
      RuntimeHelpers.RunClassConstructor(typeof(TSignalItem).TypeHandle);
    }

    /// <summary>
    /// Overrides the Collection overload, so a TSignalConnectItem.__Class-typed call on this
    /// singleton produces a TSignalItem.
    /// </summary>
    public override Object ObjectFactory(Object Collection)
    {
      Object result = new TSignalItem(Collection);
      return result;
    }

    /// <summary>
    /// Parameterless override; it builds a TSignalItem with its default constructor.
    /// </summary>
    public override Object ObjectFactory()
    {
      Object result = new TSignalItem();
      return result;
    }
  }

}

[ToolboxItem(true)]
[ToolboxBitmap(typeof(TSignal), "TSignal.bmp")]
[TUnitName("Zalveria.Signal.SignalTools")]
public partial class TSignal : TAnalysis
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public new partial class __Class : TAnalysis.__Class
  {
    /// <summary>
    /// Metaclass singleton for TSignal; the processing components further down link to it as their
    /// parent.
    /// </summary>
    internal static new volatile TSignal.__Class Instance;
    public __Class() : base()
    {
      FInstanceTypeHandle = typeof(TSignal).TypeHandle;
      // TSignal derives from TAnalysis, so the parent is TAnalysis's metaclass.
      FClassParent = TAnalysis.__Class.Instance;
    }

    static __Class()
    {
      Instance = new TSignal.__Class();
      RuntimeHelpers.RunClassConstructor(typeof(TSignal).TypeHandle);
    }

    /// <summary>
    /// Declared virtual, so it hides the parameterless factory of TAnalysis.__Class rather than
    /// replacing it. Only a reference typed TSignal.__Class or lower reaches this method.
    /// </summary>
    public virtual Object ObjectFactory()
    {
      Object result = new TSignal();
      return result;
    }

    /// <summary>
    /// Builds a TSignal through its IContainer constructor, passing Container unchanged.
    /// </summary>
    public virtual Object ObjectFactory(IContainer Container)
    {
      Object result = new TSignal(Container);
      return result;
    }

    /// <summary>
    /// Overrides TAnalysis's owner factory, so the same call on a TAnalysis.__Class-typed reference
    /// that holds this singleton constructs a TSignal.
    /// </summary>
    public override Object ObjectFactory(Component AOwner)
    {
      Object result = new TSignal(AOwner);
      return result;
    }
  }

}

[TUnitName("Zalveria.Signal.SignalTools")]
public partial class TSpectrumItem : TSignalConnectItem
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public new partial class __Class : TSignalConnectItem.__Class
  {
    /// <summary>
    /// Singleton for the TSpectrumItem metaclass.
    /// </summary>
    internal static new volatile TSpectrumItem.__Class Instance;
    public __Class() : base()
    {
      FInstanceTypeHandle = typeof(TSpectrumItem).TypeHandle;
      // TSpectrumItem is a sibling of TSignalItem: both link to TSignalConnectItem's metaclass.
      FClassParent = TSignalConnectItem.__Class.Instance;
    }

    static __Class()
    {
      Instance = new TSpectrumItem.__Class();
      RuntimeHelpers.RunClassConstructor(typeof(TSpectrumItem).TypeHandle);
    }

    /// <summary>
    /// Overrides the Collection overload, so calls made through the base metaclass type on this
    /// singleton build a TSpectrumItem.
    /// </summary>
    public override Object ObjectFactory(Object Collection)
    {
      Object result = new TSpectrumItem(Collection);
      return result;
    }

    /// <summary>
    /// The parameterless override builds a TSpectrumItem with no collection.
    /// </summary>
    public override Object ObjectFactory()
    {
      Object result = new TSpectrumItem();
      return result;
    }
  }

}

[TUnitName("Zalveria.Signal.SignalTools")]
[ToolboxItem(true)]
[ToolboxBitmap(typeof(TSpectrum), "TSpectrum.bmp")]
public partial class TSpectrum : TAnalysis
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public new partial class __Class : TAnalysis.__Class
  {
    /// <summary>
    /// Metaclass singleton for TSpectrum.
    /// </summary>
    internal static new volatile TSpectrum.__Class Instance;
    public __Class() : base()
    {
      FInstanceTypeHandle = typeof(TSpectrum).TypeHandle;
      // TSpectrum has the same parent as TSignal, because both sit directly under TAnalysis's
      // metaclass. A TSpectrum is therefore not a TSignal.
      FClassParent = TAnalysis.__Class.Instance;
    }

    static __Class()
    {
      Instance = new TSpectrum.__Class();
      RuntimeHelpers.RunClassConstructor(typeof(TSpectrum).TypeHandle);
    }

    /// <summary>
    /// Declared virtual, not override, matching the pattern in TSignal.__Class.
    /// </summary>
    public virtual Object ObjectFactory()
    {
      Object result = new TSpectrum();
      return result;
    }

    /// <summary>
    /// Forwards Container to the TSpectrum(IContainer) constructor.
    /// </summary>
    public virtual Object ObjectFactory(IContainer Container)
    {
      Object result = new TSpectrum(Container);
      return result;
    }

    /// <summary>
    /// Overrides the Component overload inherited from TAnalysis.__Class, so owner-based creation
    /// through that base type builds a TSpectrum.
    /// </summary>
    public override Object ObjectFactory(Component AOwner)
    {
      Object result = new TSpectrum(AOwner);
      return result;
    }
  }

}

[TUnitName("Zalveria.Signal.SignalTools")]
public partial class TSpectrumCollection : TAnalysisConnectorsCollection
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public new partial class __Class : TAnalysisConnectorsCollection.__Class
  {
    /// <summary>
    /// Singleton for TSpectrumCollection, a sibling of TSignalCollection.
    /// </summary>
    internal static new volatile TSpectrumCollection.__Class Instance;
    public __Class() : base()
    {
      FInstanceTypeHandle = typeof(TSpectrumCollection).TypeHandle;
      // The parent is TAnalysisConnectorsCollection's metaclass, the same as for
      // TSignalCollection.
      FClassParent = TAnalysisConnectorsCollection.__Class.Instance;
    }

    static __Class()
    {
      Instance = new TSpectrumCollection.__Class();
      RuntimeHelpers.RunClassConstructor(typeof(TSpectrumCollection).TypeHandle);
    }

    /// <summary>
    /// Passes AOwner unchanged to the TSpectrumCollection constructor.
    /// </summary>
    public virtual Object ObjectFactory(Component AOwner)
    {
      Object result = new TSpectrumCollection(AOwner);
      return result;
    }
  }

}

[ToolboxItem(false), TUnitName("Zalveria.Signal.SignalTools")]
public partial class TAnalysisList : TMtxComponentList
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public new partial class __Class : TMtxComponentList.__Class
  {
    /// <summary>
    /// Metaclass singleton for TAnalysisList, the base of the signal and spectrum lists.
    /// </summary>
    internal static new volatile TAnalysisList.__Class Instance;
    public __Class() : base()
    {
      FInstanceTypeHandle = typeof(TAnalysisList).TypeHandle;
      // The parent is TMtxComponentList's metaclass, which matches the C# base type.
      FClassParent = TMtxComponentList.__Class.Instance;
    }

    static __Class()
    {
      Instance = new TAnalysisList.__Class();
      RuntimeHelpers.RunClassConstructor(typeof(TAnalysisList).TypeHandle);
    }

    /// <summary>
    /// The owner here is typed TMtxComponent rather than Component. TSignalList and TSpectrumList
    /// override this overload.
    /// </summary>
    public virtual Object ObjectFactory(TMtxComponent AOwner)
    {
      Object result = new TAnalysisList(AOwner);
      return result;
    }
  }

}

[ToolboxItem(true)]
[TUnitName("Zalveria.Signal.SignalTools")]
[ToolboxBitmap(typeof(TSignalList), "TSignalList.bmp")]
public partial class TSignalList : TAnalysisList
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public new partial class __Class : TAnalysisList.__Class
  {
    /// <summary>
    /// Singleton for the TSignalList metaclass.
    /// </summary>
    internal static new volatile TSignalList.__Class Instance;
    public __Class() : base()
    {
      FInstanceTypeHandle = typeof(TSignalList).TypeHandle;
      // The parent is TAnalysisList's metaclass.
      FClassParent = TAnalysisList.__Class.Instance;
    }

    static __Class()
    {
      Instance = new TSignalList.__Class();
      RuntimeHelpers.RunClassConstructor(typeof(TSignalList).TypeHandle);
    }

    /// <summary>
    /// Declared virtual, so it is not the same slot as any parameterless factory on
    /// TAnalysisList.__Class.
    /// </summary>
    public virtual Object ObjectFactory()
    {
      Object result = new TSignalList();
      return result;
    }

    /// <summary>
    /// Forwards Container to the TSignalList(IContainer) constructor.
    /// </summary>
    public virtual Object ObjectFactory(IContainer Container)
    {
      Object result = new TSignalList(Container);
      return result;
    }

    /// <summary>
    /// Overrides TAnalysisList's factory, so a TAnalysisList.__Class reference holding this
    /// singleton builds a TSignalList from a TMtxComponent owner.
    /// </summary>
    public override Object ObjectFactory(TMtxComponent AOwner)
    {
      Object result = new TSignalList(AOwner);
      return result;
    }
  }

}

[TUnitName("Zalveria.Signal.SignalTools")]
[ToolboxItem(true)]
[ToolboxBitmap(typeof(TSpectrumList), "TSpectrumList.bmp")]
public partial class TSpectrumList : TAnalysisList
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public new partial class __Class : TAnalysisList.__Class
  {
    /// <summary>
    /// Singleton for the TSpectrumList metaclass.
    /// </summary>
    internal static new volatile TSpectrumList.__Class Instance;
    public __Class() : base()
    {
      FInstanceTypeHandle = typeof(TSpectrumList).TypeHandle;
      // Same parent as TSignalList; the two lists are siblings under TAnalysisList.
      FClassParent = TAnalysisList.__Class.Instance;
    }

    static __Class()
    {
      Instance = new TSpectrumList.__Class();
      RuntimeHelpers.RunClassConstructor(typeof(TSpectrumList).TypeHandle);
    }

    /// <summary>
    /// Builds an empty TSpectrumList with no owner argument.
    /// </summary>
    public virtual Object ObjectFactory()
    {
      Object result = new TSpectrumList();
      return result;
    }

    /// <summary>
    /// Forwards Container to the TSpectrumList(IContainer) constructor.
    /// </summary>
    public virtual Object ObjectFactory(IContainer Container)
    {
      Object result = new TSpectrumList(Container);
      return result;
    }

    /// <summary>
    /// Override of the TMtxComponent overload, so owner-based creation through the base metaclass
    /// yields a TSpectrumList.
    /// </summary>
    public override Object ObjectFactory(TMtxComponent AOwner)
    {
      Object result = new TSpectrumList(AOwner);
      return result;
    }
  }

}

[TUnitName("Zalveria.Signal.SignalTools")]
[Serializable]
public partial class TStringStreamList : TStringList, ISerializable, IDisposable
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public new partial class __Class : TStringList.__Class
  {
    /// <summary>
    /// Metaclass singleton for TStringStreamList.
    /// </summary>
    internal static new volatile TStringStreamList.__Class Instance;
    public __Class() : base()
    {
      FInstanceTypeHandle = typeof(TStringStreamList).TypeHandle;
      // The parent is TStringList's metaclass, matching the C# base type.
      FClassParent = TStringList.__Class.Instance;
    }

    static __Class()
    {
      Instance = new TStringStreamList.__Class();
      RuntimeHelpers.RunClassConstructor(typeof(TStringStreamList).TypeHandle);
    }

    /// <summary>
    /// Calls the constructor that takes SerializationInfo and StreamingContext, which is the
    /// signature .NET uses to rebuild an ISerializable object. The member is protected internal, so
    /// outside this assembly only subclasses can reach it.
    /// </summary>
    protected internal virtual Object ObjectFactory(SerializationInfo Info, StreamingContext Context)
    {
      Object result = new TStringStreamList(Info, Context);
      return result;
    }

    /// <summary>
    /// Overrides TStringList.__Class's parameterless factory, so creating an object through the
    /// base metaclass type with this singleton yields a TStringStreamList.
    /// </summary>
    public override Object ObjectFactory()
    {
      Object result = new TStringStreamList();
      return result;
    }
  }

}

[TUnitName("Zalveria.Signal.SignalTools")]
public partial class TStreamedList : TList
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public new partial class __Class : TList.__Class
  {
    /// <summary>
    /// Metaclass singleton for TStreamedList; TBandFilterList and TFuncSignalList link to it.
    /// </summary>
    internal static new volatile TStreamedList.__Class Instance;
    public __Class() : base()
    {
      FInstanceTypeHandle = typeof(TStreamedList).TypeHandle;
      // The parent is TList's metaclass, the same as for TMarkList.
      FClassParent = TList.__Class.Instance;
    }

    static __Class()
    {
      Instance = new TStreamedList.__Class();
      RuntimeHelpers.RunClassConstructor(typeof(TStreamedList).TypeHandle);
    }

    /// <summary>
    /// Builds a TStreamedList with its parameterless constructor.
    /// </summary>
    public virtual Object ObjectFactory()
    {
      Object result = new TStreamedList();
      return result;
    }
  }

}

[TUnitName("Zalveria.Signal.SignalTools")]
[Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
public partial class TStreamTemplates : MarshalByRefObject, IDisposable
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public partial class __Class : _TClass
  {
    /// <summary>
    /// Singleton for the TStreamTemplates metaclass. Its outer class derives from
    /// MarshalByRefObject, so there is no metaclass parent to link.
    /// </summary>
    internal static volatile TStreamTemplates.__Class Instance;
    /// <summary>
    /// As with the other _TClass-based metaclasses here, only the type handle is set and no
    /// FClassParent is assigned.
    /// </summary>
    public __Class() : base()
    {
      FInstanceTypeHandle = typeof(TStreamTemplates).TypeHandle;
    }

    /// <summary>
    /// Stores the singleton and then forces TStreamTemplates' type initializer to run.
    /// </summary>
    static __Class()
    {
      Instance = new TStreamTemplates.__Class();
      RuntimeHelpers.RunClassConstructor(typeof(TStreamTemplates).TypeHandle);
    }

    /// <summary>
    /// The owner factory is virtual, and TFilterList overrides it to build its own type.
    /// </summary>
    public virtual Object ObjectFactory(Component AOwner)
    {
      Object result = new TStreamTemplates(AOwner);
      return result;
    }
  }

}

} // namespace Zalveria.Signal


namespace Zalveria.Signal
{

using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Remoting;
using System.Runtime.CompilerServices;
using Zalveria;
using JalraVik;
using JalraVik.Units;
using Zalveria.Signal;
using Zalveria.Signal.Units;

using Borland.Delphi;

/// <summary>
/// Splits the input signal into two or three output signals.
/// When connected to 2 signal sinks, each sample is routed to them alternately one-by-one.
/// When connected to 3 signal sinks, sample 0 is routed to the 1st output signal, sample 1
/// to the 2nd, sample 2 to the 3d, sample 3 again to the 1st, sample 4 to the 2nd, and so on.
/// </summary>
[TUnitName("Zalveria.Signal.SignalProcessing")]
[ToolboxBitmap(typeof(TSignalDemux), "TSignalDemux.bmp")]
public partial class TSignalDemux : TSignal
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public new partial class __Class : TSignal.__Class
  {
    /// <summary>
    /// Metaclass singleton for TSignalDemux.
    /// </summary>
    internal static new volatile TSignalDemux.__Class Instance;
    public __Class() : base()
    {
      FInstanceTypeHandle = typeof(TSignalDemux).TypeHandle;
      // The demultiplexer derives from TSignal, so its metaclass links to
      // TSignal.__Class.Instance.
      FClassParent = TSignal.__Class.Instance;
    }

    /// <summary>
    /// Stores the singleton before running TSignalDemux's type initializer.
    /// </summary>
    static __Class()
    {
      Instance = new TSignalDemux.__Class();
      RuntimeHelpers.RunClassConstructor(typeof(TSignalDemux).TypeHandle);
    }

    /// <summary>
    /// Overrides the owner factory, so a TSignal.__Class- or TAnalysis.__Class-typed call on this
    /// singleton builds a TSignalDemux.
    /// </summary>
    public override Object ObjectFactory(Component AOwner)
    {
      Object result = new TSignalDemux(AOwner);
      return result;
    }

    /// <summary>
    /// A new virtual slot, so it is reached only through a TSignalDemux.__Class reference.
    /// </summary>
    public virtual Object ObjectFactory()
    {
      Object result = new TSignalDemux();
      return result;
    }

    /// <summary>
    /// Forwards Container to the TSignalDemux(IContainer) constructor.
    /// </summary>
    public virtual Object ObjectFactory(IContainer Container)
    {
      Object result = new TSignalDemux(Container);
      return result;
    }
  }

}

/// <summary>
/// Join two input signals onto each other sample-by-sample.
/// When the module is connected to two signal sources, the first sample of the first signal,
/// then the first sample of the second one, then the second sample of the first source,
/// then the second sample of the second, and so on.
/// </summary>
[TUnitName("Zalveria.Signal.SignalProcessing")]
[ToolboxBitmap(typeof(TSignalMux), "TSignalMux.bmp")]
public partial class TSignalMux : TSignal
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public new partial class __Class : TSignal.__Class
  {
    /// <summary>
    /// Metaclass singleton for TSignalMux.
    /// </summary>
    internal static new volatile TSignalMux.__Class Instance;
    public __Class() : base()
    {
      FInstanceTypeHandle = typeof(TSignalMux).TypeHandle;
      // The parent is TSignal's metaclass, the same as for TSignalDemux.
      FClassParent = TSignal.__Class.Instance;
    }

    static __Class()
    {
      Instance = new TSignalMux.__Class();
      RuntimeHelpers.RunClassConstructor(typeof(TSignalMux).TypeHandle);
    }

    /// <summary>
    /// Override; AOwner is passed unchanged to the TSignalMux constructor.
    /// </summary>
    public override Object ObjectFactory(Component AOwner)
    {
      Object result = new TSignalMux(AOwner);
      return result;
    }

    /// <summary>
    /// Parameterless factory for TSignalMux.
    /// </summary>
    public virtual Object ObjectFactory()
    {
      Object result = new TSignalMux();
      return result;
    }

    /// <summary>
    /// Builds a TSignalMux inside the given container.
    /// </summary>
    public virtual Object ObjectFactory(IContainer Container)
    {
      Object result = new TSignalMux(Container);
      return result;
    }
  }

}

/// <summary>
/// Convert the real-valued signal onto complex one.
/// If the input signal is real-valued (say, X), then the output signal is complex-valued (say , Y),
/// and the real part of Y equals X, the imaginary part of Y equals zero.
/// </summary>
[TUnitName("Zalveria.Signal.SignalProcessing")]
[ToolboxBitmap(typeof(TSignalToComplex), "TSignalToComplex.bmp")]
public partial class TSignalToComplex : TSignal
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public new partial class __Class : TSignal.__Class
  {
    /// <summary>
    /// Metaclass singleton for TSignalToComplex.
    /// </summary>
    internal static new volatile TSignalToComplex.__Class Instance;
    public __Class() : base()
    {
      FInstanceTypeHandle = typeof(TSignalToComplex).TypeHandle;
      // The parent is TSignal's metaclass.
      FClassParent = TSignal.__Class.Instance;
    }

    static __Class()
    {
      Instance = new TSignalToComplex.__Class();
      RuntimeHelpers.RunClassConstructor(typeof(TSignalToComplex).TypeHandle);
    }

    /// <summary>
    /// Override of the owner factory, so base-typed owner calls build a TSignalToComplex.
    /// </summary>
    public override Object ObjectFactory(Component AOwner)
    {
      Object result = new TSignalToComplex(AOwner);
      return result;
    }

    public virtual Object ObjectFactory()
    {
      Object result = new TSignalToComplex();
      return result;
    }

    public virtual Object ObjectFactory(IContainer Container)
    {
      Object result = new TSignalToComplex(Container);
      return result;
    }
  }

}

[ToolboxBitmap(typeof(TSignalIncBuffer), "TSignalIncBuffer.bmp")]
[TUnitName("Zalveria.Signal.SignalProcessing")]
public partial class TSignalIncBuffer : TSignal
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public new partial class __Class : TSignal.__Class
  {
    /// <summary>
    /// Metaclass singleton for TSignalIncBuffer.
    /// </summary>
    internal static new volatile TSignalIncBuffer.__Class Instance;
    public __Class() : base()
    {
      FInstanceTypeHandle = typeof(TSignalIncBuffer).TypeHandle;
      // The parent is TSignal's metaclass.
      FClassParent = TSignal.__Class.Instance;
    }

    static __Class()
    {
      Instance = new TSignalIncBuffer.__Class();
      RuntimeHelpers.RunClassConstructor(typeof(TSignalIncBuffer).TypeHandle);
    }

    /// <summary>
    /// Override; AOwner is passed unchanged to the TSignalIncBuffer constructor.
    /// </summary>
    public override Object ObjectFactory(Component AOwner)
    {
      Object result = new TSignalIncBuffer(AOwner);
      return result;
    }

    public virtual Object ObjectFactory()
    {
      Object result = new TSignalIncBuffer();
      return result;
    }

    public virtual Object ObjectFactory(IContainer Container)
    {
      Object result = new TSignalIncBuffer(Container);
      return result;
    }
  }

}

[TUnitName("Zalveria.Signal.SignalProcessing")]
[ToolboxBitmap(typeof(TSignalDecBuffer), "TSignalDecBuffer.bmp")]
public partial class TSignalDecBuffer : TSignal
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public new partial class __Class : TSignal.__Class
  {
    /// <summary>
    /// Metaclass singleton for TSignalDecBuffer.
    /// </summary>
    internal static new volatile TSignalDecBuffer.__Class Instance;
    public __Class() : base()
    {
      FInstanceTypeHandle = typeof(TSignalDecBuffer).TypeHandle;
      // The parent is TSignal's metaclass, the same as for TSignalIncBuffer.
      FClassParent = TSignal.__Class.Instance;
    }

    static __Class()
    {
      Instance = new TSignalDecBuffer.__Class();
      RuntimeHelpers.RunClassConstructor(typeof(TSignalDecBuffer).TypeHandle);
    }

    /// <summary>
    /// Override; owner-based creation through a base metaclass type builds a TSignalDecBuffer.
    /// </summary>
    public override Object ObjectFactory(Component AOwner)
    {
      Object result = new TSignalDecBuffer(AOwner);
      return result;
    }

    public virtual Object ObjectFactory()
    {
      Object result = new TSignalDecBuffer();
      return result;
    }

    public virtual Object ObjectFactory(IContainer Container)
    {
      Object result = new TSignalDecBuffer(Container);
      return result;
    }
  }

}

[TUnitName("Zalveria.Signal.SignalProcessing")]
public partial class TBandFilterRecord
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public partial class __Class : _TClass
  {
    /// <summary>
    /// Metaclass singleton for TBandFilterRecord. It derives from _TClass and sets only the type
    /// handle.
    /// </summary>
    internal static volatile TBandFilterRecord.__Class Instance;
    public __Class() : base()
    {
      FInstanceTypeHandle = typeof(TBandFilterRecord).TypeHandle;
    }

    static __Class()
    {
      Instance = new TBandFilterRecord.__Class();
      RuntimeHelpers.RunClassConstructor(typeof(TBandFilterRecord).TypeHandle);
    }

    /// <summary>
    /// Builds a TBandFilterRecord with its parameterless constructor.
    /// </summary>
    public virtual Object ObjectFactory()
    {
      Object result = new TBandFilterRecord();
      return result;
    }
  }

}

[TUnitName("Zalveria.Signal.SignalProcessing")]
public partial class TBandFilterList : TStreamedList
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public new partial class __Class : TStreamedList.__Class
  {
    /// <summary>
    /// Metaclass singleton for TBandFilterList.
    /// </summary>
    internal static new volatile TBandFilterList.__Class Instance;
    public __Class() : base()
    {
      FInstanceTypeHandle = typeof(TBandFilterList).TypeHandle;
      // The parent is TStreamedList's metaclass, which matches the C# base type.
      FClassParent = TStreamedList.__Class.Instance;
    }

    static __Class()
    {
      Instance = new TBandFilterList.__Class();
      RuntimeHelpers.RunClassConstructor(typeof(TBandFilterList).TypeHandle);
    }

    /// <summary>
    /// The owner is typed TSignalFilter, so this factory accepts only a filter component, not any
    /// Component.
    /// </summary>
    public virtual Object ObjectFactory(TSignalFilter AOwner)
    {
      Object result = new TBandFilterList(AOwner);
      return result;
    }
  }

}

[TUnitName("Zalveria.Signal.SignalProcessing")]
[DesignerCategory("Component")]
[Designer("Zalveria.Signal.SignalFilterEditor,Zalveria.Signal.Editors.dll")]
[ToolboxBitmap(typeof(TSignalFilter), "TSignalFilter.bmp")]
public partial class TSignalFilter : TSignal
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public new partial class __Class : TSignal.__Class
  {
    /// <summary>
    /// Metaclass singleton for TSignalFilter.
    /// </summary>
    internal static new volatile TSignalFilter.__Class Instance;
    public __Class() : base()
    {
      FInstanceTypeHandle = typeof(TSignalFilter).TypeHandle;
      // The parent is TSignal's metaclass.
      FClassParent = TSignal.__Class.Instance;
    }

    static __Class()
    {
      Instance = new TSignalFilter.__Class();
      RuntimeHelpers.RunClassConstructor(typeof(TSignalFilter).TypeHandle);
    }

    /// <summary>
    /// Override; a base-typed owner call on this singleton constructs a TSignalFilter.
    /// </summary>
    public override Object ObjectFactory(Component AOwner)
    {
      Object result = new TSignalFilter(AOwner);
      return result;
    }

    /// <summary>
    /// Parameterless factory; a new virtual slot at this level.
    /// </summary>
    public virtual Object ObjectFactory()
    {
      Object result = new TSignalFilter();
      return result;
    }

    /// <summary>
    /// Builds a TSignalFilter in the given container.
    /// </summary>
    public virtual Object ObjectFactory(IContainer Container)
    {
      Object result = new TSignalFilter(Container);
      return result;
    }
  }

}

[TUnitName("Zalveria.Signal.SignalProcessing")]
public partial class TFilterList : TStreamTemplates
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public new partial class __Class : TStreamTemplates.__Class
  {
    /// <summary>
    /// Metaclass singleton for TFilterList.
    /// </summary>
    internal static new volatile TFilterList.__Class Instance;
    public __Class() : base()
    {
      FInstanceTypeHandle = typeof(TFilterList).TypeHandle;
      // The parent is TStreamTemplates' metaclass, even though that metaclass sets no parent link
      // of its own.
      FClassParent = TStreamTemplates.__Class.Instance;
    }

    static __Class()
    {
      Instance = new TFilterList.__Class();
      RuntimeHelpers.RunClassConstructor(typeof(TFilterList).TypeHandle);
    }

    /// <summary>
    /// Overrides TStreamTemplates.__Class's owner factory, so the same call on this singleton
    /// yields a TFilterList.
    /// </summary>
    public override Object ObjectFactory(Component AOwner)
    {
      Object result = new TFilterList(AOwner);
      return result;
    }
  }

}

[TUnitName("Zalveria.Signal.SignalProcessing")]
public partial class TCToneState
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public partial class __Class : _TClass
  {
    /// <summary>
    /// Metaclass singleton for TCToneState. It derives from _TClass and has no parent link.
    /// </summary>
    internal static volatile TCToneState.__Class Instance;
    public __Class() : base()
    {
      FInstanceTypeHandle = typeof(TCToneState).TypeHandle;
    }

    static __Class()
    {
      Instance = new TCToneState.__Class();
      RuntimeHelpers.RunClassConstructor(typeof(TCToneState).TypeHandle);
    }

    /// <summary>
    /// Builds a TCToneState with its parameterless constructor.
    /// </summary>
    public virtual Object ObjectFactory()
    {
      Object result = new TCToneState();
      return result;
    }
  }

}

[TUnitName("Zalveria.Signal.SignalProcessing")]
public partial class TCTriangleState
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public partial class __Class : _TClass
  {
    /// <summary>
    /// Metaclass singleton for TCTriangleState, with the same shape as TCToneState's.
    /// </summary>
    internal static volatile TCTriangleState.__Class Instance;
    public __Class() : base()
    {
      FInstanceTypeHandle = typeof(TCTriangleState).TypeHandle;
    }

    static __Class()
    {
      Instance = new TCTriangleState.__Class();
      RuntimeHelpers.RunClassConstructor(typeof(TCTriangleState).TypeHandle);
    }

    /// <summary>
    /// Builds a TCTriangleState with its parameterless constructor.
    /// </summary>
    public virtual Object ObjectFactory()
    {
      Object result = new TCTriangleState();
      return result;
    }
  }

}

[TUnitName("Zalveria.Signal.SignalProcessing")]
public partial class TFuncSignalRecord
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public partial class __Class : _TClass
  {
    /// <summary>
    /// Metaclass singleton for TFuncSignalRecord.
    /// </summary>
    internal static volatile TFuncSignalRecord.__Class Instance;
    public __Class() : base()
    {
      FInstanceTypeHandle = typeof(TFuncSignalRecord).TypeHandle;
    }

    static __Class()
    {
      Instance = new TFuncSignalRecord.__Class();
      RuntimeHelpers.RunClassConstructor(typeof(TFuncSignalRecord).TypeHandle);
    }

    /// <summary>
    /// Builds a TFuncSignalRecord with its parameterless constructor.
    /// </summary>
    public virtual Object ObjectFactory()
    {
      Object result = new TFuncSignalRecord();
      return result;
    }
  }

}

[TUnitName("Zalveria.Signal.SignalProcessing")]
public partial class TFuncSignalList : TStreamedList
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public new partial class __Class : TStreamedList.__Class
  {
    /// <summary>
    /// Metaclass singleton for TFuncSignalList.
    /// </summary>
    internal static new volatile TFuncSignalList.__Class Instance;
    public __Class() : base()
    {
      FInstanceTypeHandle = typeof(TFuncSignalList).TypeHandle;
      // The parent is TStreamedList's metaclass, the same as for TBandFilterList.
      FClassParent = TStreamedList.__Class.Instance;
    }

    static __Class()
    {
      Instance = new TFuncSignalList.__Class();
      RuntimeHelpers.RunClassConstructor(typeof(TFuncSignalList).TypeHandle);
    }

    /// <summary>
    /// Builds a TFuncSignalList with no arguments. Unlike TBandFilterList's factory, it takes no
    /// owner.
    /// </summary>
    public virtual Object ObjectFactory()
    {
      Object result = new TFuncSignalList();
      return result;
    }
  }

}

} // namespace Zalveria.Signal
