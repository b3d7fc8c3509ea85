using System;
using System.Diagnostics;

namespace WinDarabNet
{
    /// <summary>
    /// Wrapper enums; each has the numeric values of the host enum it is cast from.
    /// </summary>
    public enum DataType { Double, Float, Int32, Int16, Int8 }
    public enum NumberFormatKind { Decimal, Hexadecimal, Binary, Time }
    public enum SignalKind { Step, Linear }
    public enum TimeLineRasterKind { Periodic, Aperiodic }
    public enum DataFilePropertyKind { Text, Scalar, Array, Date }
    public enum DataFilePropertyType { System, User }
    public enum EventSeverity { Info, Warning, Error }
    public enum QuantisationKind { Linear, Table }
    public enum TextEncoding { Ansi, Utf8, Unicode }
    public enum PredefinedTimelineId { Raster1ms, Raster10ms, Raster100ms }

    /// <summary>
    /// A plug-in class the host loads; PluginHelper keeps one instance per type.
    /// </summary>
    public interface IPlugin
    {
        /// <summary>Called once the host has loaded the plug-in, with the host's application.</summary>
        void Initialize(Application application);
    }

    /// <summary>
    /// One entry of a wrapper class map: the property kind the host reports and the wrapper made
    /// for it.
    /// </summary>
    internal class ClassMap
    {
        internal int Kind;
        internal Func<object> Create;
    }

    static class Globals
    {
        /// <summary>
        /// Logs an exception caught at the boundary to the host, which must never see it.
        /// </summary>
        internal static void LogException(string message, Exception e)
        {
            Trace.WriteLine(message + ": " + e);
        }
    }
}
