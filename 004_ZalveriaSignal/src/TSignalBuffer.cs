/*
 * Defines bp, a nested helper for TSignalBuffer. bp records TSignalBuffer's runtime type handle,
 * links itself to a parent helper and builds TSignalBuffer objects through three factory
 * overloads. Its static constructor creates the single bp instance and then forces TSignalBuffer's
 * own type initializer to run. After the first touch of bp, both types are therefore initialized.
 */
namespace Zalveria.Signal
{
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using JalraVik;
using Borland.Delphi;

[ToolboxBitmap(typeof(TSignalBuffer), @"TSignalBuffer.bmp")]
[TUnitName(@"Zalveria.Signal.SignalProcessing")]
[ToolboxItem(true)]

    public partial class TSignalBuffer : TSignal
    {    [CLSCompliant(false)]
            [ComVisible(false)]
            public partial class bp : ad
            {    public bp() : 
                        base()
                    {    FInstanceTypeHandle = typeof(TSignalBuffer).TypeHandle;
                        // The parent link is whatever ad.fw holds at this moment; reading a static
                        // field of ad lets the runtime finish initializing ad first.
                        this.FClassParent = ad.fw;
                    }
                    static bp()
                    {    hg = new TSignalBuffer.bp();
                        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSignalBuffer).TypeHandle);
                    }
                    public override object __n44d8890f883820620ec58307(Component AOwner)
                    {    object Result = ((object)(new TSignalBuffer(AOwner)));
                        return Result;
                    }
                    public virtual object __n44d8890f883820620ec58307()
                    {    object Result = ((object)(new TSignalBuffer()));
                        return Result;
                    }
                    public virtual object __n44d8890f883820620ec58307(IContainer Container)
                    {    object Result = ((object)(new TSignalBuffer(Container)));
                        return Result;
                    }
            }
    }
}
