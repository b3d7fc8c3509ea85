/*
 * Gives TSpectrumFilter the nested helper bw. bw records the filter's type handle, links to the
 * parent in ad.fw and creates filters through three factory overloads. Its static constructor
 * keeps one bw in hn and then forces TSpectrumFilter's type initializer. ToolboxItem(false) keeps
 * the filter out of the toolbox, and no bitmap is given.
 */
namespace Zalveria.Signal
{
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using JalraVik;
using Borland.Delphi;

[ToolboxItem(false)]
[TUnitName(@"Zalveria.Signal.SignalProcessing")]

    public partial class TSpectrumFilter : TSignal
    {    [CLSCompliant(false)]
            [ComVisible(false)]
            public partial class bw : ad
            {    public bw() : 
                        base()
                    {    FInstanceTypeHandle = typeof(TSpectrumFilter).TypeHandle;
                        this.FClassParent = ad.fw;
                    }
                    static bw()
                    {    hn = new TSpectrumFilter.bw();
                        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSpectrumFilter).TypeHandle);
                    }
                    /// <summary>
                    /// Overriding this overload lets base-typed callers create a filter owned by
                    /// AOwner.
                    /// </summary>
                    public override object __n44d8890f883820620ec58307(Component AOwner)
                    {    object Result = ((object)(new TSpectrumFilter(AOwner)));
                        return Result;
                    }
                    public virtual object __n44d8890f883820620ec58307()
                    {    object Result = ((object)(new TSpectrumFilter()));
                        return Result;
                    }
                    public virtual object __n44d8890f883820620ec58307(IContainer Container)
                    {    object Result = ((object)(new TSpectrumFilter(Container)));
                        return Result;
                    }
            }
    }
}
