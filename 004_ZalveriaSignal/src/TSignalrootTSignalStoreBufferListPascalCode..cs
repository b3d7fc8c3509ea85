/*
 * Provides TSignalStoreBufferList with the helper br. br records the list's type handle and the
 * parent from ai.gb, and it builds store-buffer lists through three factory overloads. Its static
 * constructor keeps one br in hi and runs the list's initializer. The attributes place the list in
 * the toolbox and send its design-time code through ZalveriaControlSerializer.
 */
namespace Zalveria.Signal
{
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using JalraVik;
using JalraVik.Controls;
using Borland.Delphi;
using System.ComponentModel.Design.Serialization;

[DesignerSerializer(typeof(ZalveriaControlSerializer), typeof(CodeDomSerializer))]
[ToolboxItem(true)]
[ToolboxBitmap(typeof(TSignalStoreBufferList), @"TSignalStoreBufferList.bmp")]
[TUnitName(@"Zalveria.Signal.SignalProcessing")]

    public partial class TSignalStoreBufferList : TSignalList
    {    [ComVisible(false)]
            [CLSCompliant(false)]
            public partial class br : ai
            {    public br() : 
                        base()
                    {    FInstanceTypeHandle = typeof(TSignalStoreBufferList).TypeHandle;
                        this.FClassParent = ai.gb;
                    }
                    /// <summary>
                    /// Setting hi first and then calling RunClassConstructor leaves both the helper
                    /// and TSignalStoreBufferList initialized. RunClassConstructor returns at once
                    /// if the list type was already set up.
                    /// </summary>
                    static br()
                    {    hi = new TSignalStoreBufferList.br();
                        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSignalStoreBufferList).TypeHandle);
                    }
                    public virtual object __n44d8890f883820620ec58307()
                    {    object Result = ((object)(new TSignalStoreBufferList()));
                        return Result;
                    }
                    public virtual object __n44d8890f883820620ec58307(IContainer Container)
                    {    object Result = ((object)(new TSignalStoreBufferList(Container)));
                        return Result;
                    }
                    public override object __n44d8890f883820620ec58307(Component AOwner)
                    {    object Result = ((object)(new TSignalStoreBufferList(AOwner)));
                        return Result;
                    }
            }
    }
}
