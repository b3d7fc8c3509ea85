/*
 * Supplies TSignalBufferList with the nested helper bt. bt ties the list type's runtime handle to
 * a parent helper and builds new TSignalBufferList objects on request. The attributes show the
 * list in the designer toolbox with its bitmap. They also send design-time code generation through
 * ZalveriaControlSerializer, acting as a CodeDom serializer.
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
[ToolboxBitmap(typeof(TSignalBufferList), @"TSignalBufferList.bmp")]
[TUnitName(@"Zalveria.Signal.SignalProcessing")]

    public partial class TSignalBufferList : TSignalList
    {    [CLSCompliant(false)]
            [ComVisible(false)]
            public partial class bt : ai
            {    public bt() : 
                        base()
                    {    FInstanceTypeHandle = typeof(TSignalBufferList).TypeHandle;
                        this.FClassParent = ai.gb;
                    }
                    /// <summary>
                    /// Runs at most once per application domain. The new bt goes into hk before
                    /// RunClassConstructor, so any read of hk inside TSignalBufferList's
                    /// initializer already finds it set. RunClassConstructor does nothing if that
                    /// initializer has already run.
                    /// </summary>
                    static bt()
                    {    hk = new TSignalBufferList.bt();
                        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSignalBufferList).TypeHandle);
                    }
                    public virtual object __n44d8890f883820620ec58307()
                    {    object Result = ((object)(new TSignalBufferList()));
                        return Result;
                    }
                    public virtual object __n44d8890f883820620ec58307(IContainer Container)
                    {    object Result = ((object)(new TSignalBufferList(Container)));
                        return Result;
                    }
                    public override object __n44d8890f883820620ec58307(Component AOwner)
                    {    object Result = ((object)(new TSignalBufferList(AOwner)));
                        return Result;
                    }
            }
    }
}
