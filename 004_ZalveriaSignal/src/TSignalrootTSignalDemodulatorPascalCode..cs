/*
 * Gives TSignalDemodulator the helper bk, which derives from TSignalRateConverter's helper bj. bk
 * records the demodulator's type handle, links to the parent and creates demodulators through
 * three factory overloads. Its static constructor stores one bk in hb and then runs
 * TSignalDemodulator's initializer. TSignalBandpass.bm later uses bk.hb as its own parent.
 */
namespace Zalveria.Signal
{
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using JalraVik;
using Borland.Delphi;

[ToolboxBitmap(typeof(TSignalDemodulator), @"TSignalDemodulator.bmp")]
[TUnitName(@"Zalveria.Signal.SignalProcessing")]
[ToolboxItem(true)]

    public partial class TSignalDemodulator : TSignalRateConverter
    {    [CLSCompliant(false)]
            [ComVisible(false)]
            public partial class bk : bj
            {    public bk() : 
                        base()
                    {    FInstanceTypeHandle = typeof(TSignalDemodulator).TypeHandle;
                        // bj.ha is the bj instance that TSignalRateConverter.bj's static
                        // constructor creates. Reading it forces that constructor first, so the
                        // chain runs bk to bj to ad.fw.
                        this.FClassParent = bj.ha;
                    }
                    static bk()
                    {    hb = new TSignalDemodulator.bk();
                        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSignalDemodulator).TypeHandle);
                    }
                    public override object __n44d8890f883820620ec58307(Component AOwner)
                    {    object Result = ((object)(new TSignalDemodulator(AOwner)));
                        return Result;
                    }
                    public virtual object __n44d8890f883820620ec58307()
                    {    object Result = ((object)(new TSignalDemodulator()));
                        return Result;
                    }
                    public virtual object __n44d8890f883820620ec58307(IContainer Container)
                    {    object Result = ((object)(new TSignalDemodulator(Container)));
                        return Result;
                    }
            }
    }
}
