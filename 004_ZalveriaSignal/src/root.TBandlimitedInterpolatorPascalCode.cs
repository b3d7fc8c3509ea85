/*
 * Gives TBandlimitedInterpolator the nested helper bh. bh records the interpolator's type handle,
 * links to the parent in ad.fw and creates interpolators through three factory overloads. Its
 * static constructor keeps one bh in gy and then forces TBandlimitedInterpolator's type
 * initializer. The component is visible in the toolbox with its own bitmap.
 * TVariableBandlimitedInterpolator derives from this class.
 */
namespace Zalveria.Signal
{
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using JalraVik;
using Borland.Delphi;

[ToolboxBitmap(typeof(TBandlimitedInterpolator), @"TBandlimitedInterpolator.bmp")]
[TUnitName(@"Zalveria.Signal.SignalProcessing")]
[ToolboxItem(true)]

    public partial class TBandlimitedInterpolator : TSignal
    {    [CLSCompliant(false)]
            [ComVisible(false)]
            public partial class bh : ad
            {    public bh() : 
                        base()
                    {    FInstanceTypeHandle = typeof(TBandlimitedInterpolator).TypeHandle;
                        this.FClassParent = ad.fw;
                    }
                    static bh()
                    {    gy = new TBandlimitedInterpolator.bh();
                        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TBandlimitedInterpolator).TypeHandle);
                    }
                    /// <summary>
                    /// This overload overrides the base helper's version, so it answers base-typed
                    /// calls with an interpolator owned by AOwner.
                    /// </summary>
                    public override object __n44d8890f883820620ec58307(Component AOwner)
                    {    object Result = ((object)(new TBandlimitedInterpolator(AOwner)));
                        return Result;
                    }
                    public virtual object __n44d8890f883820620ec58307()
                    {    object Result = ((object)(new TBandlimitedInterpolator()));
                        return Result;
                    }
                    public virtual object __n44d8890f883820620ec58307(IContainer Container)
                    {    object Result = ((object)(new TBandlimitedInterpolator(Container)));
                        return Result;
                    }
            }
    }
}
