using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace WinDarabNet
{
    class PluginHelper
    {
        static Dictionary<Type, IPlugin> PluginInstances = new Dictionary<Type, IPlugin>();

        public static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args) {
            // CodeBase is a URI. The directory name keeps its scheme prefix, which is stripped on
            // the next line.
            var path = Path.GetDirectoryName(args.RequestingAssembly.CodeBase);
            path = path.Remove(0, 6);   // remove `file:\`
            // Only the simple name of the requested assembly is used. The DLL must sit next to the
            // requesting assembly.
            path = Path.Combine(path, args.Name.Split(',')[0]);
            path = path + ".dll";

            return Assembly.LoadFile(path);
        }
    }
}
