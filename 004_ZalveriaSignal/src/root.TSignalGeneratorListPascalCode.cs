/*
 * Gives TSignalGeneratorList the helper bv. bv records the list's type handle and the parent from
 * ai.gb, and it creates generator lists through three factory overloads. The static constructor
 * keeps one bv in hm and runs the list's initializer. SignalGeneratorListEditor is named by string
 * as the designer and is resolved only at design time. Code generation goes through
 * ZalveriaControlSerializer.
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

[ToolboxItem(true)]
[Designer(@"Zalveria.Signal.SignalGeneratorListEditor,Zalveria.Signal.Editors.dll")]
[DesignerCategory(@"Component")]
[DesignerSerializer(typeof(ZalveriaControlSerializer), typeof(CodeDomSerializer))]
[ToolboxBitmap(typeof(TSignalGeneratorList), @"TSignalGeneratorList.bmp")]
[TUnitName(@"Zalveria.Signal.SignalProcessing")]

    public partial class TSignalGeneratorList : TSignalList
    {    [ComVisible(false)]
            [CLSCompliant(false)]
            public partial class bv : ai
            {    public bv() : 
                        base()
                    {    FInstanceTypeHandle = typeof(TSignalGeneratorList).TypeHandle;
                        this.FClassParent = ai.gb;
                    }
                    static bv()
                    {    hm = new TSignalGeneratorList.bv();
                        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSignalGeneratorList).TypeHandle);
                    }
                    public virtual object __n44d8890f883820620ec58307()
                    {    object Result = ((object)(new TSignalGeneratorList()));
                        return Result;
                    }
                    public virtual object __n44d8890f883820620ec58307(IContainer Container)
                    {    object Result = ((object)(new TSignalGeneratorList(Container)));
                        return Result;
                    }
                    /// <summary>
                    /// The only override among the factory overloads, so base-typed callers get a
                    /// list owned by AOwner. The parameterless and IContainer forms are new virtual
                    /// members declared on bv.
                    /// </summary>
                    public override object __n44d8890f883820620ec58307(Component AOwner)
                    {    object Result = ((object)(new TSignalGeneratorList(AOwner)));
                        return Result;
                    }
            }
    }
}
