/*
 * Defines an integer view over an owner's storage, a C-style setup for an expression parser, and a
 * family of nested metaclass types that stand for the classes of vectors, matrices, caches, lists,
 * exceptions and element-access helpers. Each metaclass keeps one shared Instance built in its
 * static constructor and records the runtime type it describes in FInstanceTypeHandle. For derived
 * classes it also links FClassParent to the base metaclass's Instance, so the metaclass chain
 * mirrors the inheritance chain of the outer types. Create methods on the metaclasses build
 * instances of the outer type, so code that holds only a metaclass can still construct objects.
 * Static constructors throughout force a related type's class constructor to run first, so its
 * static state is ready before any member is used.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing.Design;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;
using System.Windows.Forms;
using Borland.Delphi;


namespace JalraVik
{
	/// <summary>
	/// Gives integer-indexed read and write access to a window of an int array. Element i maps to
	/// Values[Offset + i], and the owner supplies the length and complex flag that each access is
	/// checked against.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("JalraVik.MtxVecBase")]
	public class TIValues1DAccess
	{
		
		/// <summary>
		/// Start of the window inside Values, so index 0 of this view reads Values[Offset]. It
		/// starts at 0 and nothing in this class changes it, so whoever sets up the view must set
		/// it when the window does not begin at the array start.
		/// </summary>
		public int Offset  = 0;
		/// <summary>
		/// Backing array read and written by the indexer. The constructor does not assign it, so it
		/// must be set before the first index access; otherwise that access fails with a
		/// NullReferenceException.
		/// </summary>
		public int[] Values;
		
		/// <summary>
		/// Owner whose FComplex and fLength fields guard every index access. They are read afresh
		/// on each access, so changes to the owner's length or complex state take effect at once
		/// without rebuilding the view.
		/// </summary>
		internal TMtxVecBase FOwner = default(TMtxVecBase);
		/// <summary>
		/// Only records the owner; Values and Offset are left for the caller to fill in.
		/// </summary>
		public TIValues1DAccess(TMtxVecBase AOwner)
		{
			FOwner = AOwner;
			
		}
		
		/// <summary>
		/// Forces the class constructor of JalraVik.Units.MtxVecBase to run before this type is
		/// first used, so any static state set up there is ready when views are made.
		/// </summary>
		static TIValues1DAccess()
		{
			RuntimeHelpers.RunClassConstructor(typeof(JalraVik.Units.MtxVecBase).TypeHandle);
		}
		
		/// <summary>
		/// Releases the object through TObjectHelper.Free. The view holds nothing beyond its three
		/// references and the offset.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		/// <summary>
		/// Returns the metaclass object for this instance's runtime type, as found by
		/// TObjectHelper.
		/// </summary>
		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// The static class-level members below take the metaclass as Self instead of using this.
		/// They can therefore be called with a TIValues1DAccess_Class value and no instance, and
		/// each one forwards to the matching TObjectHelper method.
		/// </summary>
		[TMethodAttribute(4)]
		public static String ClassName(TIValues1DAccess_Class Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethodAttribute(4)]
		public static bool ClassNameIs(TIValues1DAccess_Class Self, [In] String Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethodAttribute(4)][return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(TIValues1DAccess_Class Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		/// <summary>
		/// Looks up a field by name through TObjectHelper and returns it as an Object.
		/// </summary>
		public Object FieldAddress([In] String AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		[TMethodAttribute(4)]
		public static Type ClassInfo(TIValues1DAccess_Class Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		/// <summary>
		/// Asks TObjectHelper whether the class represented by Self has AClass in its ancestry.
		/// </summary>
		[TMethodAttribute(4)]
		public static bool InheritsFrom(TIValues1DAccess_Class Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		/// <summary>
		/// MethodAddress and MethodName map between a method name and its MemberInfo through
		/// TObjectHelper, in opposite directions.
		/// </summary>
		[TMethodAttribute(4)]
		public static MemberInfo MethodAddress(TIValues1DAccess_Class Self, [In] String AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethodAttribute(4)]
		public static String MethodName(TIValues1DAccess_Class Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		/// <summary>
		/// Indexer exposed under the name Items and hidden from property browsers. It checks the
		/// owner's state and the bounds, then maps the index onto the shared array. Example: with
		/// Offset 10 and an owner fLength of 5, this[3] reads Values[13], while this[5] fails the
		/// upper-bound check.
		/// </summary>
		[System.ComponentModel.Browsable(false)][System.Runtime.CompilerServices.IndexerName("Items")]
		public int this[[In] int indx]
		{
			get
			{
				int Result = 0;
				// Only real-valued owners are served. When FComplex is true, the assertion helper
				// is called with the failed condition's text, a source path and a number.
				if (!(FOwner.FComplex == false))
				  Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("FComplex != false", @"C:\CommonObjects\Zalveria MtxVec.NET\MtxVecBase.pas", 2390);
				// Lower-bound check, so a negative index is reported before the array is touched.
				if (!(indx >= 0))
				  Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Indx >= 0", @"C:\CommonObjects\Zalveria MtxVec.NET\MtxVecBase.pas", 2391);
				// The upper bound is the owner's fLength, not Values.Length, so the view can be
				// narrower than the array. Offset + indx can still pass the array's end, and in
				// that case the array access itself throws IndexOutOfRangeException.
				if (!(indx < FOwner.fLength))
				  Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Index >= Flength", @"C:\CommonObjects\Zalveria MtxVec.NET\MtxVecBase.pas", 2392);
				// Offset shifts the view into the array, so several views can share one array at
				// different starting points.
				Result = Values[Offset + indx];
				return Result;
			}
			[param: In] set
			{
				// The setter repeats the getter's three checks before writing, so a write is
				// accepted under exactly the conditions a read is.
				if (!(FOwner.FComplex == false))
				  Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("FComplex != false", @"C:\CommonObjects\Zalveria MtxVec.NET\MtxVecBase.pas", 2401);
				if (!(indx >= 0))
				  Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Indx >= 0", @"C:\CommonObjects\Zalveria MtxVec.NET\MtxVecBase.pas", 2402);
				if (!(indx < FOwner.fLength))
				  Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Index >= Flength", @"C:\CommonObjects\Zalveria MtxVec.NET\MtxVecBase.pas", 2403);
				// Writes straight into the shared array. The owner sees the change at once because
				// the view keeps no copy.
				Values[Offset + indx] = value;
			}
		}
		
		/// <summary>
		/// Forwards Message by reference to TObjectHelper.Dispatch, so the caller sees any change
		/// that call makes to the reference.
		/// </summary>
		public void Dispatch(ref Object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		/// <summary>
		/// Metaclass for TIValues1DAccess: its one shared Instance stands for the class itself, and
		/// Create builds views for a given owner.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)][CLSCompliant(false)]
		public class TIValues1DAccess_Class: Borland.Delphi.__na21253d601aa31a4612b438b
		{
			/// <summary>
			/// Set once in the static constructor. It is volatile so other threads read the
			/// published reference rather than a cached one.
			/// </summary>
			internal static volatile TIValues1DAccess_Class Instance;
			public TIValues1DAccess_Class()
			{
				// Records which runtime type this metaclass describes. No FClassParent is set,
				// because TIValues1DAccess has no parent metaclass in this chain.
				FInstanceTypeHandle = typeof(TIValues1DAccess).TypeHandle;
			}
			
			static TIValues1DAccess_Class()
			{
				// Instance is assigned before the outer type's class constructor is run, so code
				// in that constructor can already reach the metaclass.
				Instance = new TIValues1DAccess_Class();
				// Touching the metaclass first still initializes the outer type's statics, because
				// this call forces them.
				RuntimeHelpers.RunClassConstructor(typeof(TIValues1DAccess).TypeHandle);
			}
			
			/// <summary>
			/// Returns a new view bound to AOwner, with Offset 0 and no Values array yet.
			/// </summary>
			public virtual Object Create(TMtxVecBase AOwner)
			{
				Object Result = null;
				Result = new TIValues1DAccess(AOwner);
				return Result;
			}
			
		}
		
	}

	/// <summary>
	/// Expression parser with C-style operator spellings. The constructor calls InitSymbols, so
	/// every instance starts with this symbol set.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("JalraVik.MtxParseExpr")]
	public class TCStyleParser: TMtxExpression
	{
		
		/// <summary>
		/// Order matters here. '!', '%' and '=' are removed first and then given new definitions
		/// below, so swapping the two blocks would delete the new definitions.
		/// </summary>
		internal void InitSymbols()
		{
			UnDefine("!");
			UnDefine("%");
			// Drops the word operators mod, or, and and not, along with the spellings :=, = and
			// <>, so that only the C-style forms defined below remain.
			UnDefine("mod");
			UnDefine("or");
			UnDefine("and");
			UnDefine(":=");
			UnDefine("=");
			UnDefine("<>");
			UnDefine("not");
			
			// fact and perc are functions taking one argument each. Every delegate here wraps a
			// static method of JalraVik.Units.MtxParseExpr.
			DefineFunction("fact", new TExprFunc(JalraVik.Units.MtxParseExpr._Factorial), 1, "fact(x): factorial function");
			DefineFunction("perc", new TExprFunc(JalraVik.Units.MtxParseExpr._Percentage), 1, "perc(x): percentage function");
			// For operators, the third argument is the operand count: 1 for '!' and 2 for the
			// rest. The fourth is a precedence value: % takes 30, == and != take 50, ! takes 60,
			// && takes 70, || takes 80 and = takes 200.
			DefineOperator("%", new TExprFunc(JalraVik.Units.MtxParseExpr._Mod), 2, 30, "x % y: remainder operator");
			DefineOperator("==", new TExprFunc(JalraVik.Units.MtxParseExpr._EQ), 2, 50, "x == y: equal to opeartor");
			DefineOperator("!=", new TExprFunc(JalraVik.Units.MtxParseExpr._NE), 2, 50, "x != y: not equal to opeartor");
			DefineOperator("!", new TExprFunc(JalraVik.Units.MtxParseExpr._Not), 1, 60, "!x: logical 'not' operator");
			DefineOperator("&&", new TExprFunc(JalraVik.Units.MtxParseExpr._And), 2, 70, "x && y: logical 'and' operator");
			DefineOperator("||", new TExprFunc(JalraVik.Units.MtxParseExpr._Or), 2, 80, "x || y: logical 'or' operator");
			// = now denotes assignment, handled by _Assign; := was removed above and == takes over
			// equality.
			DefineOperator("=", new TExprFunc(JalraVik.Units.MtxParseExpr._Assign), 2, 200, "x = y: assignment operator");
		}
		
		public TCStyleParser()
		{
			InitSymbols();
		}
		
		/// <summary>
		/// Runs the class constructor of JalraVik.Units.MtxParseExpr first, because InitSymbols
		/// binds delegates to static methods of that type.
		/// </summary>
		static TCStyleParser()
		{
			RuntimeHelpers.RunClassConstructor(typeof(JalraVik.Units.MtxParseExpr).TypeHandle);
		}
		
	}

	[Borland.Delphi.TUnitNameAttribute("JalraVik.Math387")]
	public partial class EMtxVecException: Exception
	{
		/// <summary>
		/// Metaclass for EMtxVecException. Its Create and CreateFmt overloads mirror the
		/// exception's constructors.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)][CLSCompliant(false)]
		public class EMtxVecException_Class: Borland.Delphi.__na21253d601aa31a4612b438b
		{
			internal static volatile EMtxVecException_Class Instance;
			public EMtxVecException_Class()
			{
				FInstanceTypeHandle = typeof(EMtxVecException).TypeHandle;
			}
			
			static EMtxVecException_Class()
			{
				Instance = new EMtxVecException_Class();
				RuntimeHelpers.RunClassConstructor(typeof(EMtxVecException).TypeHandle);
			}
			
			/// <summary>
			/// Builds the exception from a message and format arguments; AKind takes the default
			/// value of its type when omitted. This method is internal, so only code in this
			/// assembly can use this route.
			/// </summary>
			internal virtual Object CreateFmt([In] String Msg, [In] Object[] Args, [In][DefaultParameterValue(default(hc))] hc AKind)
			{
				Object Result = null;
				Result = new EMtxVecException(Msg, Args, AKind);
				return Result;
			}
			
			/// <summary>
			/// The parameterless, message-only and message-plus-inner overloads follow the standard
			/// Exception constructor shapes.
			/// </summary>
			public virtual Object Create()
			{
				Object Result = null;
				Result = new EMtxVecException();
				return Result;
			}
			
			public virtual Object Create(String message)
			{
				Object Result = null;
				Result = new EMtxVecException(message);
				return Result;
			}
			
			public virtual Object Create(String message, Exception innerException)
			{
				Object Result = null;
				Result = new EMtxVecException(message, innerException);
				return Result;
			}
			
		}
		
	}

	[Borland.Delphi.TUnitNameAttribute("JalraVik.Math387")]
	public partial class EOutOfMemory: Exception
	{
		/// <summary>
		/// Metaclass for EOutOfMemory. Unlike the other exception metaclasses here, it has no
		/// CreateFmt.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)][CLSCompliant(false)]
		public class EOutOfMemory_Class: Borland.Delphi.__na21253d601aa31a4612b438b
		{
			internal static volatile EOutOfMemory_Class Instance;
			public EOutOfMemory_Class()
			{
				FInstanceTypeHandle = typeof(EOutOfMemory).TypeHandle;
			}
			
			static EOutOfMemory_Class()
			{
				Instance = new EOutOfMemory_Class();
				RuntimeHelpers.RunClassConstructor(typeof(EOutOfMemory).TypeHandle);
			}
			
			public virtual Object Create()
			{
				Object Result = null;
				Result = new EOutOfMemory();
				return Result;
			}
			
			public virtual Object Create(String message)
			{
				Object Result = null;
				Result = new EOutOfMemory(message);
				return Result;
			}
			
			public virtual Object Create(String message, Exception innerException)
			{
				Object Result = null;
				Result = new EOutOfMemory(message, innerException);
				return Result;
			}
			
		}
		
	}

	[Borland.Delphi.TUnitNameAttribute("JalraVik.Math387")]
	public partial class EMtxVecRangeError: EMtxVecException
	{
		/// <summary>
		/// Metaclass for EMtxVecRangeError. It derives from the EMtxVecException metaclass, so the
		/// metaclass chain matches the exception hierarchy.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)][CLSCompliant(false)]
		public new class EMtxVecRangeError_Class: JalraVik.EMtxVecException.EMtxVecException_Class
		{
			/// <summary>
			/// Declared new so this level keeps its own singleton; EMtxVecException_Class.Instance
			/// still refers to the base metaclass.
			/// </summary>
			internal static new volatile EMtxVecRangeError_Class Instance;
			public EMtxVecRangeError_Class()
			{
				FInstanceTypeHandle = typeof(EMtxVecRangeError).TypeHandle;
				// Reading EMtxVecException_Class.Instance runs that class's static constructor if
				// it has not run yet, so the parent link points at a built object rather than
				// null.
				FClassParent = EMtxVecException_Class.Instance;
			}
			
			static EMtxVecRangeError_Class()
			{
				Instance = new EMtxVecRangeError_Class();
				RuntimeHelpers.RunClassConstructor(typeof(EMtxVecRangeError).TypeHandle);
			}
			
			/// <summary>
			/// Same shape as the base CreateFmt, but builds an EMtxVecRangeError.
			/// </summary>
			internal virtual Object CreateFmt([In] String Msg, [In] Object[] Args, [In][DefaultParameterValue(default(hc))] hc AKind)
			{
				Object Result = null;
				Result = new EMtxVecRangeError(Msg, Args, AKind);
				return Result;
			}
			
			public virtual Object Create()
			{
				Object Result = null;
				Result = new EMtxVecRangeError();
				return Result;
			}
			
			public virtual Object Create(String message)
			{
				Object Result = null;
				Result = new EMtxVecRangeError(message);
				return Result;
			}
			
			public virtual Object Create(String message, Exception innerException)
			{
				Object Result = null;
				Result = new EMtxVecRangeError(message, innerException);
				return Result;
			}
			
		}
		
	}

	[Borland.Delphi.TUnitNameAttribute("JalraVik.Math387")]
	public partial class EMtxVecInvalidArgument: EMtxVecException
	{
		/// <summary>
		/// Metaclass for EMtxVecInvalidArgument, built the same way as the range-error one, with
		/// EMtxVecException_Class as its parent.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)][CLSCompliant(false)]
		public new class EMtxVecInvalidArgument_Class: JalraVik.EMtxVecException.EMtxVecException_Class
		{
			internal static new volatile EMtxVecInvalidArgument_Class Instance;
			public EMtxVecInvalidArgument_Class()
			{
				FInstanceTypeHandle = typeof(EMtxVecInvalidArgument).TypeHandle;
				FClassParent = EMtxVecException_Class.Instance;
			}
			
			static EMtxVecInvalidArgument_Class()
			{
				Instance = new EMtxVecInvalidArgument_Class();
				RuntimeHelpers.RunClassConstructor(typeof(EMtxVecInvalidArgument).TypeHandle);
			}
			
			internal virtual Object CreateFmt([In] String Msg, [In] Object[] Args, [In][DefaultParameterValue(default(hc))] hc AKind)
			{
				Object Result = null;
				Result = new EMtxVecInvalidArgument(Msg, Args, AKind);
				return Result;
			}
			
			public virtual Object Create()
			{
				Object Result = null;
				Result = new EMtxVecInvalidArgument();
				return Result;
			}
			
			public virtual Object Create(String message)
			{
				Object Result = null;
				Result = new EMtxVecInvalidArgument(message);
				return Result;
			}
			
			public virtual Object Create(String message, Exception innerException)
			{
				Object Result = null;
				Result = new EMtxVecInvalidArgument(message, innerException);
				return Result;
			}
			
		}
		
	}

	[Borland.Delphi.TUnitNameAttribute("JalraVik.MtxStrings")]
	public partial class TList
	{
		/// <summary>
		/// Metaclass for TList. It is the root of the list chain, so no FClassParent is set.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)][CLSCompliant(false)]
		public class TList_Class: Borland.Delphi.__na21253d601aa31a4612b438b
		{
			internal static volatile TList_Class Instance;
			public TList_Class()
			{
				FInstanceTypeHandle = typeof(TList).TypeHandle;
			}
			
			static TList_Class()
			{
				Instance = new TList_Class();
				RuntimeHelpers.RunClassConstructor(typeof(TList).TypeHandle);
			}
			
			public virtual Object Create()
			{
				Object Result = null;
				Result = new TList();
				return Result;
			}
			
		}
		
	}

	internal partial class o: System.Collections.IComparer
	{
		/// <summary>
		/// Metaclass for o. Its Create passes the compare delegate straight to the constructor.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)][CLSCompliant(false)]
		public class o_Class: Borland.Delphi.__na21253d601aa31a4612b438b
		{
			internal static volatile o_Class Instance;
			public o_Class()
			{
				FInstanceTypeHandle = typeof(o).TypeHandle;
			}
			
			static o_Class()
			{
				Instance = new o_Class();
				RuntimeHelpers.RunClassConstructor(typeof(o).TypeHandle);
			}
			
			public virtual Object Create(TListSortCompare Compare)
			{
				Object Result = null;
				Result = new o(Compare);
				return Result;
			}
			
		}
		
	}

	[Borland.Delphi.TUnitNameAttribute("JalraVik.MtxStrings")]
	public partial class TObjectList: TList
	{
		/// <summary>
		/// Metaclass for TObjectList, parented to TList_Class.Instance.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)][CLSCompliant(false)]
		public new class TObjectList_Class: JalraVik.TList.TList_Class
		{
			internal static new volatile TObjectList_Class Instance;
			public TObjectList_Class()
			{
				FInstanceTypeHandle = typeof(TObjectList).TypeHandle;
				FClassParent = TList_Class.Instance;
			}
			
			static TObjectList_Class()
			{
				Instance = new TObjectList_Class();
				RuntimeHelpers.RunClassConstructor(typeof(TObjectList).TypeHandle);
			}
			
			public virtual Object Create()
			{
				Object Result = null;
				Result = new TObjectList();
				return Result;
			}
			
			/// <summary>
			/// Overload that passes AOwnsObjects through to the TObjectList constructor.
			/// </summary>
			public virtual Object Create(Boolean AOwnsObjects)
			{
				Object Result = null;
				Result = new TObjectList(AOwnsObjects);
				return Result;
			}
			
		}
		
	}

	[Borland.Delphi.TUnitNameAttribute("JalraVik.MtxVecBase")]
	public abstract partial class TMtxVecBase: System.MarshalByRefObject, IDisposable
	{
		/// <summary>
		/// Metaclass for the abstract TMtxVecBase. Create returns null because an abstract type
		/// cannot be constructed directly.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)][CLSCompliant(false)]
		public class TMtxVecBase_Class: Borland.Delphi.__na21253d601aa31a4612b438b
		{
			internal static volatile TMtxVecBase_Class Instance;
			public TMtxVecBase_Class()
			{
				FInstanceTypeHandle = typeof(TMtxVecBase).TypeHandle;
			}
			
			static TMtxVecBase_Class()
			{
				Instance = new TMtxVecBase_Class();
				RuntimeHelpers.RunClassConstructor(typeof(TMtxVecBase).TypeHandle);
			}
			
			public virtual Object Create()
			{
				Object Result = null;
				Result = null;
				return Result;
			}
			
		}
		
	}

	/// <summary>
	/// Abstract sample class whose metaclass also returns null from Create, again because the outer
	/// type is abstract.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("JalraVik.MtxVecBase")]
	public abstract class TMtxVecSample: TMtxVecBase
	{
		[System.Runtime.InteropServices.ComVisible(false)][CLSCompliant(false)]
		public new class TMtxVecSample_Class: JalraVik.TMtxVecBase.TMtxVecBase_Class
		{
			internal static new volatile TMtxVecSample_Class Instance;
			public TMtxVecSample_Class()
			{
				FInstanceTypeHandle = typeof(TMtxVecSample).TypeHandle;
				FClassParent = TMtxVecBase_Class.Instance;
			}
			
			static TMtxVecSample_Class()
			{
				Instance = new TMtxVecSample_Class();
				RuntimeHelpers.RunClassConstructor(typeof(TMtxVecSample).TypeHandle);
			}
			
			/// <summary>
			/// Overrides rather than hides, so a TMtxVecBase_Class reference holding this Instance
			/// also gets null.
			/// </summary>
			public override Object Create()
			{
				Object Result = null;
				Result = null;
				return Result;
			}
			
		}
		
	}

	[Borland.Delphi.TUnitNameAttribute("JalraVik.MtxVecBase")]
	public partial class TSample1DAccess
	{
		/// <summary>
		/// Metaclass for TSample1DAccess. Create binds a new accessor to the given owner.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)][CLSCompliant(false)]
		public class TSample1DAccess_Class: Borland.Delphi.__na21253d601aa31a4612b438b
		{
			internal static volatile TSample1DAccess_Class Instance;
			public TSample1DAccess_Class()
			{
				FInstanceTypeHandle = typeof(TSample1DAccess).TypeHandle;
			}
			
			static TSample1DAccess_Class()
			{
				Instance = new TSample1DAccess_Class();
				RuntimeHelpers.RunClassConstructor(typeof(TSample1DAccess).TypeHandle);
			}
			
			public virtual Object Create(TMtxVecBase AOwner)
			{
				Object Result = null;
				Result = new TSample1DAccess(AOwner);
				return Result;
			}
			
		}
		
	}

	[Borland.Delphi.TUnitNameAttribute("JalraVik.MtxVecBase")]
	public partial class TCplx1DAccess
	{
		/// <summary>
		/// Metaclass for TCplx1DAccess, following the same pattern with a TMtxVecBase owner.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)][CLSCompliant(false)]
		public class TCplx1DAccess_Class: Borland.Delphi.__na21253d601aa31a4612b438b
		{
			internal static volatile TCplx1DAccess_Class Instance;
			public TCplx1DAccess_Class()
			{
				FInstanceTypeHandle = typeof(TCplx1DAccess).TypeHandle;
			}
			
			static TCplx1DAccess_Class()
			{
				Instance = new TCplx1DAccess_Class();
				RuntimeHelpers.RunClassConstructor(typeof(TCplx1DAccess).TypeHandle);
			}
			
			public virtual Object Create(TMtxVecBase AOwner)
			{
				Object Result = null;
				Result = new TCplx1DAccess(AOwner);
				return Result;
			}
			
		}
		
	}

	[Borland.Delphi.TUnitNameAttribute("JalraVik.MtxVecBase")]
	public partial class TAbstractMtxVecCache: System.MarshalByRefObject, IDisposable
	{
		/// <summary>
		/// Metaclass for TAbstractMtxVecCache, and the parent metaclass of both TVecCache_Class and
		/// TMtxCache_Class below.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)][CLSCompliant(false)]
		public class TAbstractMtxVecCache_Class: Borland.Delphi.__na21253d601aa31a4612b438b
		{
			internal static volatile TAbstractMtxVecCache_Class Instance;
			public TAbstractMtxVecCache_Class()
			{
				FInstanceTypeHandle = typeof(TAbstractMtxVecCache).TypeHandle;
			}
			
			static TAbstractMtxVecCache_Class()
			{
				Instance = new TAbstractMtxVecCache_Class();
				RuntimeHelpers.RunClassConstructor(typeof(TAbstractMtxVecCache).TypeHandle);
			}
			
			public virtual Object Create()
			{
				Object Result = null;
				Result = new TAbstractMtxVecCache();
				return Result;
			}
			
		}
		
	}

	[Borland.Delphi.TUnitNameAttribute("JalraVik.DFTIDescriptors")]
	public partial class TDFTIDescriptorCache: IDisposable
	{
		/// <summary>
		/// Metaclass for TDFTIDescriptorCache, with a parameterless Create.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)][CLSCompliant(false)]
		public class TDFTIDescriptorCache_Class: Borland.Delphi.__na21253d601aa31a4612b438b
		{
			internal static volatile TDFTIDescriptorCache_Class Instance;
			public TDFTIDescriptorCache_Class()
			{
				FInstanceTypeHandle = typeof(TDFTIDescriptorCache).TypeHandle;
			}
			
			static TDFTIDescriptorCache_Class()
			{
				Instance = new TDFTIDescriptorCache_Class();
				RuntimeHelpers.RunClassConstructor(typeof(TDFTIDescriptorCache).TypeHandle);
			}
			
			public virtual Object Create()
			{
				Object Result = null;
				Result = new TDFTIDescriptorCache();
				return Result;
			}
			
		}
		
	}

	[Borland.Delphi.TUnitNameAttribute("JalraVik.MtxVec")]
	public partial class TMtxVecReport: System.MarshalByRefObject, IDisposable
	{
		/// <summary>
		/// Metaclass for TMtxVecReport. Create forwards its single string argument to the
		/// constructor.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)][CLSCompliant(false)]
		public class TMtxVecReport_Class: Borland.Delphi.__na21253d601aa31a4612b438b
		{
			internal static volatile TMtxVecReport_Class Instance;
			public TMtxVecReport_Class()
			{
				FInstanceTypeHandle = typeof(TMtxVecReport).TypeHandle;
			}
			
			static TMtxVecReport_Class()
			{
				Instance = new TMtxVecReport_Class();
				RuntimeHelpers.RunClassConstructor(typeof(TMtxVecReport).TypeHandle);
			}
			
			public virtual Object Create(String Astring)
			{
				Object Result = null;
				Result = new TMtxVecReport(Astring);
				return Result;
			}
			
		}
		
	}

	[Borland.Delphi.TUnitNameAttribute("JalraVik.AbstractMtxVec")]
	public partial class TMtxVec: JalraVik.TMtxVecSample
	{
		/// <summary>
		/// Metaclass for TMtxVec, parented to TMtxVecSample_Class. Its Create overrides the
		/// null-returning one, making this the first level in the chain that yields an object.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)][CLSCompliant(false)]
		public new class TMtxVec_Class: JalraVik.TMtxVecSample.TMtxVecSample_Class
		{
			internal static new volatile TMtxVec_Class Instance;
			public TMtxVec_Class()
			{
				FInstanceTypeHandle = typeof(TMtxVec).TypeHandle;
				FClassParent = TMtxVecSample_Class.Instance;
			}
			
			static TMtxVec_Class()
			{
				Instance = new TMtxVec_Class();
				RuntimeHelpers.RunClassConstructor(typeof(TMtxVec).TypeHandle);
			}
			
			public override Object Create()
			{
				Object Result = null;
				Result = new TMtxVec();
				return Result;
			}
			
		}
		
	}

	[System.Serializable][Borland.Delphi.TUnitNameAttribute("JalraVik.MtxVec")]
	[Editor("JalraVik.Controls.VectorEditor, JalraVik.Controls", typeof(System.Drawing.Design.UITypeEditor))]
	[DebuggerDisplay(@"{ComplexValues}")]
	public partial class TVec: JalraVik.TDenseMtxVec, System.Runtime.Serialization.ISerializable
	{
		/// <summary>
		/// Metaclass for TVec. Besides overriding Create, it adds a serialization overload that
		/// forwards SerializationInfo and StreamingContext to the matching TVec constructor.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)][CLSCompliant(false)]
		public new class TVec_Class: JalraVik.TDenseMtxVec.TDenseMtxVec_Class
		{
			internal static new volatile TVec_Class Instance;
			public TVec_Class()
			{
				FInstanceTypeHandle = typeof(TVec).TypeHandle;
				FClassParent = TDenseMtxVec_Class.Instance;
			}
			
			static TVec_Class()
			{
				Instance = new TVec_Class();
				RuntimeHelpers.RunClassConstructor(typeof(TVec).TypeHandle);
			}
			
			/// <summary>
			/// protected internal, so it is reachable from this assembly or from derived
			/// metaclasses.
			/// </summary>
			protected internal virtual Object Create(SerializationInfo Info, StreamingContext Context)
			{
				Object Result = null;
				Result = new TVec(Info, Context);
				return Result;
			}
			
			/// <summary>
			/// Overrides the TDenseMtxVec_Class Create, so a dense-metaclass reference holding this
			/// Instance yields a TVec.
			/// </summary>
			public override Object Create()
			{
				Object Result = null;
				Result = new TVec();
				return Result;
			}
			
		}
		
	}

	[Borland.Delphi.TUnitNameAttribute("JalraVik.AbstractMtxVec")]
	public partial class TDenseMtxVec: JalraVik.TMtxVec
	{
		/// <summary>
		/// Metaclass for TDenseMtxVec, which sits between TMtxVec_Class and the TVec and TMtx
		/// metaclasses.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)][CLSCompliant(false)]
		public new class TDenseMtxVec_Class: JalraVik.TMtxVec.TMtxVec_Class
		{
			internal static new volatile TDenseMtxVec_Class Instance;
			public TDenseMtxVec_Class()
			{
				FInstanceTypeHandle = typeof(TDenseMtxVec).TypeHandle;
				FClassParent = TMtxVec_Class.Instance;
			}
			
			static TDenseMtxVec_Class()
			{
				Instance = new TDenseMtxVec_Class();
				RuntimeHelpers.RunClassConstructor(typeof(TDenseMtxVec).TypeHandle);
			}
			
			public override Object Create()
			{
				Object Result = null;
				Result = new TDenseMtxVec();
				return Result;
			}
			
		}
		
	}

	[Borland.Delphi.TUnitNameAttribute("JalraVik.MtxVec")]
	public partial class TVecCache: JalraVik.TAbstractMtxVecCache
	{
		/// <summary>
		/// Metaclass for TVecCache, parented to TAbstractMtxVecCache_Class.Instance; its Create
		/// overrides the base one.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)][CLSCompliant(false)]
		public new class TVecCache_Class: JalraVik.TAbstractMtxVecCache.TAbstractMtxVecCache_Class
		{
			internal static new volatile TVecCache_Class Instance;
			public TVecCache_Class()
			{
				FInstanceTypeHandle = typeof(TVecCache).TypeHandle;
				FClassParent = TAbstractMtxVecCache_Class.Instance;
			}
			
			static TVecCache_Class()
			{
				Instance = new TVecCache_Class();
				RuntimeHelpers.RunClassConstructor(typeof(TVecCache).TypeHandle);
			}
			
			public override Object Create()
			{
				Object Result = null;
				Result = new TVecCache();
				return Result;
			}
			
		}
		
	}

	[Borland.Delphi.TUnitNameAttribute("JalraVik.MtxVec")]
	public partial class TMtxVecController: System.MarshalByRefObject, IDisposable
	{
		/// <summary>
		/// Root metaclass for TMtxVecController, with a parameterless Create.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)][CLSCompliant(false)]
		public class TMtxVecController_Class: Borland.Delphi.__na21253d601aa31a4612b438b
		{
			internal static volatile TMtxVecController_Class Instance;
			public TMtxVecController_Class()
			{
				FInstanceTypeHandle = typeof(TMtxVecController).TypeHandle;
			}
			
			static TMtxVecController_Class()
			{
				Instance = new TMtxVecController_Class();
				RuntimeHelpers.RunClassConstructor(typeof(TMtxVecController).TypeHandle);
			}
			
			public virtual Object Create()
			{
				Object Result = null;
				Result = new TMtxVecController();
				return Result;
			}
			
		}
		
	}

	[Borland.Delphi.TUnitNameAttribute("JalraVik.MtxVec")]
	public partial class TMtxVecPoolItem: System.MarshalByRefObject, IDisposable
	{
		/// <summary>
		/// Root metaclass for TMtxVecPoolItem, with a parameterless Create.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)][CLSCompliant(false)]
		public class TMtxVecPoolItem_Class: Borland.Delphi.__na21253d601aa31a4612b438b
		{
			internal static volatile TMtxVecPoolItem_Class Instance;
			public TMtxVecPoolItem_Class()
			{
				FInstanceTypeHandle = typeof(TMtxVecPoolItem).TypeHandle;
			}
			
			static TMtxVecPoolItem_Class()
			{
				Instance = new TMtxVecPoolItem_Class();
				RuntimeHelpers.RunClassConstructor(typeof(TMtxVecPoolItem).TypeHandle);
			}
			
			public virtual Object Create()
			{
				Object Result = null;
				Result = new TMtxVecPoolItem();
				return Result;
			}
			
		}
		
	}

	[Borland.Delphi.TUnitNameAttribute("JalraVik.MtxVec")]
	public partial class TMtxCache: JalraVik.TAbstractMtxVecCache
	{
		/// <summary>
		/// Metaclass for TMtxCache, the matrix counterpart of TVecCache_Class under the same
		/// parent.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)][CLSCompliant(false)]
		public new class TMtxCache_Class: JalraVik.TAbstractMtxVecCache.TAbstractMtxVecCache_Class
		{
			internal static new volatile TMtxCache_Class Instance;
			public TMtxCache_Class()
			{
				FInstanceTypeHandle = typeof(TMtxCache).TypeHandle;
				FClassParent = TAbstractMtxVecCache_Class.Instance;
			}
			
			static TMtxCache_Class()
			{
				Instance = new TMtxCache_Class();
				RuntimeHelpers.RunClassConstructor(typeof(TMtxCache).TypeHandle);
			}
			
			public override Object Create()
			{
				Object Result = null;
				Result = new TMtxCache();
				return Result;
			}
			
		}
		
	}

	[System.Serializable]
	[Editor("JalraVik.Controls.MatrixEditor, JalraVik.Controls", typeof(System.Drawing.Design.UITypeEditor))]
	[DebuggerDisplay(@"{ComplexValues}")]
	[Borland.Delphi.TUnitNameAttribute("JalraVik.MtxVec")]
	public partial class TMtx: JalraVik.TDenseMtxVec, System.Runtime.Serialization.ISerializable
	{
		/// <summary>
		/// Metaclass for TMtx, a sibling of TVec_Class under TDenseMtxVec_Class with the same two
		/// Create routes.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)][CLSCompliant(false)]
		public new class TMtx_Class: JalraVik.TDenseMtxVec.TDenseMtxVec_Class
		{
			internal static new volatile TMtx_Class Instance;
			public TMtx_Class()
			{
				FInstanceTypeHandle = typeof(TMtx).TypeHandle;
				FClassParent = TDenseMtxVec_Class.Instance;
			}
			
			static TMtx_Class()
			{
				Instance = new TMtx_Class();
				RuntimeHelpers.RunClassConstructor(typeof(TMtx).TypeHandle);
			}
			
			/// <summary>
			/// Forwards serialized state to the TMtx constructor that takes SerializationInfo and
			/// StreamingContext.
			/// </summary>
			protected internal virtual Object Create(SerializationInfo Info, StreamingContext Context)
			{
				Object Result = null;
				Result = new TMtx(Info, Context);
				return Result;
			}
			
			public override Object Create()
			{
				Object Result = null;
				Result = new TMtx();
				return Result;
			}
			
		}
		
	}

	[Borland.Delphi.TUnitNameAttribute("JalraVik.MtxVec")]
	public partial class TCplx2DAccess
	{
		/// <summary>
		/// Metaclass for TCplx2DAccess. Unlike the 1D accessors, its Create requires a TMtx owner
		/// rather than any TMtxVecBase.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)][CLSCompliant(false)]
		public class TCplx2DAccess_Class: Borland.Delphi.__na21253d601aa31a4612b438b
		{
			internal static volatile TCplx2DAccess_Class Instance;
			public TCplx2DAccess_Class()
			{
				FInstanceTypeHandle = typeof(TCplx2DAccess).TypeHandle;
			}
			
			static TCplx2DAccess_Class()
			{
				Instance = new TCplx2DAccess_Class();
				RuntimeHelpers.RunClassConstructor(typeof(TCplx2DAccess).TypeHandle);
			}
			
			public virtual Object Create(TMtx AOwner)
			{
				Object Result = null;
				Result = new TCplx2DAccess(AOwner);
				return Result;
			}
			
		}
		
	}

}
#pragma warning restore 1591
