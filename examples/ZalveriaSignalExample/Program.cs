using System;
using System.ComponentModel;
using Borland.Delphi;
using JalraVik;
using Zalveria.Signal;

// Creates a few named components of 004 in a container, as a designer does, and prints each with
// its class-reference chain.
static class Program
{
	static void Main()
	{
		using (Container container = new Container())
		{
			TSignalList signals = new TSignalList();
			container.Add(signals, "SignalList1");
			container.Add(new TSignalGenerator(), "Generator1");
			container.Add(new TSignalFilter(), "Filter1");
			container.Add(new TSpectrumAnalyzer(), "Spectrum1");
			// Owned by the list: it joins the list's container, without a name.
			new TSignalBuffer(signals);
			foreach (IComponent c in container.Components)
			{
				string chain = "";
				for (__na21253d601aa31a4612b438b m = TObjectHelper.ClassType(c); m != null; m = TObjectHelper.ClassParent(m))
					chain += (chain == "" ? "" : " < ") + TObjectHelper.ClassName(m);
				Console.WriteLine("{0,-12} {1}", c.Site.Name ?? "(unnamed)", chain);
			}
		}
	}
}
