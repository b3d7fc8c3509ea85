/*
 * Gives TSignalRateConverter the helper bj. bj records the converter's type handle, links to the
 * parent in ad.fw and creates converters through three factory overloads. Its static constructor
 * keeps one bj in ha and then forces TSignalRateConverter's initializer. The demodulator,
 * modulator and variable-rate helpers all derive from bj and take bj.ha as their parent.
 */
namespace Zalveria.Signal
{
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using JalraVik;
using Borland.Delphi;

[ToolboxBitmap(typeof(TSignalRateConverter), @"TSignalRateConverter.bmp")]
[TUnitName(@"Zalveria.Signal.SignalProcessing")]
[ToolboxItem(true)]

    public partial class TSignalRateConverter : TSignal
    {    [CLSCompliant(false)]
            [ComVisible(false)]
            public partial class bj : ad
            {    public bj() : 
                        base()
                    {    FInstanceTypeHandle = typeof(TSignalRateConverter).TypeHandle;
                        this.FClassParent = ad.fw;
                    }
                    /// <summary>
                    /// The helpers for TSignalDemodulator, TSignalModulator and
                    /// TSignalVariableRateConverter read ha, so reaching it from any of them runs
                    /// this constructor first.
                    /// </summary>
                    static bj()
                    {    ha = new TSignalRateConverter.bj();
                        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSignalRateConverter).TypeHandle);
                    }
                    public override object __n44d8890f883820620ec58307(Component AOwner)
                    {    object Result = ((object)(new TSignalRateConverter(AOwner)));
                        return Result;
                    }
                    public virtual object __n44d8890f883820620ec58307()
                    {    object Result = ((object)(new TSignalRateConverter()));
                        return Result;
                    }
                    public virtual object __n44d8890f883820620ec58307(IContainer Container)
                    {    object Result = ((object)(new TSignalRateConverter(Container)));
                        return Result;
                    }
            }
    }
}
