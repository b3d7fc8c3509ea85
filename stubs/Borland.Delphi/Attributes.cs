// Stand-in for the Delphi for .NET runtime library (Borland.Delphi), which cannot be had here:
// the attributes the Delphi compiler put on the code of 001, 002 and 004.
using global::System;

namespace Borland.Delphi
{
	/// <summary>Names the Delphi unit a type was declared in.</summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface | AttributeTargets.Delegate, AllowMultiple = false)]
	public sealed class TUnitNameAttribute : Attribute
	{
		public readonly string UnitName;
		public TUnitNameAttribute(string UnitName) { this.UnitName = UnitName; }
	}

	/// <summary>Marks a static method that stands for a Delphi class method (kind 4).</summary>
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class TMethodAttribute : Attribute
	{
		public readonly int Kind;
		public TMethodAttribute(int Kind) { this.Kind = Kind; }
	}

	/// <summary>Names the Delphi type that a .NET type stands for (e.g. a class reference).</summary>
	[AttributeUsage(AttributeTargets.ReturnValue | AttributeTargets.Parameter | AttributeTargets.Field | AttributeTargets.Property)]
	public sealed class TAliasTypeAttribute : Attribute
	{
		public readonly Type AliasType;
		public TAliasTypeAttribute(Type AliasType) { this.AliasType = AliasType; }
	}
}
