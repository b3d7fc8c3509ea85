/*
 * Gives TSignalBandpass the helper bm, derived from TSignalDemodulator's helper bk. bm records the
 * bandpass type handle, links to bk.hb and builds bandpass components through three factory
 * overloads. The static constructor keeps one bm in hd and runs TSignalBandpass's initializer.
 */
namespace Zalveria.Signal
{
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using JalraVik;
using Borland.Delphi;

[ToolboxBitmap(typeof(TSignalBandpass), @"TSignalBandpass.bmp")]
[TUnitName(@"Zalveria.Signal.SignalProcessing")]
[ToolboxItem(true)]

    public partial class TSignalBandpass : TSignalDemodulator
    {    [ComVisible(false)]
            [CLSCompliant(false)]
            public partial class bm : bk
            {    public bm() : 
                        base()
                    {    FInstanceTypeHandle = typeof(TSignalBandpass).TypeHandle;
                        // bk.hb is the TSignalDemodulator.bk instance. Its own parent is bj.ha, so
                        // the parent chain runs bm, bk, bj and then ad.fw.
                        this.FClassParent = bk.hb;
                    }
                    static bm()
                    {    hd = new TSignalBandpass.bm();
                        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSignalBandpass).TypeHandle);
                    }
                    public override object __n44d8890f883820620ec58307(Component AOwner)
                    {    object Result = ((object)(new TSignalBandpass(AOwner)));
                        return Result;
                    }
                    public virtual object __n44d8890f883820620ec58307()
                    {    object Result = ((object)(new TSignalBandpass()));
                        return Result;
                    }
                    public virtual object __n44d8890f883820620ec58307(IContainer Container)
                    {    object Result = ((object)(new TSignalBandpass(Container)));
                        return Result;
                    }
            }
    }
}
