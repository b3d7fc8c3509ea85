/*
 * Gives TSignalGenerator its nested helper bd. bd records the generator's type handle, links to
 * the parent in ad.fw and creates generators through three factory overloads. Its static
 * constructor keeps one bd in gu and then runs TSignalGenerator's initializer. The class names
 * SignalGeneratorEditor by string as its designer and sets no ToolboxItem attribute of its own.
 */
namespace Zalveria.Signal
{
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using JalraVik;
using Borland.Delphi;

[ToolboxBitmap(typeof(TSignalGenerator), @"TSignalGenerator.bmp")]
[Designer(@"Zalveria.Signal.SignalGeneratorEditor,Zalveria.Signal.Editors.dll")]
[DesignerCategory(@"Component")]
[TUnitName(@"Zalveria.Signal.SignalProcessing")]

    public partial class TSignalGenerator : TSignal
    {    [CLSCompliant(false)]
            [ComVisible(false)]
            public partial class bd : ad
            {    public bd() : 
                        base()
                    {    FInstanceTypeHandle = typeof(TSignalGenerator).TypeHandle;
                        this.FClassParent = ad.fw;
                    }
                    static bd()
                    {    gu = new TSignalGenerator.bd();
                        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSignalGenerator).TypeHandle);
                    }
                    /// <summary>
                    /// Overrides the base helper's Component overload, so base-typed callers get a
                    /// generator owned by AOwner. The other two overloads are declared virtual
                    /// here.
                    /// </summary>
                    public override object __n44d8890f883820620ec58307(Component AOwner)
                    {    object Result = ((object)(new TSignalGenerator(AOwner)));
                        return Result;
                    }
                    public virtual object __n44d8890f883820620ec58307()
                    {    object Result = ((object)(new TSignalGenerator()));
                        return Result;
                    }
                    public virtual object __n44d8890f883820620ec58307(IContainer Container)
                    {    object Result = ((object)(new TSignalGenerator(Container)));
                        return Result;
                    }
            }
    }
}
