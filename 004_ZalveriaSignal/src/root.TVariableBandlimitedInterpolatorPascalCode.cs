/*
 * Gives TVariableBandlimitedInterpolator the helper bi, derived from
 * TBandlimitedInterpolator.__Class rather than from a short-named helper. bi records the type
 * handle, links to the parent helper's Instance and creates interpolators through three overloads
 * named ObjectFactory. The static constructor stores one bi in the volatile field gz and then
 * forces TVariableBandlimitedInterpolator's type initializer.
 */
namespace Zalveria.Signal
{
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using JalraVik;
using Borland.Delphi;

[TUnitName(@"Zalveria.Signal.SignalProcessing")]

    public partial class TVariableBandlimitedInterpolator : TBandlimitedInterpolator
    {    [CLSCompliant(false)]
            [ComVisible(false)]
            public partial class bi : TBandlimitedInterpolator.__Class
            {    public bi() : 
                        base()
                    {    FInstanceTypeHandle = typeof(TVariableBandlimitedInterpolator).TypeHandle;
                        // Reading the parent's Instance runs its static constructor if needed, so the parent
                        // helper exists before it is linked here.
                        this.FClassParent = TBandlimitedInterpolator.__Class.Instance;
                    }
                    /// <summary>
                    /// Being volatile, gz is read and written without caching or reordering. A
                    /// thread that reads it after the static constructor finishes sees the stored
                    /// bi.
                    /// </summary>
                    internal static volatile TVariableBandlimitedInterpolator.bi gz;
                    /// <summary>
                    /// gz is assigned before RunClassConstructor, so the outer type's initializer
                    /// finds it already set. RunClassConstructor does nothing if that initializer
                    /// has already run.
                    /// </summary>
                    static bi()
                    {    gz = new TVariableBandlimitedInterpolator.bi();
                        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TVariableBandlimitedInterpolator).TypeHandle);
                    }
                    /// <summary>
                    /// Only this ObjectFactory overload overrides the base, so callers holding the
                    /// helper as TBandlimitedInterpolator.__Class get a
                    /// TVariableBandlimitedInterpolator owned by AOwner.
                    /// </summary>
                    public override object ObjectFactory(Component AOwner)
                    {    object Result = ((object)(new TVariableBandlimitedInterpolator(AOwner)));
                        return Result;
                    }
                    public virtual object ObjectFactory()
                    {    object Result = ((object)(new TVariableBandlimitedInterpolator()));
                        return Result;
                    }
                    public virtual object ObjectFactory(IContainer Container)
                    {    object Result = ((object)(new TVariableBandlimitedInterpolator(Container)));
                        return Result;
                    }
            }
    }
}
