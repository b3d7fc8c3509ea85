/*
 * Declares the helper bg for TSignalDecimator, derived from TSignalMultiRate's helper be. bg
 * records the decimator's type handle, links to be.gv and builds decimators through three factory
 * overloads. Its static constructor keeps one bg in gx and runs the decimator's initializer.
 * TSignalEnvelopeDetector.bo uses bg.gx as its own parent.
 */
namespace Zalveria.Signal
{
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using JalraVik;
using Borland.Delphi;

[ToolboxBitmap(typeof(TSignalDecimator), @"TSignalDecimator.bmp")]
[TUnitName(@"Zalveria.Signal.SignalProcessing")]
[ToolboxItem(true)]

    public partial class TSignalDecimator : TSignalMultiRate
    {    [ComVisible(false)]
            [CLSCompliant(false)]
            public partial class bg : be
            {    public bg() : 
                        base()
                    {    FInstanceTypeHandle = typeof(TSignalDecimator).TypeHandle;
                        // be.gv is set by TSignalMultiRate.be's static constructor. Reading it
                        // here runs that constructor if it has not run yet.
                        this.FClassParent = be.gv;
                    }
                    static bg()
                    {    gx = new TSignalDecimator.bg();
                        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSignalDecimator).TypeHandle);
                    }
                    public override object __n44d8890f883820620ec58307(Component AOwner)
                    {    object Result = ((object)(new TSignalDecimator(AOwner)));
                        return Result;
                    }
                    public virtual object __n44d8890f883820620ec58307()
                    {    object Result = ((object)(new TSignalDecimator()));
                        return Result;
                    }
                    public virtual object __n44d8890f883820620ec58307(IContainer Container)
                    {    object Result = ((object)(new TSignalDecimator(Container)));
                        return Result;
                    }
            }
    }
}
