/*
 * Pairs TSignalDecBufferList with the nested helper ca. ca holds the list's type handle and the
 * parent from ai.gb, and it creates list instances through three factory overloads. The static
 * constructor builds one ca in hp and then runs the list's type initializer. The attributes give
 * toolbox visibility, a bitmap and CodeDom serialization through ZalveriaControlSerializer.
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
[ToolboxBitmap(typeof(TSignalDecBufferList), @"TSignalDecBufferList.bmp")]
[TUnitName(@"Zalveria.Signal.SignalProcessing")]

    public partial class TSignalDecBufferList : TSignalList
    {    [ComVisible(false)]
            [CLSCompliant(false)]
            public partial class ca : ai
            {    public ca() : 
                        base()
                    {    FInstanceTypeHandle = typeof(TSignalDecBufferList).TypeHandle;
                        this.FClassParent = ai.gb;
                    }
                    /// <summary>
                    /// Assigning hp before RunClassConstructor means the instance exists even if
                    /// TSignalDecBufferList's initializer reads it. A second call finds the
                    /// initializer already run and returns.
                    /// </summary>
                    static ca()
                    {    hp = new TSignalDecBufferList.ca();
                        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSignalDecBufferList).TypeHandle);
                    }
                    public virtual object __n44d8890f883820620ec58307()
                    {    object Result = ((object)(new TSignalDecBufferList()));
                        return Result;
                    }
                    public virtual object __n44d8890f883820620ec58307(IContainer Container)
                    {    object Result = ((object)(new TSignalDecBufferList(Container)));
                        return Result;
                    }
                    public override object __n44d8890f883820620ec58307(Component AOwner)
                    {    object Result = ((object)(new TSignalDecBufferList(AOwner)));
                        return Result;
                    }
            }
    }
}
