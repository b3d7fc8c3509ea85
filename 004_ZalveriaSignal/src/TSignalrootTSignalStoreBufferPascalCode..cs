/*
 * Gives TSignalStoreBuffer the nested helper bq. bq records the buffer's type handle, links to the
 * parent in ad.fw and creates store buffers through three factory overloads. The static
 * constructor stores the single bq in hh and then forces TSignalStoreBuffer's own type
 * initializer. The buffer is listed in the toolbox with its bitmap.
 */
namespace Zalveria.Signal
{
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using JalraVik;
using Borland.Delphi;

[ToolboxBitmap(typeof(TSignalStoreBuffer), @"TSignalStoreBuffer.bmp")]
[TUnitName(@"Zalveria.Signal.SignalProcessing")]
[ToolboxItem(true)]

    public partial class TSignalStoreBuffer : TSignal
    {    [CLSCompliant(false)]
            [ComVisible(false)]
            public partial class bq : ad
            {    public bq() : 
                        base()
                    {    FInstanceTypeHandle = typeof(TSignalStoreBuffer).TypeHandle;
                        this.FClassParent = ad.fw;
                    }
                    static bq()
                    {    hh = new TSignalStoreBuffer.bq();
                        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSignalStoreBuffer).TypeHandle);
                    }
                    /// <summary>
                    /// Only this overload overrides the base helper, so base-typed callers reach it
                    /// and get a buffer owned by AOwner.
                    /// </summary>
                    public override object __n44d8890f883820620ec58307(Component AOwner)
                    {    object Result = ((object)(new TSignalStoreBuffer(AOwner)));
                        return Result;
                    }
                    public virtual object __n44d8890f883820620ec58307()
                    {    object Result = ((object)(new TSignalStoreBuffer()));
                        return Result;
                    }
                    public virtual object __n44d8890f883820620ec58307(IContainer Container)
                    {    object Result = ((object)(new TSignalStoreBuffer(Container)));
                        return Result;
                    }
            }
    }
}
