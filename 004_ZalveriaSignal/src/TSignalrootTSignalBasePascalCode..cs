/*
 * Attaches be to the abstract TSignalMultiRate. be records the type handle and links to the parent
 * held in ad.fw. Its static constructor stores the single be instance in gv and then forces
 * TSignalMultiRate's initializer. TSignalInterpolator.bf and TSignalDecimator.bg both take be.gv
 * as their parent link. The class stays out of the toolbox.
 */
namespace Zalveria.Signal
{
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using JalraVik;
using Borland.Delphi;

[TUnitName(@"Zalveria.Signal.SignalProcessing")]
[ToolboxItem(false)]

    /// <summary>Base class for all TSignalMultiRate-derivatives</summary>
    public abstract partial class TSignalMultiRate : TSignal
    {    [CLSCompliant(false)]
            [ComVisible(false)]
            public partial class be : ad
            {    public be() : 
                        base()
                    {    FInstanceTypeHandle = typeof(TSignalMultiRate).TypeHandle;
                        this.FClassParent = ad.fw;
                    }
                    static be()
                    {    gv = new TSignalMultiRate.be();
                        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSignalMultiRate).TypeHandle);
                    }
                    /// <summary>
                    /// Every factory overload here returns null, because an abstract class cannot
                    /// be instantiated. Callers get no TSignalMultiRate object and must handle the
                    /// null.
                    /// </summary>
                    public override object __n44d8890f883820620ec58307(Component AOwner)
                    {    object Result = null;
                        return Result;
                    }
                    public virtual object __n44d8890f883820620ec58307()
                    {    object Result = null;
                        return Result;
                    }
                    public virtual object __n44d8890f883820620ec58307(IContainer Container)
                    {    object Result = null;
                        return Result;
                    }
            }
    }
}
