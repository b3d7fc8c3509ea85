// Stand-in for the Delphi for .NET runtime library (Borland.Delphi), which cannot be had here:
// the class-reference (metaclass) root and TObjectHelper, the class methods every Delphi object has.
// The parts name the root three ways; here __na21253d601aa31a4612b438b is the root and TClass and
// _TClass derive from it, so a metaclass of any part fits FClassParent and the TObjectHelper
// signatures. Each metaclass keeps its own singleton in its own static field.
using global::System;
using global::System.Collections.Generic;
using global::System.Reflection;
using global::System.Runtime.CompilerServices;

namespace Borland.Delphi
{
	public class __na21253d601aa31a4612b438b
	{
		/// <summary>The type whose instances this class reference describes.</summary>
		protected internal RuntimeTypeHandle FInstanceTypeHandle;
		/// <summary>The class reference of the parent class; null at a root.</summary>
		protected internal __na21253d601aa31a4612b438b FClassParent;
	}

	public class TClass : __na21253d601aa31a4612b438b
	{
	}

	public class _TClass : TClass
	{
	}

	public static class TObjectHelper
	{
		// Class references of types that declare no metaclass of their own, one per type.
		static readonly Dictionary<Type, __na21253d601aa31a4612b438b> plainClasses = new Dictionary<Type, __na21253d601aa31a4612b438b>();

		static Type InstanceType(__na21253d601aa31a4612b438b Self)
		{
			return Type.GetTypeFromHandle(Self.FInstanceTypeHandle);
		}

		/// <summary>Destroys the object: disposes it when it is disposable.</summary>
		public static void Free(object Self)
		{
			IDisposable d = Self as IDisposable;
			if (d != null) d.Dispose();
		}

		/// <summary>The class reference of the object's class: the singleton of its own metaclass.</summary>
		public static __na21253d601aa31a4612b438b ClassType(object Self)
		{
			Type t = Self.GetType();
			foreach (Type n in t.GetNestedTypes(BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (!typeof(__na21253d601aa31a4612b438b).IsAssignableFrom(n)) continue;
				RuntimeHelpers.RunClassConstructor(n.TypeHandle);
				foreach (FieldInfo f in n.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					__na21253d601aa31a4612b438b c = f.GetValue(null) as __na21253d601aa31a4612b438b;
					if (c != null && c.FInstanceTypeHandle.Equals(t.TypeHandle)) return c;
				}
			}
			lock (plainClasses)
			{
				__na21253d601aa31a4612b438b c;
				if (!plainClasses.TryGetValue(t, out c))
				{
					c = new __na21253d601aa31a4612b438b();
					c.FInstanceTypeHandle = t.TypeHandle;
					plainClasses.Add(t, c);
				}
				return c;
			}
		}

		public static string ClassName(__na21253d601aa31a4612b438b Self)
		{
			return InstanceType(Self).Name;
		}

		/// <summary>Compares the class name as Delphi does, ignoring case.</summary>
		public static bool ClassNameIs(__na21253d601aa31a4612b438b Self, string Name)
		{
			return string.Equals(ClassName(Self), Name, StringComparison.OrdinalIgnoreCase);
		}

		public static __na21253d601aa31a4612b438b ClassParent(__na21253d601aa31a4612b438b Self)
		{
			return Self.FClassParent;
		}

		public static Type ClassInfo(__na21253d601aa31a4612b438b Self)
		{
			return InstanceType(Self);
		}

		public static bool InheritsFrom(__na21253d601aa31a4612b438b Self, __na21253d601aa31a4612b438b AClass)
		{
			return AClass != null && InstanceType(AClass).IsAssignableFrom(InstanceType(Self));
		}

		/// <summary>The value of the named field of the object, null when it has none.</summary>
		public static object FieldAddress(object Self, string AName)
		{
			FieldInfo f = Self.GetType().GetField(AName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.IgnoreCase);
			return f == null ? null : f.GetValue(Self);
		}

		public static MemberInfo MethodAddress(__na21253d601aa31a4612b438b Self, string AName)
		{
			return InstanceType(Self).GetMethod(AName, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.IgnoreCase);
		}

		public static string MethodName(__na21253d601aa31a4612b438b Self, MemberInfo ACode)
		{
			return ACode == null ? "" : ACode.Name;
		}

		/// <summary>Hands a message to the object's DefaultHandler, as Delphi does when no message method takes it.</summary>
		public static void Dispatch(object Self, ref object Message)
		{
			MethodInfo m = Self.GetType().GetMethod("DefaultHandler", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			object[] args = new object[] { Message };
			m.Invoke(Self, args);
			Message = args[0];
		}
	}
}
