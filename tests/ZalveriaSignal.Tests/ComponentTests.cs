/*
 * Checks, by reflection over the assembly that holds TSignal, that each non-abstract component
 * type can be built through its own class reference and through each constructor form, then
 * disposed, and that class references report the right parent. Meta finds a type's class reference
 * among its nested types and is shared by all three tests; ComponentTypes feeds type names to the
 * theory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using JalraVik;
using Zalveria.Signal;
using Xunit;

public class ComponentTests
{
	static readonly Assembly Signal = typeof(TSignal).Assembly;

	/// <summary>The singleton of the class reference that t declares for itself.</summary>
	static __na21253d601aa31a4612b438b Meta(Type t)
	{
		foreach (Type n in t.GetNestedTypes().Where(n => typeof(__na21253d601aa31a4612b438b).IsAssignableFrom(n)))
		{
			// The static constructor fills the singleton field, so reading the field before it
			// runs could give null.
			RuntimeHelpers.RunClassConstructor(n.TypeHandle);
			// The ClassInfo check skips any static field whose value is a class reference for some
			// other class.
			foreach (FieldInfo f in n.GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
				if (f.GetValue(null) is __na21253d601aa31a4612b438b c && TObjectHelper.ClassInfo(c) == t) return c;
		}
		// Null means t declares no class reference of its own;
		// ClassReferenceReportsTheParentOfItsClass relies on this to skip such types.
		return null;
	}

	public static IEnumerable<object[]> ComponentTypes()
	{
		return Signal.GetTypes().Where(t => typeof(Component).IsAssignableFrom(t) && !t.IsAbstract)
			.Select(t => new object[] { t.FullName });
	}

	[Theory]
	[MemberData(nameof(ComponentTypes))]
	public void ComponentIsCreatedOwnedContainedAndDisposed(string TypeName)
	{
		Type t = Signal.GetType(TypeName);
		using (Container container = new Container())
		{
			TSignal owner = new TSignal(container);
			// Through a base class reference, as a designer creates it: the override of the type answers.
			__na21253d601aa31a4612b438b meta = Meta(t);
			// List class references go through the TAnalysisList overload; every other reference
			// is cast to TMtxComponent.__Class, which throws for a reference of neither kind.
			object made = meta is TAnalysisList.__Class list ? list.ObjectFactory(owner) : ((TMtxComponent.__Class)meta).ObjectFactory(owner);
			Assert.IsType(t, made);
			// The owner is sited in container, so a component made with it as owner is expected to
			// end up in that same container.
			Assert.Same(container, ((Component)made).Site.Container);

			Component alone = (Component)Activator.CreateInstance(t);
			Assert.Null(alone.Site);
			Component owned = (Component)Activator.CreateInstance(t, owner);
			Assert.Same(container, owned.Site.Container);
			Component contained = (Component)Activator.CreateInstance(t, (IContainer)container);
			Assert.Contains(contained, container.Components.Cast<IComponent>());

			contained.Dispose();
			// Disposing a contained component is expected to take it out of the container's list.
			Assert.DoesNotContain(contained, container.Components.Cast<IComponent>());
			alone.Dispose();
		}
	}

	[Fact]
	public void FileStorageClassReferenceBuildsTheReaderAndWriter()
	{
		using (Container container = new Container())
			foreach (Type t in new[] { typeof(TSignalRead), typeof(TSignalWrite) })
			{
				// Both references are used through TFileStorage.__Class, so the base-typed calls
				// must still return the derived type.
				TFileStorage.__Class meta = (TFileStorage.__Class)Meta(t);
				Assert.IsType(t, meta.ObjectFactory());
				Assert.IsType(t, meta.ObjectFactory((IContainer)container));
			}
	}

	[Fact]
	public void ClassReferenceReportsTheParentOfItsClass()
	{
		foreach (Type t in Signal.GetTypes().Where(t => t.IsClass && Meta(t) != null))
		{
			__na21253d601aa31a4612b438b parent = TObjectHelper.ClassParent(Meta(t));
			// A type that derives straight from object or MarshalByRefObject is expected to report
			// no parent.
			Type expected = t.BaseType == typeof(object) || t.BaseType == typeof(MarshalByRefObject) ? null : t.BaseType;
			Assert.Equal(expected, parent == null ? null : TObjectHelper.ClassInfo(parent));
		}
	}
}
