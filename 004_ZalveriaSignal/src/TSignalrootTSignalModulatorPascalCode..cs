/*
 * Gives TSignalModulator the helper bl, derived from TSignalRateConverter's helper bj. bl stores
 * the modulator's type handle, links to bj.ha and creates modulators through three factory
 * overloads. The static constructor saves one bl in hc before forcing TSignalModulator's type
 * initializer. The component is shown in the toolbox with its bitmap.
 */
namespace Zalveria.Signal
{
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using JalraVik;
using Borland.Delphi;

[ToolboxBitmap(typeof(TSignalModulator), @"TSignalModulator.bmp")]
[TUnitName(@"Zalveria.Signal.SignalProcessing")]
[ToolboxItem(true)]

    public partial class TSignalModulator : TSignalRateConverter
    {    [CLSCompliant(false)]
            [ComVisible(false)]
            public partial class bl : bj
            {    public bl() : 
                        base()
                    {    FInstanceTypeHandle = typeof(TSignalModulator).TypeHandle;
                        // bj.ha holds the instance that TSignalRateConverter.bj's static
                        // constructor creates. TSignalModulator's helper shares that parent with
                        // the demodulator and variable-rate helpers.
                        this.FClassParent = bj.ha;
                    }
                    static bl()
                    {    hc = new TSignalModulator.bl();
                        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSignalModulator).TypeHandle);
                    }
                    public override object __n44d8890f883820620ec58307(Component AOwner)
                    {    object Result = ((object)(new TSignalModulator(AOwner)));
                        return Result;
                    }
                    public virtual object __n44d8890f883820620ec58307()
                    {    object Result = ((object)(new TSignalModulator()));
                        return Result;
                    }
                    public virtual object __n44d8890f883820620ec58307(IContainer Container)
                    {    object Result = ((object)(new TSignalModulator(Container)));
                        return Result;
                    }
            }
    }
}
