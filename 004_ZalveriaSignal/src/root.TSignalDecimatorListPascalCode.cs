/*
 * Pairs TSignalDecimatorList with the helper cc. cc stores the list's type handle and the parent
 * taken from ai.gb, and it creates decimator lists through three factory overloads. The static
 * constructor saves one cc in hq and then forces the list's type initializer. The attributes show
 * the list in the toolbox and serialize it through ZalveriaControlSerializer.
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
[ToolboxBitmap(typeof(TSignalDecimatorList), @"TSignalDecimatorList.bmp")]
[DesignerSerializer(typeof(ZalveriaControlSerializer), typeof(CodeDomSerializer))]
[TUnitName(@"Zalveria.Signal.SignalProcessing")]

    public partial class TSignalDecimatorList : TSignalList
    {    [CLSCompliant(false)]
            [ComVisible(false)]
            public partial class cc : ai
            {    public cc() : 
                        base()
                    {    FInstanceTypeHandle = typeof(TSignalDecimatorList).TypeHandle;
                        this.FClassParent = ai.gb;
                    }
                    /// <summary>
                    /// hq is filled before RunClassConstructor, so the list's initializer can find
                    /// it set. Later triggers of this constructor do not occur, because static
                    /// constructors run at most once.
                    /// </summary>
                    static cc()
                    {    hq = new TSignalDecimatorList.cc();
                        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSignalDecimatorList).TypeHandle);
                    }
                    public virtual object __n44d8890f883820620ec58307()
                    {    object Result = ((object)(new TSignalDecimatorList()));
                        return Result;
                    }
                    public virtual object __n44d8890f883820620ec58307(IContainer Container)
                    {    object Result = ((object)(new TSignalDecimatorList(Container)));
                        return Result;
                    }
                    public override object __n44d8890f883820620ec58307(Component AOwner)
                    {    object Result = ((object)(new TSignalDecimatorList(AOwner)));
                        return Result;
                    }
            }
    }
}
