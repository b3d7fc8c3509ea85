using System;
using System.Collections.Generic;
using Borland.Delphi;

namespace JalraVik
{
	/// <summary>
	/// Evaluates a function or operator of an expression on its argument values.
	/// </summary>
	public delegate double TExprFunc(double[] Args);

	/// <summary>
	/// Symbol table of the expression parser: the functions and operators it knows, each with its
	/// handler, number of arguments, binding level (operators only) and help text. A new parser
	/// starts with the Pascal-style word and symbol operators.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("JalraVik.MtxParseExpr")]
	public class TMtxExpression
	{
		internal class TExprSymbol
		{
			public TExprFunc Func;
			public int ArgCount;
			public int Level;
			public bool IsOperator;
			public string Help;
		}

		internal Dictionary<string, TExprSymbol> Symbols = new Dictionary<string, TExprSymbol>(StringComparer.OrdinalIgnoreCase);

		public TMtxExpression()
		{
			DefineOperator("!", new TExprFunc(JalraVik.Units.MtxParseExpr._Factorial), 1, 60, "x!: factorial");
			DefineOperator("%", new TExprFunc(JalraVik.Units.MtxParseExpr._Percentage), 1, 60, "x%: percentage");
			DefineOperator("mod", new TExprFunc(JalraVik.Units.MtxParseExpr._Mod), 2, 30, "x mod y: remainder operator");
			DefineOperator("=", new TExprFunc(JalraVik.Units.MtxParseExpr._EQ), 2, 50, "x = y: equal to operator");
			DefineOperator("<>", new TExprFunc(JalraVik.Units.MtxParseExpr._NE), 2, 50, "x <> y: not equal to operator");
			DefineOperator("not", new TExprFunc(JalraVik.Units.MtxParseExpr._Not), 1, 60, "not x: logical 'not' operator");
			DefineOperator("and", new TExprFunc(JalraVik.Units.MtxParseExpr._And), 2, 70, "x and y: logical 'and' operator");
			DefineOperator("or", new TExprFunc(JalraVik.Units.MtxParseExpr._Or), 2, 80, "x or y: logical 'or' operator");
			DefineOperator(":=", new TExprFunc(JalraVik.Units.MtxParseExpr._Assign), 2, 200, "x := y: assignment operator");
		}

		public void UnDefine(string Name)
		{
			Symbols.Remove(Name);
		}

		public void DefineFunction(string Name, TExprFunc Func, int ArgCount, string Help)
		{
			Symbols[Name] = new TExprSymbol { Func = Func, ArgCount = ArgCount, Help = Help };
		}

		public void DefineOperator(string Symbol, TExprFunc Func, int ArgCount, int Level, string Help)
		{
			Symbols[Symbol] = new TExprSymbol { Func = Func, ArgCount = ArgCount, Level = Level, IsOperator = true, Help = Help };
		}
	}
}

namespace JalraVik.Units
{
	/// <summary>
	/// Unit MtxParseExpr: the handlers of the parser's functions and operators.
	/// Logical results are 1 (true) and 0 (false); any non-zero argument counts as true.
	/// </summary>
	public static class MtxParseExpr
	{
		public static double _Factorial(double[] Args)
		{
			double Result = 1;
			for (int i = 2; i <= (int)Args[0]; i++) Result *= i;
			return Result;
		}

		public static double _Percentage(double[] Args)
		{
			return Args[0] / 100;
		}

		/// <summary>
		/// Remainder with the sign of the dividend, as C's fmod.
		/// </summary>
		public static double _Mod(double[] Args)
		{
			return Args[0] % Args[1];
		}

		public static double _EQ(double[] Args)
		{
			return Args[0] == Args[1] ? 1 : 0;
		}

		public static double _NE(double[] Args)
		{
			return Args[0] != Args[1] ? 1 : 0;
		}

		public static double _Not(double[] Args)
		{
			return Args[0] == 0 ? 1 : 0;
		}

		public static double _And(double[] Args)
		{
			return Args[0] != 0 && Args[1] != 0 ? 1 : 0;
		}

		public static double _Or(double[] Args)
		{
			return Args[0] != 0 || Args[1] != 0 ? 1 : 0;
		}

		/// <summary>
		/// The value of an assignment is the value assigned.
		/// </summary>
		public static double _Assign(double[] Args)
		{
			return Args[1];
		}
	}
}
