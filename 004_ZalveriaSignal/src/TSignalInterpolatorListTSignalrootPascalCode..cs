/*
 * Gives TSignalInterpolatorList its nested helper cd. cd stores the list's type handle and the
 * parent helper taken from ai.gb, and it creates TSignalInterpolatorList objects through three
 * factory overloads. The static constructor keeps one cd instance in hr and forces the list type's
 * initializer. The attributes list the component in the toolbox and serialize it through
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

[DesignerSerializer(typeof(ZalveriaControlSerializer), typeof(CodeDomSerializer))]
[ToolboxItem(true)]
[ToolboxBitmap(typeof(TSignalInterpolatorList), @"TSignalInterpolatorList.bmp")]
[TUnitName(@"Zalveria.Signal.SignalProcessing")]

    public partial class TSignalInterpolatorList : TSignalList
    {    [ComVisible(false)]
            [CLSCompliant(false)]
            public partial class cd : ai
            {    public cd() : 
                        base()
                    {    FInstanceTypeHandle = typeof(TSignalInterpolatorList).TypeHandle;
                        this.FClassParent = ai.gb;
                    }
                    static cd()
                    {    hr = new TSignalInterpolatorList.cd();
                        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSignalInterpolatorList).TypeHandle);
                    }
                    public virtual object __n44d8890f883820620ec58307()
                    {    object Result = ((object)(new TSignalInterpolatorList()));
                        return Result;
                    }
                    public virtual object __n44d8890f883820620ec58307(IContainer Container)
                    {    object Result = ((object)(new TSignalInterpolatorList(Container)));
                        return Result;
                    }
                    /// <summary>
                    /// This is the only overload marked override. A caller holding this helper
                    /// through its base type reaches this version and gets a list owned by AOwner.
                    /// The parameterless and IContainer forms are new virtual members declared
                    /// here.
                    /// </summary>
                    public override object __n44d8890f883820620ec58307(Component AOwner)
                    {    object Result = ((object)(new TSignalInterpolatorList(AOwner)));
                        return Result;
                    }
            }
    }
}
