/*
 * Gives each of three Kalman filter types a class-reference object, so callers can create a filter
 * through a base meta reference without naming the concrete type. Each nested meta class keeps one
 * static instance, built in its static constructor, that records the target type handle. The two
 * derived metas also link to the base meta instance as their parent. ObjectFactory is virtual at
 * the base and overridden in each derived meta, so a call through a base reference builds the
 * matching concrete filter.
 */
using System;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using Borland.Delphi;
using JalraVik;
using Zalveria.Signal;

namespace Zalveria.Signal
{
	[TUnitName("Zalveria.Signal.AdaptiveFiltering")]
	public partial class TBaseKalmanFilter : IDisposable
	{
		[CLSCompliant(false), ComVisible(false)]
		public class MetaTBaseKalmanFilter : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			/// <summary>
			/// Volatile, so other threads see the reference written by the static constructor
			/// rather than a cached value.
			/// </summary>
			internal static volatile TBaseKalmanFilter.MetaTBaseKalmanFilter kb;
			public MetaTBaseKalmanFilter()
			{
				FInstanceTypeHandle = typeof(TBaseKalmanFilter).TypeHandle;
		}
		static MetaTBaseKalmanFilter()
		{
			kb = new TBaseKalmanFilter.MetaTBaseKalmanFilter();
			// Makes sure TBaseKalmanFilter's own static initialization has run before this meta
			// object produces instances; the runtime runs a type initializer once, so repeated
			// calls do nothing.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TBaseKalmanFilter).TypeHandle);
		}
			public virtual object ObjectFactory()
			{
				object result = new TBaseKalmanFilter();
				return result;
			}
		}
	}
	
	
	[TUnitName("Zalveria.Signal.AdaptiveFiltering")]
	public partial class TKalmanFilter : TBaseKalmanFilter
	{
		[CLSCompliant(false), ComVisible(false)]
		public class MetaTKalmanFilter : TBaseKalmanFilter.MetaTBaseKalmanFilter
		{
			internal static volatile TKalmanFilter.MetaTKalmanFilter kc;
			public MetaTKalmanFilter()
			{
				FInstanceTypeHandle = typeof(TKalmanFilter).TypeHandle;
				// Reading kb first runs the base meta's static constructor if it has not yet run,
				// so the parent chain is built base first.
				FClassParent = TBaseKalmanFilter.MetaTBaseKalmanFilter.kb;
		}
		static MetaTKalmanFilter()
		{
			kc = new TKalmanFilter.MetaTKalmanFilter();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TKalmanFilter).TypeHandle);
		}
			public override object ObjectFactory()
			{
				object result = new TKalmanFilter();
				return result;
			}
		}
	}
	
	
	[TUnitName("Zalveria.Signal.AdaptiveFiltering")]
	public partial class TExtendedKalmanFilter : TBaseKalmanFilter
	{
		[CLSCompliant(false), ComVisible(false)]
		public class MetaTExtendedKalmanFilter : TBaseKalmanFilter.MetaTBaseKalmanFilter
		{
			internal static volatile TExtendedKalmanFilter.MetaTExtendedKalmanFilter kd;
			public MetaTExtendedKalmanFilter()
			{
				FInstanceTypeHandle = typeof(TExtendedKalmanFilter).TypeHandle;
				FClassParent = TBaseKalmanFilter.MetaTBaseKalmanFilter.kb;
		}
		static MetaTExtendedKalmanFilter()
		{
			kd = new TExtendedKalmanFilter.MetaTExtendedKalmanFilter();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TExtendedKalmanFilter).TypeHandle);
		}
			public override object ObjectFactory()
			{
				object result = new TExtendedKalmanFilter();
				return result;
			}
		}
	}
}
