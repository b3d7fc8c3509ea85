using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace WinDarabNet
{
    class PluginHelper
    {
        static Dictionary<Type, IPlugin> PluginInstances = new Dictionary<Type, IPlugin>();

        /// <summary>
        /// The plug-in start: loads the plug-in class from its assembly (its own references are
        /// found beside it through OnAssemblyResolve), keeps one instance per class and hands it
        /// the host's application.
        /// </summary>
        internal static unsafe IPlugin Load(string assemblyPath, string typeName, WinDarab.IApplication* application)
        {
            AppDomain.CurrentDomain.AssemblyResolve -= OnAssemblyResolve;
            AppDomain.CurrentDomain.AssemblyResolve += OnAssemblyResolve;
            Type type = Assembly.LoadFrom(assemblyPath).GetType(typeName, true);
            if (!PluginInstances.TryGetValue(type, out IPlugin plugin))
                PluginInstances[type] = plugin = (IPlugin)Activator.CreateInstance(type);
            plugin.Initialize(ApplicationWrapper.GetWrapper(application));
            return plugin;
        }

        public static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args) {
            if (args.RequestingAssembly == null)
                return null;
            // CodeBase is a URI; its local path is the folder of the requesting assembly.
            var path = Path.GetDirectoryName(new Uri(args.RequestingAssembly.CodeBase).LocalPath);
            // Only the simple name of the requested assembly is used. The DLL must sit next to the
            // requesting assembly.
            path = Path.Combine(path, args.Name.Split(',')[0]);
            path = path + ".dll";

            return Assembly.LoadFile(path);
        }
    }
}
