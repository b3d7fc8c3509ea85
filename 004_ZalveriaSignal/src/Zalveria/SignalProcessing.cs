/*
 * Builds one metadata singleton for each signal-processing component type, so code can create
 * components and walk their type hierarchy through objects rather than through the types
 * themselves. Each component nests a `__Class` that derives from its parent component's `__Class`.
 * That metaclass records the component's runtime type handle and links to the parent's singleton
 * through FClassParent, forming a chain up through the TSignal, TSignalList or TStreamTemplates
 * metaclass. A metaclass's static constructor first builds its own Instance and then forces the
 * component's static constructor, so the singleton is in place before any component static code
 * reads it. ObjectFactory overloads on each singleton build a new component from an owner, a
 * container or nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using JalraVik;


namespace Zalveria
{
    namespace Signal
    {
        /// <summary>
        /// TSignalSounds
        /// </summary>
        public partial class TSignalSounds: TStreamTemplates
        {

           [CLSCompliant(false)]
            [ComVisible(false)]
            public new partial class __Class : TStreamTemplates.__Class
            {
                /// <summary>
                /// Holds the single metaclass object for TSignalSounds. The `new` modifier hides
                /// TStreamTemplates.__Class.Instance, so each level of the hierarchy keeps its own
                /// singleton in its own field. `volatile` stops reads and writes of this reference
                /// from being cached or reordered across threads.
                /// </summary>
                internal static new volatile TSignalSounds.__Class Instance;
                /// <summary>
                /// Called from the static constructor below. It fills the two inherited fields that
                /// tie this metaclass to its component type and to its parent's metaclass; both
                /// must be set before any code walks the chain.
                /// </summary>
                public __Class()
                {
                    // Stores the handle of TSignalSounds itself rather than of TStreamTemplates,
                    // so this singleton stays tied to the exact component type it describes even
                    // when it is held through a parent-typed reference.
                    FInstanceTypeHandle = typeof(TSignalSounds).TypeHandle;
                    // Reading the parent's static Instance forces the parent metaclass's static
                    // constructor to run first, so the parent entry is already built when this
                    // link is stored.
                    FClassParent = TStreamTemplates.__Class.Instance;
                }

                static __Class()
                {
                    // Instance is assigned before the component's class constructor runs, so any
                    // static code in TSignalSounds that reads the metaclass finds it already set.
                    Instance = new __Class();
                    // The CLR runs a type initializer at most once, so this call does nothing if
                    // TSignalSounds' static constructor has already run. It also returns at once
                    // if that constructor is already running on this thread, which happens when
                    // component static code touched the metaclass first.
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor
                    (typeof(TSignalSounds).TypeHandle);
                }

                /// <summary>
                /// Overrides the owner-taking factory of the parent metaclass, so code holding a
                /// TStreamTemplates.__Class reference to this singleton gets a TSignalSounds back.
                /// This part declares no parameterless or IContainer overload, unlike most
                /// metaclasses below.
                /// </summary>
                public override System.Object ObjectFactory( Component AOwner )
                {
                    return new TSignalSounds( AOwner );
                }
            }
        }


        /// <summary>
        /// TSignalGenerator
        /// </summary>
        [Designer ("Zalveria.Signal.SignalGeneratorEditor,Zalveria.Signal.Editors.dll")]
        [DesignerCategory ("Component")]
        [ToolboxBitmap (typeof(TSignalGenerator), "TSignalGenerator.bmp")]
        [Borland.Delphi.TUnitName("Zalveria.Signal.SignalProcessing")]
        public partial class TSignalGenerator : TSignal
        {

           [CLSCompliant(false)]
            [ComVisible(false)]
            public new partial class __Class : TSignal.__Class
            {
                /// <summary>
                /// Hides TSignal.__Class.Instance. The first read of
                /// TSignalGenerator.__Class.Instance triggers the static constructor below, which
                /// assigns it before the read completes.
                /// </summary>
                internal static new volatile TSignalGenerator.__Class Instance;
                public __Class()
                {
                    // Ties this singleton to TSignalGenerator, not to TSignal, so a type check
                    // against the handle tells the two metaclasses apart.
                    FInstanceTypeHandle = typeof(TSignalGenerator).TypeHandle;
                    // Gives a two-step chain to start from:
                    // TSignalGenerator.__Class.Instance.FClassParent is TSignal.__Class.Instance,
                    // and further links are whatever TSignal's metaclass stored.
                    FClassParent = TSignal.__Class.Instance;
                }

                static __Class()
                {
                    // Assigned before the component's class constructor runs. Designer and static
                    // code in TSignalGenerator can therefore read the metaclass during its own
                    // initialisation without finding null.
                    Instance = new __Class();
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor
                    (typeof(TSignalGenerator).TypeHandle);
                }

                public override System.Object ObjectFactory( Component AOwner )
                {
                    // A call through a TSignal.__Class reference that holds this singleton
                    // dispatches here and yields a TSignalGenerator owned by AOwner.
                    return new TSignalGenerator( AOwner );
                }

                /// <summary>
                /// Builds a component with no owner or container. It is declared virtual, so
                /// metaclasses of any subclass can supply their own version.
                /// </summary>
                public virtual System.Object ObjectFactory()
                {
                    return new TSignalGenerator();
                }

                /// <summary>
                /// Passes the container straight to TSignalGenerator's IContainer constructor. What
                /// happens with a null container is decided by that constructor, not here.
                /// </summary>
                public virtual System.Object ObjectFactory( IContainer Container )
                {
                    return new TSignalGenerator( Container );
                }
            }
        }


        /// <summary>
        /// Base multirate component
        /// </summary>
        [ToolboxItem(false)]
        [Borland.Delphi.TUnitName("Zalveria.Signal.SignalProcessing")]
        public abstract partial class TSignalMultiRate: TSignal
        {

           [CLSCompliant(false)]
            [ComVisible(false)]
            public new partial class __Class : TSignal.__Class
            {
                /// <summary>
                /// The singleton exists even though TSignalMultiRate is abstract, because the
                /// metaclass constructors of TSignalInterpolator and TSignalDecimator read it to
                /// set their parent link.
                /// </summary>
                internal static new volatile TSignalMultiRate.__Class Instance;
                public __Class()
                {
                    // Records the abstract type's handle. The metaclass can describe
                    // TSignalMultiRate in a chain walk but cannot create one.
                    FInstanceTypeHandle = typeof(TSignalMultiRate).TypeHandle;
                    FClassParent = TSignal.__Class.Instance;
                }

                /// <summary>
                /// Instance is set before TSignalMultiRate's static constructor runs, which keeps
                /// the order the same as in the concrete metaclasses.
                /// </summary>
                static __Class()
                {
                    Instance = new __Class();
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor
                    (typeof(TSignalMultiRate).TypeHandle);
                }

                /// <summary>
                /// Overrides the owner factory only to block it, since C# forbids `new` on an
                /// abstract class.
                /// </summary>
                public override System.Object ObjectFactory( Component AOwner )
                {
                    // Callers that receive this singleton must check for null before using the
                    // result. The interpolator and decimator metaclasses override this overload to
                    // return real instances.
                    return null;
                }

                public virtual System.Object ObjectFactory()
                {
                    // Null for the same reason as the owner overload; a derived metaclass has to
                    // override this to build a component.
                    return null;
                }

                public virtual System.Object ObjectFactory( IContainer Container )
                {
                    // Null as well, so no overload on this metaclass ever produces an object.
                    return null;
                }
            }
        }


        /// <summary>
        /// TSignalInterpolator
        /// </summary>
        [ToolboxItem(true)]
        [ToolboxBitmap (typeof(TSignalInterpolator), "TSignalInterpolator.bmp")]
        [Borland.Delphi.TUnitName("Zalveria.Signal.SignalProcessing")]
        public partial class TSignalInterpolator: TSignalMultiRate
        {

           [CLSCompliant(false)]
            [ComVisible(false)]
            public new partial class __Class : TSignalMultiRate.__Class
            {
                /// <summary>
                /// Read by nothing shown here other than its own static constructor; callers reach
                /// the interpolator factories through this field.
                /// </summary>
                internal static new volatile TSignalInterpolator.__Class Instance;
                public __Class()
                {
                    FInstanceTypeHandle = typeof(TSignalInterpolator).TypeHandle;
                    // Traced chain: TSignalInterpolator.__Class.Instance.FClassParent is
                    // TSignalMultiRate.__Class.Instance, and that object's FClassParent is
                    // TSignal.__Class.Instance. Reading the multirate Instance here builds that
                    // metaclass first if nothing has yet.
                    FClassParent = TSignalMultiRate.__Class.Instance;
                }

                /// <summary>
                /// Touching TSignalMultiRate's Instance from the instance constructor makes sure
                /// the multirate metaclass exists before this one finishes building.
                /// </summary>
                static __Class()
                {
                    Instance = new __Class();
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor
                    (typeof(TSignalInterpolator).TypeHandle);
                }

                public override System.Object ObjectFactory( Component AOwner )
                {
                    // Replaces the null-returning owner factory of TSignalMultiRate.__Class. A
                    // call through a multirate-typed reference holding this singleton therefore
                    // returns a TSignalInterpolator instead of null.
                    return new TSignalInterpolator( AOwner );
                }

                public virtual System.Object ObjectFactory()
                {
                    // Overrides nothing above it in the chain that returns an object; the parent's
                    // parameterless factory returns null.
                    return new TSignalInterpolator();
                }

                public virtual System.Object ObjectFactory( IContainer Container )
                {
                    return new TSignalInterpolator( Container );
                }
            }
        }


        /// <summary>
        /// TSignalDecimator
        /// </summary>
        [ToolboxItem(true)]
        [ToolboxBitmap (typeof(TSignalDecimator), "TSignalDecimator.bmp")]
        [Borland.Delphi.TUnitName("Zalveria.Signal.SignalProcessing")]
        public partial class TSignalDecimator: TSignalMultiRate
        {

           [CLSCompliant(false)]
            [ComVisible(false)]
            public new partial class __Class : TSignalMultiRate.__Class
            {
                /// <summary>
                /// This singleton is also the parent link for TSignalEnvelopeDetector's metaclass,
                /// whose constructor reads it and so triggers this static constructor first if
                /// needed.
                /// </summary>
                internal static new volatile TSignalDecimator.__Class Instance;
                public __Class()
                {
                    FInstanceTypeHandle = typeof(TSignalDecimator).TypeHandle;
                    // Same parent as the interpolator: both multirate metaclasses point at
                    // TSignalMultiRate.__Class.Instance, so a walk up from either meets the same
                    // object.
                    FClassParent = TSignalMultiRate.__Class.Instance;
                }

                static __Class()
                {
                    // Set before the component's class constructor runs, matching the other
                    // metaclasses in this hierarchy.
                    Instance = new __Class();
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor
                    (typeof(TSignalDecimator).TypeHandle);
                }

                /// <summary>
                /// The overloads here are declared in a different order from the other metaclasses.
                /// Declaration order has no effect on which overload a call binds to.
                /// </summary>
                public virtual System.Object ObjectFactory()
                {
                    return new TSignalDecimator();
                }

                public virtual System.Object ObjectFactory( IContainer Container )
                {
                    return new TSignalDecimator( Container );
                }

                /// <summary>
                /// Overrides the multirate null factory, so an owner-based request on this
                /// singleton yields a TSignalDecimator.
                /// </summary>
                public override System.Object ObjectFactory( Component AOwner )
                {
                    return new TSignalDecimator( AOwner );
                }
            }
        }


        /// <summary>
        /// TBandlimitedInterpolator
        /// </summary>
        [ToolboxItem(true)]
        [ToolboxBitmap (typeof(TBandlimitedInterpolator), "TBandlimitedInterpolator.bmp")]
        [Borland.Delphi.TUnitName("Zalveria.Signal.SignalProcessing")]
        public partial class TBandlimitedInterpolator: TSignal
        {

           [CLSCompliant(false)]
            [ComVisible(false)]
            public new partial class __Class : TSignal.__Class
            {
                /// <summary>
                /// Separate field from the interpolator's Instance; the two metaclasses share no
                /// state.
                /// </summary>
                internal static new volatile TBandlimitedInterpolator.__Class Instance;
                public __Class()
                {
                    FInstanceTypeHandle = typeof(TBandlimitedInterpolator).TypeHandle;
                    // The parent is TSignal directly, not TSignalMultiRate. A walk up FClassParent
                    // from this metaclass never passes the multirate entry, despite the similar
                    // name.
                    FClassParent = TSignal.__Class.Instance;
                }

                static __Class()
                {
                    Instance = new __Class();
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor
                    (typeof(TBandlimitedInterpolator).TypeHandle);
                }

                /// <summary>
                /// Overrides TSignal.__Class's owner factory, so dispatch through a TSignal-typed
                /// reference lands here.
                /// </summary>
                public override System.Object ObjectFactory( Component AOwner )
                {
                    return new TBandlimitedInterpolator( AOwner );
                }

                public virtual System.Object ObjectFactory()
                {
                    // Builds an ownerless TBandlimitedInterpolator.
                    return new TBandlimitedInterpolator();
                }

                public virtual System.Object ObjectFactory( IContainer Container )
                {
                    return new TBandlimitedInterpolator( Container );
                }
            }
        }


        /// <summary>
        /// TSignalRateConverter
        /// </summary>
        [ToolboxItem(true)]
        [ToolboxBitmap (typeof(TSignalRateConverter), "TSignalRateConverter.bmp")]
        [Borland.Delphi.TUnitName("Zalveria.Signal.SignalProcessing")]
        public partial class TSignalRateConverter: TSignal
        {

           [CLSCompliant(false)]
            [ComVisible(false)]
            public new partial class __Class : TSignal.__Class
            {
                /// <summary>
                /// Read by the demodulator, modulator and variable-rate metaclass constructors for
                /// their parent link.
                /// </summary>
                internal static new volatile TSignalRateConverter.__Class Instance;
                public __Class()
                {
                    FInstanceTypeHandle = typeof(TSignalRateConverter).TypeHandle;
                    // TSignalRateConverter sits one level under TSignal, so it is the middle link
                    // in the longer chains below.
                    FClassParent = TSignal.__Class.Instance;
                }

                /// <summary>
                /// Because three metaclasses read this Instance in their constructors, it must be
                /// assigned here before any of them is built. The static constructor guarantees
                /// that on first access.
                /// </summary>
                static __Class()
                {
                    Instance = new __Class();
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor
                    (typeof(TSignalRateConverter).TypeHandle);
                }

                /// <summary>
                /// Concrete factory, unlike the multirate base: TSignalRateConverter is not
                /// abstract and can be created directly.
                /// </summary>
                public override System.Object ObjectFactory( Component AOwner )
                {
                    return new TSignalRateConverter( AOwner );
                }

                public virtual System.Object ObjectFactory()
                {
                    // Builds a rate converter with no owner.
                    return new TSignalRateConverter();
                }

                public virtual System.Object ObjectFactory( IContainer Container )
                {
                    return new TSignalRateConverter( Container );
                }
            }
        }


        /// <summary>
        /// TSignalDemodulator
        /// </summary>
        [ToolboxItem(true)]
        [ToolboxBitmap (typeof(TSignalDemodulator), "TSignalDemodulator.bmp")]
        [Borland.Delphi.TUnitName("Zalveria.Signal.SignalProcessing")]
        public partial class TSignalDemodulator: TSignalRateConverter
        {

           [CLSCompliant(false)]
            [ComVisible(false)]
            public new partial class __Class : TSignalRateConverter.__Class
            {
                /// <summary>
                /// Also serves as the parent link for TSignalBandpass's metaclass.
                /// </summary>
                internal static new volatile TSignalDemodulator.__Class Instance;
                public __Class()
                {
                    FInstanceTypeHandle = typeof(TSignalDemodulator).TypeHandle;
                    // Reading TSignalRateConverter.__Class.Instance may run that metaclass's
                    // static constructor now. That constructor builds its singleton and runs
                    // TSignalRateConverter's class constructor before this line stores the
                    // reference.
                    FClassParent = TSignalRateConverter.__Class.Instance;
                }

                /// <summary>
                /// TSignalBandpass's metaclass depends on this Instance being set, which the
                /// assignment here ensures before the bandpass metaclass uses it.
                /// </summary>
                static __Class()
                {
                    Instance = new __Class();
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor
                    (typeof(TSignalDemodulator).TypeHandle);
                }

                /// <summary>
                /// Overrides the rate converter's owner factory, so a call through a
                /// TSignalRateConverter.__Class reference holding this singleton yields a
                /// TSignalDemodulator.
                /// </summary>
                public override System.Object ObjectFactory( Component AOwner )
                {
                    return new TSignalDemodulator( AOwner );
                }

                public virtual System.Object ObjectFactory()
                {
                    // Builds an ownerless demodulator.
                    return new TSignalDemodulator();
                }

                public virtual System.Object ObjectFactory( IContainer Container )
                {
                    return new TSignalDemodulator( Container );
                }
            }
        }


        /// <summary>
        /// TSignalModulator
        /// </summary>
        [ToolboxItem(true)]
        [ToolboxBitmap (typeof(TSignalModulator), "TSignalModulator.bmp")]
        [Borland.Delphi.TUnitName("Zalveria.Signal.SignalProcessing")]
        public partial class TSignalModulator: TSignalRateConverter
        {

           [CLSCompliant(false)]
            [ComVisible(false)]
            public new partial class __Class : TSignalRateConverter.__Class
            {
                /// <summary>
                /// Independent of the demodulator's Instance even though both share a parent
                /// metaclass.
                /// </summary>
                internal static new volatile TSignalModulator.__Class Instance;
                public __Class()
                {
                    FInstanceTypeHandle = typeof(TSignalModulator).TypeHandle;
                    // Example walk: TSignalModulator.__Class.Instance, then
                    // TSignalRateConverter.__Class.Instance, then TSignal.__Class.Instance.
                    FClassParent = TSignalRateConverter.__Class.Instance;
                }

                static __Class()
                {
                    Instance = new __Class();
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor
                    (typeof(TSignalModulator).TypeHandle);
                }

                /// <summary>
                /// Dispatch through a rate-converter-typed reference holding this singleton reaches
                /// here and returns a TSignalModulator.
                /// </summary>
                public override System.Object ObjectFactory( Component AOwner )
                {
                    return new TSignalModulator( AOwner );
                }

                public virtual System.Object ObjectFactory()
                {
                    // Builds an ownerless modulator.
                    return new TSignalModulator();
                }

                public virtual System.Object ObjectFactory( IContainer Container )
                {
                    return new TSignalModulator( Container );
                }
            }
        }


        /// <summary>
        /// TSignalBandpass
        /// </summary>
        [ToolboxItem(true)]
        [ToolboxBitmap (typeof(TSignalBandpass), "TSignalBandpass.bmp")]
        [Borland.Delphi.TUnitName("Zalveria.Signal.SignalProcessing")]
        public partial class TSignalBandpass: TSignalDemodulator
        {

           [CLSCompliant(false)]
            [ComVisible(false)]
            public new partial class __Class : TSignalDemodulator.__Class
            {
                internal static new volatile TSignalBandpass.__Class Instance;
                /// <summary>
                /// Three levels deep in the chain: bandpass, then demodulator, then rate converter,
                /// then TSignal. Each parent metaclass is initialised on demand when its Instance
                /// is read here.
                /// </summary>
                public __Class()
                {
                    // Records TSignalBandpass, so a check against this handle fails for a plain
                    // TSignalDemodulator even though the metaclass derives from the demodulator's.
                    FInstanceTypeHandle = typeof(TSignalBandpass).TypeHandle;
                    // If nothing has touched the demodulator's metaclass yet, this read builds it.
                    // That in turn builds the rate converter's metaclass, so the whole parent
                    // chain exists before this line stores the link.
                    FClassParent = TSignalDemodulator.__Class.Instance;
                }

                static __Class()
                {
                    Instance = new __Class();
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor
                    (typeof(TSignalBandpass).TypeHandle);
                }

                /// <summary>
                /// Overrides the demodulator's owner factory; a call through any ancestor metaclass
                /// reference holding this singleton produces a TSignalBandpass.
                /// </summary>
                public override System.Object ObjectFactory( Component AOwner )
                {
                    return new TSignalBandpass( AOwner );
                }

                public virtual System.Object ObjectFactory()
                {
                    return new TSignalBandpass();
                }

                public virtual System.Object ObjectFactory( IContainer Container )
                {
                    return new TSignalBandpass( Container );
                }
            }
        }


        /// <summary>
        /// Variable-rate converter component
        /// </summary>
        [ToolboxItem(false)]
        [ToolboxBitmap (typeof(TSignalVariableRateConverter), "TSignalVariableRateConverter.bmp")]
        [Borland.Delphi.TUnitName("Zalveria.Signal.SignalProcessing")]
        public partial class TSignalVariableRateConverter: TSignalRateConverter
        {

           [CLSCompliant(false)]
            [ComVisible(false)]
            public new partial class __Class : TSignalRateConverter.__Class
            {
                /// <summary>
                /// ToolboxItem(false) keeps the component out of the toolbox, yet its metaclass
                /// still gets a full set of working factories.
                /// </summary>
                internal static new volatile TSignalVariableRateConverter.__Class Instance;
                public __Class()
                {
                    FInstanceTypeHandle = typeof(TSignalVariableRateConverter).TypeHandle;
                    // Parent is the rate converter, the same link used by the demodulator and
                    // modulator metaclasses.
                    FClassParent = TSignalRateConverter.__Class.Instance;
                }

                /// <summary>
                /// Sets Instance first and then runs the component's static initialisation.
                /// </summary>
                static __Class()
                {
                    Instance = new __Class();
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor
                    (typeof(TSignalVariableRateConverter).TypeHandle);
                }

                /// <summary>
                /// Overrides the rate converter's owner factory, so code can still build this
                /// component through the metaclass even though the designer does not list it.
                /// </summary>
                public override System.Object ObjectFactory( Component AOwner )
                {
                    return new TSignalVariableRateConverter( AOwner );
                }

                public virtual System.Object ObjectFactory()
                {
                    return new TSignalVariableRateConverter();
                }

                public virtual System.Object ObjectFactory( IContainer Container )
                {
                    return new TSignalVariableRateConverter( Container );
                }
            }
        }


        /// <summary>
        /// TSignalEnvelopeDetector
        /// </summary>
        [ToolboxItem(true)]
        [ToolboxBitmap (typeof(TSignalEnvelopeDetector), "TSignalEnvelopeDetector.bmp")]
        [Borland.Delphi.TUnitName("Zalveria.Signal.SignalProcessing")]
        public partial class TSignalEnvelopeDetector: TSignalDecimator
        {

           [CLSCompliant(false)]
            [ComVisible(false)]
            public new partial class __Class : TSignalDecimator.__Class
            {
                /// <summary>
                /// Hides the decimator's Instance, giving the envelope detector its own singleton.
                /// </summary>
                internal static new volatile TSignalEnvelopeDetector.__Class Instance;
                public __Class()
                {
                    FInstanceTypeHandle = typeof(TSignalEnvelopeDetector).TypeHandle;
                    // Traced chain: TSignalEnvelopeDetector.__Class.Instance, then
                    // TSignalDecimator.__Class.Instance, then TSignalMultiRate.__Class.Instance,
                    // then TSignal.__Class.Instance.
                    FClassParent = TSignalDecimator.__Class.Instance;
                }

                static __Class()
                {
                    Instance = new __Class();
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor
                    (typeof(TSignalEnvelopeDetector).TypeHandle);
                }

                /// <summary>
                /// Overrides the decimator's owner factory, so a call through a decimator- or
                /// multirate-typed reference holding this singleton returns a
                /// TSignalEnvelopeDetector.
                /// </summary>
                public override System.Object ObjectFactory( Component AOwner )
                {
                    return new TSignalEnvelopeDetector( AOwner );
                }

                public virtual System.Object ObjectFactory()
                {
                    return new TSignalEnvelopeDetector();
                }

                public virtual System.Object ObjectFactory( IContainer Container )
                {
                    return new TSignalEnvelopeDetector( Container );
                }
            }
        }


        /// <summary>
        /// TSignalBuffer
        /// </summary>
        [ToolboxItem(true)]
        [ToolboxBitmap (typeof(TSignalBuffer), "TSignalBuffer.bmp")]
        [Borland.Delphi.TUnitName("Zalveria.Signal.SignalProcessing")]
        public partial class TSignalBuffer: TSignal
        {

           [CLSCompliant(false)]
            [ComVisible(false)]
            public new partial class __Class : TSignal.__Class
            {
                /// <summary>
                /// Singleton for TSignalBuffer, which derives straight from TSignal.
                /// </summary>
                internal static new volatile TSignalBuffer.__Class Instance;
                public __Class()
                {
                    FInstanceTypeHandle = typeof(TSignalBuffer).TypeHandle;
                    // One link up to TSignal's metaclass; no intermediate entry.
                    FClassParent = TSignal.__Class.Instance;
                }

                static __Class()
                {
                    Instance = new __Class();
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor
                    (typeof(TSignalBuffer).TypeHandle);
                }

                /// <summary>
                /// Overrides TSignal.__Class's owner factory for this type.
                /// </summary>
                public override System.Object ObjectFactory( Component AOwner )
                {
                    return new TSignalBuffer( AOwner );
                }

                public virtual System.Object ObjectFactory()
                {
                    return new TSignalBuffer();
                }

                public virtual System.Object ObjectFactory( IContainer Container )
                {
                    return new TSignalBuffer( Container );
                }
            }
        }


        /// <summary>
        /// TSignalStoreBuffer
        /// </summary>
        [ToolboxItem(true)]
        [ToolboxBitmap (typeof(TSignalStoreBuffer), "TSignalStoreBuffer.bmp")]
        [Borland.Delphi.TUnitName("Zalveria.Signal.SignalProcessing")]
        public partial class TSignalStoreBuffer: TSignal
        {

           [CLSCompliant(false)]
            [ComVisible(false)]
            public new partial class __Class : TSignal.__Class
            {
                /// <summary>
                /// Separate from TSignalBuffer's Instance; the store buffer metaclass does not
                /// derive from the buffer metaclass.
                /// </summary>
                internal static new volatile TSignalStoreBuffer.__Class Instance;
                public __Class()
                {
                    FInstanceTypeHandle = typeof(TSignalStoreBuffer).TypeHandle;
                    FClassParent = TSignal.__Class.Instance;
                }

                /// <summary>
                /// Assigns Instance before forcing TSignalStoreBuffer's static initialisation.
                /// </summary>
                static __Class()
                {
                    Instance = new __Class();
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor
                    (typeof(TSignalStoreBuffer).TypeHandle);
                }

                /// <summary>
                /// Overrides the owner factory, so dispatch through a TSignal-typed metaclass
                /// reference yields a TSignalStoreBuffer.
                /// </summary>
                public override System.Object ObjectFactory( Component AOwner )
                {
                    return new TSignalStoreBuffer( AOwner );
                }

                public virtual System.Object ObjectFactory()
                {
                    return new TSignalStoreBuffer();
                }

                public virtual System.Object ObjectFactory( IContainer Container )
                {
                    return new TSignalStoreBuffer( Container );
                }
            }
        }


        /// <summary>
        /// TSignalStoreBufferList
        /// </summary>
        [ToolboxItem(true)]
        [ToolboxBitmap (typeof(TSignalStoreBufferList), "TSignalStoreBufferList.bmp")]
        [System.ComponentModel.Design.Serialization.DesignerSerializer(typeof(JalraVik.Controls.ZalveriaControlSerializer), typeof(System.ComponentModel.Design.Serialization.CodeDomSerializer))]
        [Borland.Delphi.TUnitName("Zalveria.Signal.SignalProcessing")]
        public partial class TSignalStoreBufferList: TSignalList
        {
            [CLSCompliant(false)]
            [ComVisible(false)]
            public new partial class __Class : TSignalList.__Class
            {
                /// <summary>
                /// First of the list metaclasses; these derive from TSignalList.__Class rather than
                /// TSignal.__Class.
                /// </summary>
                internal static new volatile TSignalStoreBufferList.__Class Instance;
                public __Class()
                {
                    FInstanceTypeHandle = typeof(TSignalStoreBufferList).TypeHandle;
                    // The chain for list components runs through TSignalList's metaclass, so a
                    // walk up from here never meets TSignal.__Class.Instance directly.
                    FClassParent = TSignalList.__Class.Instance;
                }

                static __Class()
                {
                    Instance = new __Class();
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor
                    (typeof(TSignalStoreBufferList).TypeHandle);
                }

                public virtual System.Object ObjectFactory()
                {
                    return new TSignalStoreBufferList();
                }

                public virtual System.Object ObjectFactory( IContainer Container )
                {
                    return new TSignalStoreBufferList( Container );
                }

                /// <summary>
                /// List metaclasses override the TMtxComponent owner overload rather than the
                /// Component one used by the single-signal metaclasses. The owner passed in must be
                /// a TMtxComponent.
                /// </summary>
                public override System.Object ObjectFactory( TMtxComponent AOwner )
                {
                    return new TSignalStoreBufferList( AOwner );
                }
            }
        }


        /// <summary>
        /// TSignalToComplexList
        /// </summary>
        [ToolboxItem(false)]
        [ToolboxBitmap (typeof(TSignalToComplexList), "TSignalToComplexList.bmp")]
        [Borland.Delphi.TUnitName("Zalveria.Signal.SignalProcessing")]
        public partial class TSignalToComplexList: TSignalList
        {
            [CLSCompliant(false)]
            [ComVisible(false)]
            public new partial class __Class : TSignalList.__Class
            {
                /// <summary>
                /// Singleton for a list type that is hidden from the toolbox by ToolboxItem(false).
                /// </summary>
                internal static new volatile TSignalToComplexList.__Class Instance;
                public __Class()
                {
                    FInstanceTypeHandle = typeof(TSignalToComplexList).TypeHandle;
                    // Same parent link as every other list metaclass in this document.
                    FClassParent = TSignalList.__Class.Instance;
                }

                /// <summary>
                /// Instance is set first, then the component's static constructor runs.
                /// </summary>
                static __Class()
                {
                    Instance = new __Class();
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor
                    (typeof(TSignalToComplexList).TypeHandle);
                }

                public virtual System.Object ObjectFactory()
                {
                    return new TSignalToComplexList();
                }

                public virtual System.Object ObjectFactory( IContainer Container )
                {
                    return new TSignalToComplexList( Container );
                }

                /// <summary>
                /// Overrides TSignalList.__Class's TMtxComponent factory, so dispatch through a
                /// list-typed reference holding this singleton builds a TSignalToComplexList.
                /// </summary>
                public override System.Object ObjectFactory( TMtxComponent AOwner )
                {
                    return new TSignalToComplexList( AOwner );
                }
            }
        }


        /// <summary>
        /// TSignalBufferList
        /// </summary>
        [ToolboxItem(true)]
        [ToolboxBitmap (typeof(TSignalBufferList), "TSignalBufferList.bmp")]
        [System.ComponentModel.Design.Serialization.DesignerSerializer(typeof(JalraVik.Controls.ZalveriaControlSerializer), typeof(System.ComponentModel.Design.Serialization.CodeDomSerializer))]
        [Borland.Delphi.TUnitName("Zalveria.Signal.SignalProcessing")]
        public partial class TSignalBufferList: TSignalList
        {
            [CLSCompliant(false)]
            [ComVisible(false)]
            public new partial class __Class : TSignalList.__Class
            {
                /// <summary>
                /// Singleton for TSignalBufferList; separate from TSignalBuffer's Instance, which
                /// lives under the TSignal branch.
                /// </summary>
                internal static new volatile TSignalBufferList.__Class Instance;
                public __Class()
                {
                    FInstanceTypeHandle = typeof(TSignalBufferList).TypeHandle;
                    FClassParent = TSignalList.__Class.Instance;
                }

                static __Class()
                {
                    Instance = new __Class();
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor
                    (typeof(TSignalBufferList).TypeHandle);
                }

                public virtual System.Object ObjectFactory()
                {
                    return new TSignalBufferList();
                }

                public virtual System.Object ObjectFactory( IContainer Container )
                {
                    return new TSignalBufferList( Container );
                }

                /// <summary>
                /// Takes a TMtxComponent owner, matching the list base metaclass, and returns a
                /// TSignalBufferList.
                /// </summary>
                public override System.Object ObjectFactory( TMtxComponent AOwner )
                {
                    return new TSignalBufferList( AOwner );
                }
            }
        }


        /// <summary>
        /// TSignalFilterList
        /// </summary>
        [Designer ("Zalveria.Signal.SignalFilterListEditor,Zalveria.Signal.Editors.dll")]
        [DesignerCategory ("Component")]
        [ToolboxItem(true)]
        [ToolboxBitmap (typeof(TSignalFilterList), "TSignalFilterList.bmp")]
        [System.ComponentModel.Design.Serialization.DesignerSerializer(typeof(JalraVik.Controls.ZalveriaControlSerializer), typeof(System.ComponentModel.Design.Serialization.CodeDomSerializer))]
        [Borland.Delphi.TUnitName("Zalveria.Signal.SignalProcessing")]
        public partial class TSignalFilterList: TSignalList
        {
            [CLSCompliant(false)]
            [ComVisible(false)]
            public new partial class __Class : TSignalList.__Class
            {
                /// <summary>
                /// Singleton for the filter list, whose component also carries a designer attribute
                /// naming its editor type by string.
                /// </summary>
                internal static new volatile TSignalFilterList.__Class Instance;
                public __Class()
                {
                    FInstanceTypeHandle = typeof(TSignalFilterList).TypeHandle;
                    FClassParent = TSignalList.__Class.Instance;
                }

                static __Class()
                {
                    Instance = new __Class();
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor
                    (typeof(TSignalFilterList).TypeHandle);
                }

                public virtual System.Object ObjectFactory()
                {
                    return new TSignalFilterList();
                }

                public virtual System.Object ObjectFactory( IContainer Container )
                {
                    return new TSignalFilterList( Container );
                }

                /// <summary>
                /// A call through a TSignalList.__Class reference holding this singleton ends here
                /// and returns a TSignalFilterList.
                /// </summary>
                public override System.Object ObjectFactory( TMtxComponent AOwner )
                {
                    return new TSignalFilterList( AOwner );
                }
            }
        }


        /// <summary>
        /// TSignalGeneratorList
        /// </summary>
        [Designer ("Zalveria.Signal.SignalGeneratorListEditor,Zalveria.Signal.Editors.dll")]
        [ToolboxItem(true)]
        [ToolboxBitmap (typeof(TSignalGeneratorList), "TSignalGeneratorList.bmp")]
        [DesignerCategory ("Component")]
        [System.ComponentModel.Design.Serialization.DesignerSerializer(typeof(JalraVik.Controls.ZalveriaControlSerializer), typeof(System.ComponentModel.Design.Serialization.CodeDomSerializer))]
        [Borland.Delphi.TUnitName("Zalveria.Signal.SignalProcessing")]
        public partial class TSignalGeneratorList: TSignalList
        {
            [CLSCompliant(false)]
            [ComVisible(false)]
            public new partial class __Class : TSignalList.__Class
            {
                /// <summary>
                /// Singleton for the generator list; unrelated in the metaclass chain to
                /// TSignalGenerator.__Class.
                /// </summary>
                internal static new volatile TSignalGeneratorList.__Class Instance;
                public __Class()
                {
                    FInstanceTypeHandle = typeof(TSignalGeneratorList).TypeHandle;
                    FClassParent = TSignalList.__Class.Instance;
                }

                static __Class()
                {
                    Instance = new __Class();
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor
                    (typeof(TSignalGeneratorList).TypeHandle);
                }

                /// <summary>
                /// Builds a generator list with no owner or container.
                /// </summary>
                public virtual System.Object ObjectFactory()
                {
                    return new TSignalGeneratorList();
                }

                public virtual System.Object ObjectFactory( IContainer Container )
                {
                    return new TSignalGeneratorList( Container );
                }

                public override System.Object ObjectFactory( TMtxComponent AOwner )
                {
                    return new TSignalGeneratorList( AOwner );
                }
            }
        }


        /// <summary>
        /// TSpectrumFilter
        /// </summary>
        [ToolboxItem(false)]
        [Borland.Delphi.TUnitName("Zalveria.Signal.SignalProcessing")]
        public partial class TSpectrumFilter: TSignal
        {

           [CLSCompliant(false)]
            [ComVisible(false)]
            public new partial class __Class : TSignal.__Class
            {
                /// <summary>
                /// Singleton for TSpectrumFilter, which derives from TSignal and is hidden from the
                /// toolbox.
                /// </summary>
                internal static new volatile TSpectrumFilter.__Class Instance;
                public __Class()
                {
                    FInstanceTypeHandle = typeof(TSpectrumFilter).TypeHandle;
                    // Parent is TSignal's metaclass, the same link used by the buffer and
                    // generator metaclasses.
                    FClassParent = TSignal.__Class.Instance;
                }

                /// <summary>
                /// Instance is set before TSpectrumFilter's static constructor runs.
                /// </summary>
                static __Class()
                {
                    Instance = new __Class();
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor
                    (typeof(TSpectrumFilter).TypeHandle);
                }

                /// <summary>
                /// Overrides the Component owner overload, not the TMtxComponent one, because this
                /// metaclass sits in the TSignal branch.
                /// </summary>
                public override System.Object ObjectFactory( Component AOwner )
                {
                    return new TSpectrumFilter( AOwner );
                }

                public virtual System.Object ObjectFactory()
                {
                    return new TSpectrumFilter();
                }

                public virtual System.Object ObjectFactory( IContainer Container )
                {
                    return new TSpectrumFilter( Container );
                }
            }
        }


        /// <summary>
        /// TSignalIncBufferList
        /// </summary>
        [ToolboxItem(true)]
        [ToolboxBitmap (typeof(TSignalIncBufferList), "TSignalIncBufferList.bmp")]
        [System.ComponentModel.Design.Serialization.DesignerSerializer(typeof(JalraVik.Controls.ZalveriaControlSerializer), typeof(System.ComponentModel.Design.Serialization.CodeDomSerializer))]
        [Borland.Delphi.TUnitName("Zalveria.Signal.SignalProcessing")]
        public partial class TSignalIncBufferList: TSignalList
        {
            [CLSCompliant(false)]
            [ComVisible(false)]
            public new partial class __Class : TSignalList.__Class
            {
                /// <summary>
                /// Singleton for TSignalIncBufferList in the list branch.
                /// </summary>
                internal static new volatile TSignalIncBufferList.__Class Instance;
                public __Class()
                {
                    FInstanceTypeHandle = typeof(TSignalIncBufferList).TypeHandle;
                    FClassParent = TSignalList.__Class.Instance;
                }

                static __Class()
                {
                    Instance = new __Class();
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor
                    (typeof(TSignalIncBufferList).TypeHandle);
                }

                public virtual System.Object ObjectFactory()
                {
                    return new TSignalIncBufferList();
                }

                public virtual System.Object ObjectFactory( IContainer Container )
                {
                    return new TSignalIncBufferList( Container );
                }

                /// <summary>
                /// Overrides the list base factory to return a TSignalIncBufferList owned by
                /// AOwner.
                /// </summary>
                public override System.Object ObjectFactory( TMtxComponent AOwner )
                {
                    return new TSignalIncBufferList( AOwner );
                }
            }
        }


        /// <summary>
        /// TSignalDecBufferList
        /// </summary>
        [ToolboxItem(true)]
        [ToolboxBitmap (typeof(TSignalDecBufferList), "TSignalDecBufferList.bmp")]
        [System.ComponentModel.Design.Serialization.DesignerSerializer(typeof(JalraVik.Controls.ZalveriaControlSerializer), typeof(System.ComponentModel.Design.Serialization.CodeDomSerializer))]
        [Borland.Delphi.TUnitName("Zalveria.Signal.SignalProcessing")]
        public partial class TSignalDecBufferList: TSignalList
        {
            [CLSCompliant(false)]
            [ComVisible(false)]
            public new partial class __Class : TSignalList.__Class
            {
                /// <summary>
                /// Singleton for TSignalDecBufferList; separate from the inc buffer list's
                /// Instance.
                /// </summary>
                internal static new volatile TSignalDecBufferList.__Class Instance;
                public __Class()
                {
                    FInstanceTypeHandle = typeof(TSignalDecBufferList).TypeHandle;
                    FClassParent = TSignalList.__Class.Instance;
                }

                /// <summary>
                /// Same order as the other metaclasses: assign Instance, then run the component's
                /// class constructor.
                /// </summary>
                static __Class()
                {
                    Instance = new __Class();
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor
                    (typeof(TSignalDecBufferList).TypeHandle);
                }

                public virtual System.Object ObjectFactory()
                {
                    return new TSignalDecBufferList();
                }

                public virtual System.Object ObjectFactory( IContainer Container )
                {
                    return new TSignalDecBufferList( Container );
                }

                /// <summary>
                /// Overrides the TMtxComponent owner factory for this list type.
                /// </summary>
                public override System.Object ObjectFactory( TMtxComponent AOwner )
                {
                    return new TSignalDecBufferList( AOwner );
                }
            }
        }


        /// <summary>
        /// TSignalDecimatorList
        /// </summary>
        [ToolboxItem(true)]
        [ToolboxBitmap (typeof(TSignalDecimatorList), "TSignalDecimatorList.bmp")]
        [System.ComponentModel.Design.Serialization.DesignerSerializer(typeof(JalraVik.Controls.ZalveriaControlSerializer), typeof(System.ComponentModel.Design.Serialization.CodeDomSerializer))]
        [Borland.Delphi.TUnitName("Zalveria.Signal.SignalProcessing")]
        public partial class TSignalDecimatorList: TSignalList
        {
            [CLSCompliant(false)]
            [ComVisible(false)]
            public new partial class __Class : TSignalList.__Class
            {
                /// <summary>
                /// Singleton for the decimator list; it links to TSignalList.__Class, not to the
                /// decimator metaclass.
                /// </summary>
                internal static new volatile TSignalDecimatorList.__Class Instance;
                public __Class()
                {
                    FInstanceTypeHandle = typeof(TSignalDecimatorList).TypeHandle;
                    FClassParent = TSignalList.__Class.Instance;
                }

                static __Class()
                {
                    Instance = new __Class();
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor
                    (typeof(TSignalDecimatorList).TypeHandle);
                }

                public virtual System.Object ObjectFactory()
                {
                    return new TSignalDecimatorList();
                }

                public virtual System.Object ObjectFactory( IContainer Container )
                {
                    return new TSignalDecimatorList( Container );
                }

                /// <summary>
                /// Dispatch through a list-typed metaclass reference holding this singleton builds
                /// a TSignalDecimatorList.
                /// </summary>
                public override System.Object ObjectFactory( TMtxComponent AOwner )
                {
                    return new TSignalDecimatorList( AOwner );
                }
            }
        }


        /// <summary>
        /// TSignalInterpolatorList
        /// </summary>
        [ToolboxItem(true)]
        [ToolboxBitmap (typeof(TSignalInterpolatorList), "TSignalInterpolatorList.bmp")]
        [System.ComponentModel.Design.Serialization.DesignerSerializer(typeof(JalraVik.Controls.ZalveriaControlSerializer), typeof(System.ComponentModel.Design.Serialization.CodeDomSerializer))]
        [Borland.Delphi.TUnitName("Zalveria.Signal.SignalProcessing")]
        public partial class TSignalInterpolatorList: TSignalList
        {
            [CLSCompliant(false)]
            [ComVisible(false)]
            public new partial class __Class : TSignalList.__Class
            {
                /// <summary>
                /// Singleton for the interpolator list, independent of TSignalInterpolator.__Class.
                /// </summary>
                internal static new volatile TSignalInterpolatorList.__Class Instance;
                public __Class()
                {
                    FInstanceTypeHandle = typeof(TSignalInterpolatorList).TypeHandle;
                    FClassParent = TSignalList.__Class.Instance;
                }

                /// <summary>
                /// Instance is assigned before the interpolator list's class constructor runs.
                /// </summary>
                static __Class()
                {
                    Instance = new __Class();
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor
                    (typeof(TSignalInterpolatorList).TypeHandle);
                }

                public virtual System.Object ObjectFactory()
                {
                    return new TSignalInterpolatorList();
                }

                public virtual System.Object ObjectFactory( IContainer Container )
                {
                    return new TSignalInterpolatorList( Container );
                }

                /// <summary>
                /// Overrides the list base factory so an owner-based request yields a
                /// TSignalInterpolatorList.
                /// </summary>
                public override System.Object ObjectFactory( TMtxComponent AOwner )
                {
                    return new TSignalInterpolatorList( AOwner );
                }
            }
        }


        /// <summary>
        /// TSignalDemodulatorList
        /// </summary>
        [ToolboxItem(true)]
        [ToolboxBitmap (typeof(TSignalDemodulatorList), "TSignalDemodulatorList.bmp")]
        [System.ComponentModel.Design.Serialization.DesignerSerializer(typeof(JalraVik.Controls.ZalveriaControlSerializer), typeof(System.ComponentModel.Design.Serialization.CodeDomSerializer))]
        public partial class TSignalDemodulatorList: TSignalList
        {
            [CLSCompliant(false)]
            [ComVisible(false)]
            public new partial class __Class : TSignalList.__Class
            {
                /// <summary>
                /// Singleton for the demodulator list; like the others, built by the static
                /// constructor below.
                /// </summary>
                internal static new volatile TSignalDemodulatorList.__Class Instance;
                public __Class()
                {
                    FInstanceTypeHandle = typeof(TSignalDemodulatorList).TypeHandle;
                    FClassParent = TSignalList.__Class.Instance;
                }

                static __Class()
                {
                    Instance = new __Class();
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor
                    (typeof(TSignalDemodulatorList).TypeHandle);
                }

                public virtual System.Object ObjectFactory()
                {
                    return new TSignalDemodulatorList();
                }

                public virtual System.Object ObjectFactory( IContainer Container )
                {
                    return new TSignalDemodulatorList( Container );
                }

                /// <summary>
                /// Overrides the TMtxComponent owner factory, so a call through a
                /// TSignalList.__Class reference holding this singleton returns a
                /// TSignalDemodulatorList.
                /// </summary>
                public override System.Object ObjectFactory( TMtxComponent AOwner )
                {
                    return new TSignalDemodulatorList( AOwner );
                }
            }
        }
    }
}
