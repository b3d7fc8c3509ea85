/*
 * Gives TSignalEnvelopeDetector the helper bo, derived from TSignalDecimator's helper bg. bo
 * records the detector's type handle, links to its parent and builds detectors through three
 * factory overloads. The static constructor keeps a single bo in hf and then runs the detector's
 * type initializer. The component appears in the toolbox with its own bitmap.
 */
namespace Zalveria.Signal
{
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using JalraVik;
using Borland.Delphi;

[ToolboxBitmap(typeof(TSignalEnvelopeDetector), @"TSignalEnvelopeDetector.bmp")]
[TUnitName(@"Zalveria.Signal.SignalProcessing")]
[ToolboxItem(true)]

    public partial class TSignalEnvelopeDetector : TSignalDecimator
    {    [CLSCompliant(false)]
            [ComVisible(false)]
            public partial class bo : bg
            {    public bo() : 
                        base()
                    {    FInstanceTypeHandle = typeof(TSignalEnvelopeDetector).TypeHandle;
                        // bg.gx is the TSignalDecimator.bg instance that bg's static constructor
                        // sets. Touching it here makes sure the decimator helper exists before it
                        // is linked.
                        this.FClassParent = bg.gx;
                    }
                    static bo()
                    {    hf = new TSignalEnvelopeDetector.bo();
                        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSignalEnvelopeDetector).TypeHandle);
                    }
                    public override object __n44d8890f883820620ec58307(Component AOwner)
                    {    object Result = ((object)(new TSignalEnvelopeDetector(AOwner)));
                        return Result;
                    }
                    public virtual object __n44d8890f883820620ec58307()
                    {    object Result = ((object)(new TSignalEnvelopeDetector()));
                        return Result;
                    }
                    public virtual object __n44d8890f883820620ec58307(IContainer Container)
                    {    object Result = ((object)(new TSignalEnvelopeDetector(Container)));
                        return Result;
                    }
            }
    }
}
