/*
 * Pairs TSignalIncBufferList with the helper bx. bx stores the list's type handle and the parent
 * taken from ai.gb, and it builds new lists through three factory overloads. The static
 * constructor saves a single bx in ho and then forces the list's type initializer. The attributes
 * show the list in the toolbox and route code generation through ZalveriaControlSerializer.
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
[ToolboxBitmap(typeof(TSignalIncBufferList), @"TSignalIncBufferList.bmp")]
[TUnitName(@"Zalveria.Signal.SignalProcessing")]

    public partial class TSignalIncBufferList : TSignalList
    {    [ComVisible(false)]
            [CLSCompliant(false)]
            public partial class bx : ai
            {    public bx() : 
                        base()
                    {    FInstanceTypeHandle = typeof(TSignalIncBufferList).TypeHandle;
                        this.FClassParent = ai.gb;
                    }
                    /// <summary>
                    /// hho is written before RunClassConstructor, so TSignalIncBufferList's
                    /// initializer sees a set value if it reads ho. The whole body runs at most
                    /// once per application domain.
                    /// </summary>
                    static bx()
                    {    ho = new TSignalIncBufferList.bx();
                        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSignalIncBufferList).TypeHandle);
                    }
                    public virtual object __n44d8890f883820620ec58307()
                    {    object Result = ((object)(new TSignalIncBufferList()));
                        return Result;
                    }
                    public virtual object __n44d8890f883820620ec58307(IContainer Container)
                    {    object Result = ((object)(new TSignalIncBufferList(Container)));
                        return Result;
                    }
                    public override object __n44d8890f883820620ec58307(Component AOwner)
                    {    object Result = ((object)(new TSignalIncBufferList(AOwner)));
                        return Result;
                    }
            }
    }
}
