/*
 * Gives TSignalInterpolator the helper bf, derived from TSignalMultiRate's helper be. bf records
 * the interpolator's type handle and links to be.gv as its parent. Its static constructor keeps
 * one bf in gw and runs the interpolator's initializer. Unlike be, whose overloads return null,
 * all three of bf's overloads return new TSignalInterpolator objects.
 */
namespace Zalveria.Signal
{
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using JalraVik;
using Borland.Delphi;

[ToolboxBitmap(typeof(TSignalInterpolator), @"TSignalInterpolator.bmp")]
[TUnitName(@"Zalveria.Signal.SignalProcessing")]
[ToolboxItem(true)]

    public partial class TSignalInterpolator : TSignalMultiRate
    {    [CLSCompliant(false)]
            [ComVisible(false)]
            public partial class bf : be
            {    public bf() : 
                        base()
                    {    FInstanceTypeHandle = typeof(TSignalInterpolator).TypeHandle;
                        // be.gv is the be instance set in TSignalMultiRate.be's static
                        // constructor; reading it forces that constructor to run first.
                        this.FClassParent = be.gv;
                    }
                    static bf()
                    {    gw = new TSignalInterpolator.bf();
                        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSignalInterpolator).TypeHandle);
                    }
                    public override object __n44d8890f883820620ec58307(Component AOwner)
                    {    object Result = ((object)(new TSignalInterpolator(AOwner)));
                        return Result;
                    }
                    public virtual object __n44d8890f883820620ec58307()
                    {    object Result = ((object)(new TSignalInterpolator()));
                        return Result;
                    }
                    public virtual object __n44d8890f883820620ec58307(IContainer Container)
                    {    object Result = ((object)(new TSignalInterpolator(Container)));
                        return Result;
                    }
            }
    }
}
