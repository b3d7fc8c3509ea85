/*
 * Gives TSignalVariableRateConverter the helper bn, derived from TSignalRateConverter's helper bj.
 * bn stores the converter's type handle, links to bj.ha and creates converters through three
 * factory overloads. The static constructor saves one bn in he and then forces the converter's
 * type initializer. ToolboxItem(false) keeps the class out of the toolbox even though it names a
 * bitmap.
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
[ToolboxBitmap(typeof(TSignalVariableRateConverter), @"TSignalVariableRateConverter.bmp")]

    public partial class TSignalVariableRateConverter : TSignalRateConverter
    {    [CLSCompliant(false)]
            [ComVisible(false)]
            public partial class bn : bj
            {    public bn() : 
                        base()
                    {    FInstanceTypeHandle = typeof(TSignalVariableRateConverter).TypeHandle;
                        this.FClassParent = bj.ha;
                    }
                    /// <summary>
                    /// he is assigned before RunClassConstructor, so it is set before
                    /// TSignalVariableRateConverter's initializer runs. The body executes at most
                    /// once per application domain.
                    /// </summary>
                    static bn()
                    {    he = new TSignalVariableRateConverter.bn();
                        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSignalVariableRateConverter).TypeHandle);
                    }
                    public override object __n44d8890f883820620ec58307(Component AOwner)
                    {    object Result = ((object)(new TSignalVariableRateConverter(AOwner)));
                        return Result;
                    }
                    public virtual object __n44d8890f883820620ec58307()
                    {    object Result = ((object)(new TSignalVariableRateConverter()));
                        return Result;
                    }
                    public virtual object __n44d8890f883820620ec58307(IContainer Container)
                    {    object Result = ((object)(new TSignalVariableRateConverter(Container)));
                        return Result;
                    }
            }
    }
}
