/*
 * Provides TSignalFilterList with the helper bu. bu keeps the list's type handle and the parent
 * from ai.gb, and it creates filter lists through three factory overloads. The static constructor
 * stores one bu in hl and runs the list's initializer. A designer named by string,
 * SignalFilterListEditor in Zalveria.Signal.Editors.dll, is resolved only when a design
 * environment loads it. Serialization goes through ZalveriaControlSerializer.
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
[Designer(@"Zalveria.Signal.SignalFilterListEditor,Zalveria.Signal.Editors.dll")]
[DesignerCategory(@"Component")]
[DesignerSerializer(typeof(ZalveriaControlSerializer), typeof(CodeDomSerializer))]
[ToolboxBitmap(typeof(TSignalFilterList), @"TSignalFilterList.bmp")]
[TUnitName(@"Zalveria.Signal.SignalProcessing")]

    public partial class TSignalFilterList : TSignalList
    {    [ComVisible(false)]
            [CLSCompliant(false)]
            public partial class bu : ai
            {    public bu() : 
                        base()
                    {    FInstanceTypeHandle = typeof(TSignalFilterList).TypeHandle;
                        this.FClassParent = ai.gb;
                    }
                    /// <summary>
                    /// Creating the instance before forcing the outer type's initializer leaves hl
                    /// set for anything that initializer touches.
                    /// </summary>
                    static bu()
                    {    hl = new TSignalFilterList.bu();
                        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSignalFilterList).TypeHandle);
                    }
                    public virtual object __n44d8890f883820620ec58307()
                    {    object Result = ((object)(new TSignalFilterList()));
                        return Result;
                    }
                    public virtual object __n44d8890f883820620ec58307(IContainer Container)
                    {    object Result = ((object)(new TSignalFilterList(Container)));
                        return Result;
                    }
                    public override object __n44d8890f883820620ec58307(Component AOwner)
                    {    object Result = ((object)(new TSignalFilterList(AOwner)));
                        return Result;
                    }
            }
    }
}
