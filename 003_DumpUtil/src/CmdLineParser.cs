/*
 * Looks up command-line switches that start with '-' or '/', comparing the text after the prefix
 * without regard to case.
 */
using System;
using System.Linq;

namespace DumpUtil
{
	public class CmdLineParser
	{
		public string[] Args { get; private set; }

		public CmdLineParser(string[] args)
		{
			Args = args;
		}

		public bool HasSwitch(string arg)
		{
			return IndexOf(arg) != -1;
		}

		public int IndexOf(string arg)
		{
			var firstMatch = Enumerable.Range(0, Args.Length)
				.Where(i => "-/".Contains(Args[i][0]))
				.Select(i => new { Index = i, Arg = Args[i].Substring(1) })
				.FirstOrDefault(a => String.Compare(a.Arg, arg, true) == 0);

			// Gives the index in Args of the first matching switch, or -1. For example, "/Verbose"
			// matches "verbose".
			return firstMatch?.Index ?? -1;
		}
	}
}
