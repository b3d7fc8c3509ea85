/*
 * Gives TSignalToComplexList the helper bs. bs stores the list's type handle and the parent from
 * ai.gb, and it creates lists through three factory overloads. The static constructor keeps one bs
 * in hj and runs the list's type initializer. The class is excluded from the toolbox and sets no
 * DesignerSerializer of its own, unlike most other list types in this namespace.
 */
namespace Zalveria.Signal
{
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using JalraVik;
using Borland.Delphi;

[TUnitName(@"Zalveria.Signal.SignalProcessing")]
[ToolboxItem(false)]
[ToolboxBitmap(typeof(TSignalToComplexList), @"TSignalToComplexList.bmp")]

    public partial class TSignalToComplexList : TSignalList
    {    [ComVisible(false)]
            [CLSCompliant(false)]
            public partial class bs : ai
            {    public bs() : 
                        base()
                    {    FInstanceTypeHandle = typeof(TSignalToComplexList).TypeHandle;
                        this.FClassParent = ai.gb;
                    }
                    /// <summary>
                    /// hj is set before RunClassConstructor, so the list's initializer sees it
                    /// already assigned.
                    /// </summary>
                    static bs()
                    {    hj = new TSignalToComplexList.bs();
                        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSignalToComplexList).TypeHandle);
                    }
                    public virtual object __n44d8890f883820620ec58307()
                    {    object Result = ((object)(new TSignalToComplexList()));
                        return Result;
                    }
                    public virtual object __n44d8890f883820620ec58307(IContainer Container)
                    {    object Result = ((object)(new TSignalToComplexList(Container)));
                        return Result;
                    }
                    public override object __n44d8890f883820620ec58307(Component AOwner)
                    {    object Result = ((object)(new TSignalToComplexList(AOwner)));
                        return Result;
                    }
            }
    }
}
