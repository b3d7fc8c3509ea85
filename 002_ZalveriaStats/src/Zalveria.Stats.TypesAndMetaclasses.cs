/*
 * Declares the byte-backed option enums and callback delegates used by the statistics components,
 * and gives each component or helper class a nested __Class metaclass with one shared instance.
 * Each metaclass's static constructor creates that instance, stores it in a volatile static
 * Instance field, then forces the outer type's own static constructor to run. The instance
 * constructor records the outer type's handle and, for classes derived from TMtxComponent or
 * TMtxMulLinReg, links FClassParent to the parent metaclass's Instance, so the metaclasses form a
 * chain that mirrors the class hierarchy. ObjectFactory overloads build a new object of the outer
 * class through its owner, container or parameterless constructor and return it as object. Four
 * internal structs at the end group fields under automatic layout.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using Borland.Delphi;
using Borland.Delphi.System;
using Zalveria;
using JalraVik;
using Zalveria.Stats;

namespace Zalveria.Stats
{
    /// <summary>
    /// Members take the implicit values 0 and 1 in declaration order. Stored or compared values
    /// depend on that order, so new members belong at the end.
    /// </summary>
    [Borland.Delphi.TUnitName("Zalveria.Stats.StatTools")]
    public enum TBinaryTestType : byte
    {
        btOneSample,
        btTwoSample
    }

    /// <summary>
    /// Returns nothing, so a callback can pass results back only through its arguments, such as the
    /// Grad vector. It receives the model function itself, which lets one routine serve any
    /// TRegressFun.
    /// </summary>
    [Borland.Delphi.TUnitName("Zalveria.Stats.Regress")]
    public delegate void TDeriveProc(TRegressFun RegressFun, double X, double Y, TVec Pars, TVec Grad);

    /// <summary>
    /// Four members, numbered 0 to 3 in declaration order and held in a single byte.
    /// </summary>
    [Borland.Delphi.TUnitName("Zalveria.Stats.Statistics")]
    public enum THotellingT2Type : byte
    {
        htT2OneSample,
        htT2Paired,
        htT2Homoskedasticity,
        htT2Heteroskedasticity
    }

    /// <summary>
    /// Three members, 0 to 2. The first member, htTwoTailed, is also the zero value that a new
    /// field of this type starts with.
    /// </summary>
    [Borland.Delphi.TUnitName("Zalveria.Stats.Statistics")]
    public enum THypothesisType : byte
    {
        htTwoTailed,
        htRightTailed,
        htLeftTailed
    }

    /// <summary>
    /// A two-way choice, 0 or 1. lhcImproveNone is the zero default, so an unset field of this type
    /// selects it.
    /// </summary>
    [Borland.Delphi.TUnitName("Zalveria.Stats.Statistics")]
    public enum TLHCImprove : byte
    {
        lhcImproveNone,
        lhcImproveMinDist
    }

    /// <summary>
    /// Fourteen members numbered 0 to 13. Inserting a member shifts every later value, which
    /// changes any stored or switched-on numbers.
    /// </summary>
    [Borland.Delphi.TUnitName("Zalveria.Stats.StatTools")]
    public enum THypothesisMethod : byte
    {
        hmSignTest,
        hmSignTestPaired,
        hmWilcoxonSign,
        hmWilcoxonSignPaired,
        hmZTest,
        hmTTest1,
        hmTTest2Pooled,
        hmTTest2Paired,
        hmChiSquareTest,
        hmFTest,
        hmMannWhitney,
        hmShapiroFrancia,
        hmShapiroWilks,
        hmAndersonDarling
    }

    /// <summary>
    /// Three outcomes, 0 to 2. hrNan is a separate value from the two decisions, so code that
    /// switches on this type has a third case to handle.
    /// </summary>
    [Borland.Delphi.TUnitName("Zalveria.Stats.Statistics")]
    public enum THypothesisResult : byte
    {
        hrNotReject,
        hrReject,
        hrNan
    }

    /// <summary>
    /// Three members, 0 to 2. mdFormatDissimilarities is the zero default.
    /// </summary>
    [Borland.Delphi.TUnitName("Zalveria.Stats.StatTools")]
    public enum TMDDataFormat : byte
    {
        mdFormatDissimilarities,
        mdFormatSimilarities,
        mdFormatRaw
    }

    /// <summary>
    /// Two members, 0 and 1. mdScalingMetric is the zero default.
    /// </summary>
    [Borland.Delphi.TUnitName("Zalveria.Stats.StatTools")]
    public enum TMDScalingMethod : byte
    {
        mdScalingMetric,
        mdScalingNonMetric
    }

    /// <summary>
    /// Five members, 0 to 4. rotNone is the zero value, so a field that is never set gets it.
    /// </summary>
    [Borland.Delphi.TUnitName("Zalveria.Stats.Statistics")]
    public enum TMatrixRotation : byte
    {
        rotNone,
        rotVarimax,
        rotOrtomax,
        rotQuartimax,
        rotEquamax
    }

    /// <summary>
    /// Three members, 0 to 2. PCACorrMat is the zero default.
    /// </summary>
    [Borland.Delphi.TUnitName("Zalveria.Stats.Statistics")]
    public enum TPCAMode : byte
    {
        PCACorrMat,
        PCACovMat,
        PCARawData
    }

    /// <summary>
    /// Four members, 0 to 3. pwdistCustom is the last, at value 3.
    /// </summary>
    [Borland.Delphi.TUnitName("Zalveria.Stats.Statistics")]
    public enum TPWDistMethod : byte
    {
        pwdistEuclidian,
        pwdistCityBlock,
        pwdistChebychev,
        pwdistCustom
    }

    /// <summary>
    /// Five members numbered 0 to 4 in declaration order. pctMethodNPlus is the zero default.
    /// </summary>
    [Borland.Delphi.TUnitName("Zalveria.Stats.Statistics")]
    public enum TPercentileMethod : byte
    {
        pctMethodNPlus,
        pctMethodNMinus,
        pctMethodClosestN,
        pctMethodEDF,
        pctMethodEDFAve
    }

    /// <summary>
    /// Three members, 0 to 2. regSolveLQR is the zero default.
    /// </summary>
    [Borland.Delphi.TUnitName("Zalveria.Stats.Regress")]
    public enum TRegSolveMethod : byte
    {
        regSolveLQR,
        regSolveSVD,
        regSolveLU
    }

    /// <summary>
    /// Takes the parameter vector B and one abscissa X and returns a single double. TDeriveProc
    /// receives a value of this type as its first argument.
    /// </summary>
    [Borland.Delphi.TUnitName("Zalveria.Stats.Regress")]
    public delegate double TRegressFun(TVec B, double X);

    /// <summary>
    /// Eight members numbered 0 to 7 in declaration order.
    /// </summary>
    [Borland.Delphi.TUnitName("Zalveria.Stats.RegModels")]
    public enum TRegressionModel : byte
    {
        rmLine,
        rmPower,
        rmPoly,
        rmExp,
        rmMulLi,
        rmLogistic,
        rmFrac,
        rmLn
    }

    /// <summary>
    /// Three members, 0 to 2. swaUnchanged is the zero default.
    /// </summary>
    [Borland.Delphi.TUnitName("Zalveria.Stats.StatTools")]
    public enum TStepwiseAction : byte
    {
        swaUnchanged,
        swaRemoved,
        swaAdded
    }

    /// <summary>
    /// Four members, 0 to 3. swForward is the zero default.
    /// </summary>
    [Borland.Delphi.TUnitName("Zalveria.Stats.StatTools")]
    public enum TStepwiseModel : byte
    {
        swForward,
        swBackward,
        swStepwise,
        swMSE
    }

    /// <summary>
    /// Five members, 0 to 4. cfInitFixed is the zero default.
    /// </summary>
    [Borland.Delphi.TUnitName("Zalveria.Stats.StatTimeSerAnalysis")]
    public enum TcfInitMethod : byte
    {
        cfInitFixed,
        cfInitYW,
        cfInitBurg,
        cfInitInno,
        cfInitHannah
    }

    [ToolboxItem(false)]
    [Borland.Delphi.TUnitName("Zalveria.Stats.StatTools")]
    public partial class TRegStatsClass : System.IDisposable
    {

        #region VCL Compatibility
        [CLSCompliant(false), ComVisible(false)]
        public partial class __Class : Borland.Delphi.TClass
        {
            /// <summary>
            /// Set once by the static constructor below. volatile stops reads from using a cached
            /// or reordered value of the reference.
            /// </summary>
            internal static volatile TRegStatsClass.__Class Instance;
            /// <summary>
            /// Stores the handle of the outer type, not of the metaclass, so FInstanceTypeHandle
            /// refers to what ObjectFactory creates. This metaclass derives straight from TClass
            /// and sets no FClassParent.
            /// </summary>
            public __Class()
            {
                FInstanceTypeHandle = typeof(TRegStatsClass).TypeHandle;
            }
            /// <summary>
            /// Assigns Instance first, then runs the outer type's static constructor.
            /// RunClassConstructor does nothing if that constructor has already run, so the call is
            /// harmless when repeated.
            /// </summary>
            static __Class()
            {
                Instance = new TRegStatsClass.__Class();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRegStatsClass).TypeHandle);
            }

            /// <summary>
            /// Declared virtual so a derived metaclass could return another type. Here it always
            /// calls the parameterless constructor.
            /// </summary>
            public virtual object ObjectFactory()
            {
                object result = new TRegStatsClass();
                return result;
            }
        }

        #endregion VCL Compatibility
    }

    [ToolboxItem(false)]
    [Borland.Delphi.TUnitName("Zalveria.Stats.StatTools")]
    public partial class TRegResultClass : System.IDisposable
    {

        #region VCL Compatibility
        [CLSCompliant(false), ComVisible(false)]
        public partial class __Class : Borland.Delphi.TClass
        {
            /// <summary>
            /// Like the other metaclasses, this has exactly one shared instance per AppDomain,
            /// published through a volatile static field.
            /// </summary>
            internal static volatile TRegResultClass.__Class Instance;
            public __Class()
            {
                // Records TRegResultClass's handle. No parent metaclass is linked because this
                // metaclass derives directly from TClass.
                FInstanceTypeHandle = typeof(TRegResultClass).TypeHandle;
            }
            static __Class()
            {
                // Instance is assigned before the outer class constructor runs, so a static
                // constructor in TRegResultClass that reads the metaclass finds it already set.
                Instance = new TRegResultClass.__Class();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRegResultClass).TypeHandle);
            }

            /// <summary>
            /// Only a parameterless factory exists, matching the single constructor this metaclass
            /// calls.
            /// </summary>
            public virtual object ObjectFactory()
            {
                object result = new TRegResultClass();
                return result;
            }
        }

        #endregion VCL Compatibility
    }

    [ToolboxItem(true)]
    [DesignerCategory("Component")]
    [Borland.Delphi.TUnitName("Zalveria.Stats.StatTools")]
    [ToolboxBitmap(typeof(TMtxHypothesisTest), "TMtxHypothesisTest.bmp")]
    [Designer("Zalveria.Stats.THypTestEditor,Zalveria.Stats")]
    public partial class TMtxHypothesisTest : TMtxComponent
    {

        #region VCL Compatibility
        [CLSCompliant(false), ComVisible(false)]
        public partial class __Class : TMtxComponent.__Class
        {
            /// <summary>
            /// new hides the inherited TMtxComponent.__Class.Instance. Code that reads Instance
            /// through this type gets the TMtxHypothesisTest metaclass, not the base one.
            /// </summary>
            internal static new volatile TMtxHypothesisTest.__Class Instance;
            public __Class()
            {
                FInstanceTypeHandle = typeof(TMtxHypothesisTest).TypeHandle;
                // Reads the base metaclass's shared instance when this constructor runs, linking
                // this metaclass into the parent chain.
                FClassParent = TMtxComponent.__Class.Instance;
            }
            static __Class()
            {
                // The shared instance is created here, so Instance is set the first time this
                // metaclass type is initialised.
                Instance = new TMtxHypothesisTest.__Class();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMtxHypothesisTest).TypeHandle);
            }

            /// <summary>
            /// Overrides the base owner-taking factory, so a call made through a
            /// TMtxComponent.__Class reference creates a TMtxHypothesisTest.
            /// </summary>
            public override object ObjectFactory(Component AOwner)
            {
                object result = new TMtxHypothesisTest(AOwner);
                return result;
            }
            /// <summary>
            /// New virtual overload with no base counterpart. Derived metaclasses can override it,
            /// as TMtxStepwiseReg's does for its own type.
            /// </summary>
            public virtual object ObjectFactory(IContainer aContainer)
            {
                object result = new TMtxHypothesisTest(aContainer);
                return result;
            }
            /// <summary>
            /// Calls the parameterless constructor, giving a component with no owner or container.
            /// </summary>
            public virtual object ObjectFactory()
            {
                object result = new TMtxHypothesisTest();
                return result;
            }
        }

        #endregion VCL Compatibility
    }

    [ToolboxItem(true)]
    [Borland.Delphi.TUnitName("Zalveria.Stats.StatTools")]
    [ToolboxBitmap(typeof(TMtxAnova), "TMtxAnova.bmp")]
    public partial class TMtxAnova : TMtxComponent
    {

        #region VCL Compatibility
        [CLSCompliant(false), ComVisible(false)]
        public partial class __Class : TMtxComponent.__Class
        {
            /// <summary>
            /// Hides the base Instance in the same way as the other component metaclasses.
            /// </summary>
            internal static new volatile TMtxAnova.__Class Instance;
            public __Class()
            {
                FInstanceTypeHandle = typeof(TMtxAnova).TypeHandle;
                // Links FClassParent to the TMtxComponent metaclass.
                FClassParent = TMtxComponent.__Class.Instance;
            }
            static __Class()
            {
                // The outer type's static constructor runs after Instance is set.
                Instance = new TMtxAnova.__Class();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMtxAnova).TypeHandle);
            }

            /// <summary>
            /// Overrides the base owner-based factory, so code holding only a TMtxComponent.__Class
            /// reference still gets a TMtxAnova.
            /// </summary>
            public override object ObjectFactory(Component AOwner)
            {
                object result = new TMtxAnova(AOwner);
                return result;
            }
            /// <summary>
            /// Container-based overload, virtual so a subclass metaclass can replace it.
            /// </summary>
            public virtual object ObjectFactory(IContainer aContainer)
            {
                object result = new TMtxAnova(aContainer);
                return result;
            }
            /// <summary>
            /// Parameterless overload.
            /// </summary>
            public virtual object ObjectFactory()
            {
                object result = new TMtxAnova();
                return result;
            }
        }

        #endregion VCL Compatibility
    }

    [ToolboxItem(true)]
    [Borland.Delphi.TUnitName("Zalveria.Stats.StatTools")]
    [ToolboxBitmap(typeof(TMtxNonLinReg), "TMtxNonLinReg.bmp")]
    public partial class TMtxNonLinReg : TMtxComponent
    {

        #region VCL Compatibility
        [CLSCompliant(false), ComVisible(false)]
        public partial class __Class : TMtxComponent.__Class
        {
            /// <summary>
            /// Hides the base Instance; each component type keeps its own shared metaclass object.
            /// </summary>
            internal static new volatile TMtxNonLinReg.__Class Instance;
            public __Class()
            {
                FInstanceTypeHandle = typeof(TMtxNonLinReg).TypeHandle;
                // Links FClassParent to the TMtxComponent metaclass.
                FClassParent = TMtxComponent.__Class.Instance;
            }
            static __Class()
            {
                // Creates the shared metaclass instance, then runs TMtxNonLinReg's static
                // constructor.
                Instance = new TMtxNonLinReg.__Class();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMtxNonLinReg).TypeHandle);
            }

            /// <summary>
            /// Overrides the base factory, creating a TMtxNonLinReg owned by AOwner.
            /// </summary>
            public override object ObjectFactory(Component AOwner)
            {
                object result = new TMtxNonLinReg(AOwner);
                return result;
            }
            /// <summary>
            /// Container-based factory, declared virtual for subclasses.
            /// </summary>
            public virtual object ObjectFactory(IContainer aContainer)
            {
                object result = new TMtxNonLinReg(aContainer);
                return result;
            }
            /// <summary>
            /// Parameterless factory.
            /// </summary>
            public virtual object ObjectFactory()
            {
                object result = new TMtxNonLinReg();
                return result;
            }
        }

        #endregion VCL Compatibility
    }

    [ToolboxItem(true)]
    [DesignerCategory("Component")]
    [Borland.Delphi.TUnitName("Zalveria.Stats.StatTools")]
    [ToolboxBitmap(typeof(TMtxMulLinReg), "TMtxMulLinReg.bmp")]
    [Designer("Zalveria.Stats.TMulLinRegEditor,Zalveria.Stats")]
    public partial class TMtxMulLinReg : TMtxComponent
    {

        #region VCL Compatibility
        [CLSCompliant(false), ComVisible(false)]
        public partial class __Class : TMtxComponent.__Class
        {
            /// <summary>
            /// Hides the base Instance. TMtxStepwiseReg's metaclass in turn hides this one and
            /// names it as its parent.
            /// </summary>
            internal static new volatile TMtxMulLinReg.__Class Instance;
            public __Class()
            {
                FInstanceTypeHandle = typeof(TMtxMulLinReg).TypeHandle;
                // Links to the TMtxComponent metaclass. TMtxStepwiseReg's metaclass links to this
                // one, so the chain has three levels.
                FClassParent = TMtxComponent.__Class.Instance;
            }
            static __Class()
            {
                // Creates the shared TMtxMulLinReg metaclass instance, then runs the outer type's
                // static constructor.
                Instance = new TMtxMulLinReg.__Class();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMtxMulLinReg).TypeHandle);
            }

            /// <summary>
            /// Overrides the base factory. TMtxStepwiseReg's metaclass overrides it again.
            /// </summary>
            public override object ObjectFactory(Component AOwner)
            {
                object result = new TMtxMulLinReg(AOwner);
                return result;
            }
            /// <summary>
            /// Declared virtual here, which is what allows the override in TMtxStepwiseReg.__Class.
            /// </summary>
            public virtual object ObjectFactory(IContainer aContainer)
            {
                object result = new TMtxMulLinReg(aContainer);
                return result;
            }
            /// <summary>
            /// Also virtual, and likewise overridden by the TMtxStepwiseReg metaclass.
            /// </summary>
            public virtual object ObjectFactory()
            {
                object result = new TMtxMulLinReg();
                return result;
            }
        }

        #endregion VCL Compatibility
    }

    [ToolboxItem(true)]
    [Borland.Delphi.TUnitName("Zalveria.Stats.StatTools")]
    [ToolboxBitmap(typeof(TMtxPCA), "TMtxPCA.bmp")]
    public partial class TMtxPCA : TMtxComponent
    {

        #region VCL Compatibility
        [CLSCompliant(false), ComVisible(false)]
        public partial class __Class : TMtxComponent.__Class
        {
            /// <summary>
            /// Hides the base Instance with the TMtxPCA metaclass.
            /// </summary>
            internal static new volatile TMtxPCA.__Class Instance;
            public __Class()
            {
                FInstanceTypeHandle = typeof(TMtxPCA).TypeHandle;
                // Links FClassParent to the TMtxComponent metaclass.
                FClassParent = TMtxComponent.__Class.Instance;
            }
            static __Class()
            {
                // Creates the shared instance, then runs TMtxPCA's static constructor.
                Instance = new TMtxPCA.__Class();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMtxPCA).TypeHandle);
            }

            /// <summary>
            /// Overrides the base owner-based factory to create a TMtxPCA.
            /// </summary>
            public override object ObjectFactory(Component AOwner)
            {
                object result = new TMtxPCA(AOwner);
                return result;
            }
            /// <summary>
            /// Container-based overload, virtual.
            /// </summary>
            public virtual object ObjectFactory(IContainer aContainer)
            {
                object result = new TMtxPCA(aContainer);
                return result;
            }
            /// <summary>
            /// Parameterless overload.
            /// </summary>
            public virtual object ObjectFactory()
            {
                object result = new TMtxPCA();
                return result;
            }
        }

        #endregion VCL Compatibility
    }

    [ToolboxItem(true)]
    [Borland.Delphi.TUnitName("Zalveria.Stats.StatTools")]
    [ToolboxBitmap(typeof(TMtxLogistReg), "TMtxLogistReg.bmp")]
    public partial class TMtxLogistReg : TMtxComponent
    {

        #region VCL Compatibility
        [CLSCompliant(false), ComVisible(false)]
        public partial class __Class : TMtxComponent.__Class
        {
            /// <summary>
            /// Hides the base Instance with the TMtxLogistReg metaclass.
            /// </summary>
            internal static new volatile TMtxLogistReg.__Class Instance;
            public __Class()
            {
                FInstanceTypeHandle = typeof(TMtxLogistReg).TypeHandle;
                // Links FClassParent to the TMtxComponent metaclass.
                FClassParent = TMtxComponent.__Class.Instance;
            }
            static __Class()
            {
                // Creates the shared instance, then runs TMtxLogistReg's static constructor.
                Instance = new TMtxLogistReg.__Class();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMtxLogistReg).TypeHandle);
            }

            /// <summary>
            /// Overrides the base factory to create a TMtxLogistReg.
            /// </summary>
            public override object ObjectFactory(Component AOwner)
            {
                object result = new TMtxLogistReg(AOwner);
                return result;
            }
            /// <summary>
            /// Container-based overload, virtual.
            /// </summary>
            public virtual object ObjectFactory(IContainer aContainer)
            {
                object result = new TMtxLogistReg(aContainer);
                return result;
            }
            /// <summary>
            /// Parameterless overload.
            /// </summary>
            public virtual object ObjectFactory()
            {
                object result = new TMtxLogistReg();
                return result;
            }
        }

        #endregion VCL Compatibility
    }

    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [Borland.Delphi.TUnitName("Zalveria.Stats.StatTools")]
    public partial class TBinaryTestTable : MarshalByRefObject
    {

        #region VCL Compatibility
        [CLSCompliant(false), ComVisible(false)]
        public partial class __Class : Borland.Delphi.TClass
        {
            /// <summary>
            /// TBinaryTestTable derives from MarshalByRefObject rather than TMtxComponent, so its
            /// metaclass derives from TClass and has no owner or container factories.
            /// </summary>
            internal static volatile TBinaryTestTable.__Class Instance;
            public __Class()
            {
                // Sets only the type handle. No parent link is set because TClass is the direct
                // base here.
                FInstanceTypeHandle = typeof(TBinaryTestTable).TypeHandle;
            }
            static __Class()
            {
                // Creates the shared instance, then runs TBinaryTestTable's static constructor.
                Instance = new TBinaryTestTable.__Class();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TBinaryTestTable).TypeHandle);
            }

            /// <summary>
            /// Builds a TBinaryTestTable with its parameterless constructor.
            /// </summary>
            public virtual object ObjectFactory()
            {
                object result = new TBinaryTestTable();
                return result;
            }
        }

        #endregion VCL Compatibility
    }

    [ToolboxItem(true)]
    [Borland.Delphi.TUnitName("Zalveria.Stats.StatTools")]
    [ToolboxBitmap(typeof(TMtxBinaryTest), "TMtxBinaryTest.bmp")]
    public partial class TMtxBinaryTest : TMtxComponent
    {

        #region VCL Compatibility
        [CLSCompliant(false), ComVisible(false)]
        public partial class __Class : TMtxComponent.__Class
        {
            /// <summary>
            /// Hides the base Instance with the TMtxBinaryTest metaclass.
            /// </summary>
            internal static new volatile TMtxBinaryTest.__Class Instance;
            public __Class()
            {
                FInstanceTypeHandle = typeof(TMtxBinaryTest).TypeHandle;
                // Links FClassParent to the TMtxComponent metaclass.
                FClassParent = TMtxComponent.__Class.Instance;
            }
            static __Class()
            {
                // Creates the shared instance, then runs TMtxBinaryTest's static constructor.
                Instance = new TMtxBinaryTest.__Class();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMtxBinaryTest).TypeHandle);
            }

            /// <summary>
            /// Overrides the base factory to create a TMtxBinaryTest.
            /// </summary>
            public override object ObjectFactory(Component AOwner)
            {
                object result = new TMtxBinaryTest(AOwner);
                return result;
            }
            /// <summary>
            /// Container-based overload, virtual.
            /// </summary>
            public virtual object ObjectFactory(IContainer aContainer)
            {
                object result = new TMtxBinaryTest(aContainer);
                return result;
            }
            /// <summary>
            /// Parameterless overload.
            /// </summary>
            public virtual object ObjectFactory()
            {
                object result = new TMtxBinaryTest();
                return result;
            }
        }

        #endregion VCL Compatibility
    }

    [ToolboxItem(true)]
    [Borland.Delphi.TUnitName("Zalveria.Stats.StatTools")]
    [ToolboxBitmap(typeof(TMtxMDScaling), "TMtxMDScaling.bmp")]
    public partial class TMtxMDScaling : TMtxComponent
    {

        #region VCL Compatibility
        [CLSCompliant(false), ComVisible(false)]
        public partial class __Class : TMtxComponent.__Class
        {
            /// <summary>
            /// Hides the base Instance with the TMtxMDScaling metaclass.
            /// </summary>
            internal static new volatile TMtxMDScaling.__Class Instance;
            public __Class()
            {
                FInstanceTypeHandle = typeof(TMtxMDScaling).TypeHandle;
                // Links FClassParent to the TMtxComponent metaclass.
                FClassParent = TMtxComponent.__Class.Instance;
            }
            static __Class()
            {
                // Creates the shared instance, then runs TMtxMDScaling's static constructor.
                Instance = new TMtxMDScaling.__Class();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMtxMDScaling).TypeHandle);
            }

            /// <summary>
            /// Overrides the base factory to create a TMtxMDScaling.
            /// </summary>
            public override object ObjectFactory(Component AOwner)
            {
                object result = new TMtxMDScaling(AOwner);
                return result;
            }
            /// <summary>
            /// Container-based overload, virtual.
            /// </summary>
            public virtual object ObjectFactory(IContainer aContainer)
            {
                object result = new TMtxMDScaling(aContainer);
                return result;
            }
            /// <summary>
            /// Parameterless overload.
            /// </summary>
            public virtual object ObjectFactory()
            {
                object result = new TMtxMDScaling();
                return result;
            }
        }

        #endregion VCL Compatibility
    }

    [ToolboxItem(true)]
    [Borland.Delphi.TUnitName("Zalveria.Stats.StatTools")]
    [ToolboxBitmap(typeof(TMtxStepwiseReg), "TMtxStepwiseReg.bmp")]
    public partial class TMtxStepwiseReg : TMtxMulLinReg
    {

        #region VCL Compatibility
        [CLSCompliant(false), ComVisible(false)]
        public new partial class __Class : TMtxMulLinReg.__Class
        {
            /// <summary>
            /// Hides TMtxMulLinReg.__Class.Instance. The outer __Class is itself declared new
            /// because the base class TMtxMulLinReg already has a nested __Class.
            /// </summary>
            internal static new volatile TMtxStepwiseReg.__Class Instance;
            public __Class()
            {
                FInstanceTypeHandle = typeof(TMtxStepwiseReg).TypeHandle;
                // The parent is the TMtxMulLinReg metaclass, not TMtxComponent's, because
                // TMtxStepwiseReg derives from TMtxMulLinReg.
                FClassParent = TMtxMulLinReg.__Class.Instance;
            }
            static __Class()
            {
                // Creates the shared instance, then runs TMtxStepwiseReg's static constructor.
                Instance = new TMtxStepwiseReg.__Class();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMtxStepwiseReg).TypeHandle);
            }

            /// <summary>
            /// Overrides the owner-based factory from TMtxMulLinReg.__Class, so calls through
            /// either metaclass type create a TMtxStepwiseReg.
            /// </summary>
            public override object ObjectFactory(Component AOwner)
            {
                object result = new TMtxStepwiseReg(AOwner);
                return result;
            }
            /// <summary>
            /// override, not virtual: this overload was introduced as virtual in
            /// TMtxMulLinReg.__Class, and overriding it here replaces that version.
            /// </summary>
            public override object ObjectFactory(IContainer aContainer)
            {
                object result = new TMtxStepwiseReg(aContainer);
                return result;
            }
            /// <summary>
            /// Also overrides the TMtxMulLinReg version, so all three factory overloads return
            /// TMtxStepwiseReg.
            /// </summary>
            public override object ObjectFactory()
            {
                object result = new TMtxStepwiseReg();
                return result;
            }
        }

        #endregion VCL Compatibility
    }

}

namespace Zalveria.Stats
{

    /// <summary>
    /// LayoutKind.Auto lets the runtime choose the field order and packing, so the in-memory layout
    /// of this struct is not fixed and it cannot be passed to unmanaged code.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct DistributionState
    {
        /// <summary>
        /// A single TDistribution value, held in the struct.
        /// </summary>
        public TDistribution dist;
    }

    /// <summary>
    /// Auto layout lets the runtime reorder these four fields freely.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct SortState
    {
        public int k;
        /// <summary>
        /// XSort is the only reference-typed field here. Copying the struct copies the reference,
        /// not the vector.
        /// </summary>
        public TVec XSort;
        public int n;
        public double d;
    }

    /// <summary>
    /// Holds two counters and two collections. SRanks is a plain array, so copies of the struct
    /// share the same array.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct RankState
    {
        public double SumRanks;
        public double[] SRanks;
        public TVec IndVec;
        public int j;
    }

    /// <summary>
    /// A single int field under automatic layout. Like any new struct, it starts at zero.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct ReplicationState
    {
        public int Replications;
    }
}
