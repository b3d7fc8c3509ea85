// Stand-in for the host program behind the WinDarab type library: a plain in-memory host that
// holds data files (channels with times/values and unit, laps, events, properties, videos), the
// overlays and the data domain, imports text files of columns, exports data files as text and
// raises the change callbacks a plug-in subscribes to. An interface pointer the host hands out
// (IApplication* etc.) is a GCHandle to one of these objects: HostObject.Ptr / HostObject.From.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace WinDarab
{
  /// <summary>A host object: its settable state, a stable pointer and a property-changed callback.</summary>
  public class HostObject
  {
    readonly Dictionary<string, object> values = new Dictionary<string, object>();
    IntPtr ptr;
    public event Action<string> PropertyChanged;

    public IntPtr Ptr { get { if (ptr == IntPtr.Zero) ptr = GCHandle.ToIntPtr(GCHandle.Alloc(this)); return ptr; } }
    public static HostObject From(long p) { return p == 0 ? null : (HostObject)GCHandle.FromIntPtr((IntPtr)p).Target; }
    public static unsafe HostObject From(void* p) { return From((long)p); }

    public T Get<T>(string name) { return values.TryGetValue(name, out var v) ? (T)v : default(T); }
    public void Set(string name, object value) { values[name] = value; Raise(name); }
    public void Raise(string name) { PropertyChanged?.Invoke(name); }
  }

  /// <summary>A host collection; Changed reports each item added (true) or removed (false).</summary>
  public interface IHostList
  {
    IEnumerable<HostObject> All { get; }
    event Action<bool, HostObject> Changed;
  }

  public class HostList<T> : HostObject, IHostList where T : HostObject
  {
    public readonly List<T> Items = new List<T>();
    public event Action<bool, HostObject> Changed;
    public IEnumerable<HostObject> All { get { return Items.ToArray(); } }
    public T Add(T item) { Items.Add(item); Changed?.Invoke(true, item); return item; }
    public void Remove(T item) { if (Items.Remove(item)) Changed?.Invoke(false, item); }
    public T this[string name] { get { return Items.FirstOrDefault(i => i.Get<string>("Name") == name); } }
  }

  public class HostApplication : HostObject
  {
    public readonly HostList<HostDataFile> DataFiles = new HostList<HostDataFile>();
    public readonly HostList<HostOverlay> Overlays = new HostList<HostOverlay>();
    public readonly HostList<HostPluginCommand> Commands = new HostList<HostPluginCommand>();
    public readonly HostDataDomain DataDomain = new HostDataDomain();

    /// <summary>Opens a text file of columns as a data file, as the host's text import does.</summary>
    public HostDataFile OpenDataFile(string path)
    {
      var import = new HostTextImport();
      import.ScanSourceFile(path);
      var file = import.Run(path);
      file.Set("Application", this);
      DataFiles.Add(file);
      var overlay = Overlays.Add(new HostOverlay(Overlays.Items.Count));
      overlay.Set("DataFile", file);
      DataDomain.Set("CurrentOverlay", overlay);
      return file;
    }
  }

  public class HostDataFile : HostObject
  {
    public readonly HostList<HostChannel> Channels = new HostList<HostChannel>();
    public readonly HostList<HostObject> Laps = new HostList<HostObject>();
    public readonly HostList<HostObject> Events = new HostList<HostObject>();
    public readonly HostList<HostObject> Properties = new HostList<HostObject>();
    public readonly HostList<HostObject> Videos = new HostList<HostObject>();

    /// <summary>The time stamps of all channels, merged.</summary>
    public double[] Times() { return Channels.Items.SelectMany(c => c.Times).Distinct().OrderBy(t => t).ToArray(); }

    /// <summary>Adds a lap from begin to end, numbered after the laps before it.</summary>
    public HostObject AddLap(double begin, double end)
    {
      var lap = new HostObject();
      lap.Set("TimeBegin", begin); lap.Set("TimeEnd", end); lap.Set("Index", Laps.Items.Count);
      lap.Set("LapNumber", Laps.Items.Count + 1); lap.Set("OutingNumber", 1); lap.Set("DataFile", this);
      return Laps.Add(lap);
    }
  }

  public class HostChannel : HostObject
  {
    /// <summary>Physical units and their factor from the internal SI unit (m/s, m, Pa, s).</summary>
    static readonly Dictionary<string, double> UnitFactors = new Dictionary<string, double> { ["km/h"] = 3.6, ["mph"] = 3600 / 1609.344, ["mm"] = 1000, ["bar"] = 1e-5, ["min"] = 1 / 60.0 };
    public double[] Times = new double[0];
    public double[] Values = new double[0];
    public HostChannel(string name, string unit) { Set("Name", name); Set("Unit", unit); Set("NumberLength", 10); Set("NumberDecimals", 3); Set("DataBits", 16); }

    public int Samples { get { return Times.Length; } }
    double Factor { get { return UnitFactors.TryGetValue(Get<string>("Unit") ?? "", out double f) ? f : 1; } }
    /// <summary>Internal (SI) value to physical value in the channel's unit, plus its null offset.</summary>
    public double ToPhysical(double v) { return v * Factor + Get<double>("Offset"); }
    public double ToInternal(double v) { return (v - Get<double>("Offset")) / Factor; }
    /// <summary>Linear quantisation: raw 0 .. 2^DataBits-1 spans the view range.</summary>
    double Lsb { get { return (Get<double>("ViewMax") - Get<double>("ViewMin")) / ((1L << Get<int>("DataBits")) - 1); } }
    public double RawToPhysical(double raw) { return Get<double>("ViewMin") + raw * Lsb; }
    public double RawFromPhysical(double v) { return Math.Round((v - Get<double>("ViewMin")) / Lsb); }
    /// <summary>Index of the last sample at or before t (-1 before the first).</summary>
    public int Before(double t) { int i = Array.BinarySearch(Times, t); return i >= 0 ? i : ~i - 1; }
    /// <summary>Index of the first sample at or after t (Samples past the last).</summary>
    public int Behind(double t) { int i = Array.BinarySearch(Times, t); return i >= 0 ? i : ~i; }

    /// <summary>The value at time t: the sample before it (Step) or between its neighbours (Linear).</summary>
    public double ValueAt(double t, __MIDL___MIDL_itf_WinDarab_0000_0025_0003 kind)
    {
      int i = Math.Max(0, Before(t)), j = Math.Min(Samples - 1, i + 1);
      if (kind == __MIDL___MIDL_itf_WinDarab_0000_0025_0003.Step || j == i || t <= Times[i]) return Values[i];
      return Values[i] + (Values[j] - Values[i]) * (t - Times[i]) / (Times[j] - Times[i]);
    }
  }

  /// <summary>A channel whose values a plug-in calculates when the host asks (Calculate).</summary>
  public class HostVirtualChannel : HostChannel
  {
    public event Action<int> Calculate;
    public HostVirtualChannel(string name, string unit) : base(name, unit) { Set("IsCalculated", true); Set("Kind", 1); }
    /// <summary>Publishes the channel in its data file and has each of its samples calculated.</summary>
    public bool Publish(HostDataFile file)
    {
      if (Calculate == null || file == null) return false;
      for (int i = 0; i < Samples; i++) Calculate(i);
      if (!file.Channels.Items.Contains(this)) file.Channels.Add(this);
      return true;
    }
  }

  public class HostTimeLine : HostObject
  {
    public double[] Times;
    public HostTimeLine(double[] times, bool periodic, double raster) { Times = times; Set("RasterKind", periodic ? eTimeLineRasterKind.Periodic : eTimeLineRasterKind.Aperiodic); Set("Raster", raster); }
  }

  public class HostOverlay : HostObject
  {
    public HostOverlay(int index) { Set("Index", index); }
    public HostDataFile DataFile { get { return Get<HostDataFile>("DataFile"); } }
  }

  public class HostDataDomain : HostObject
  {
    public HostOverlay CurrentOverlay { get { return Get<HostOverlay>("CurrentOverlay"); } }
  }

  public class HostPluginCommand : HostObject
  {
    public event Action Action;
    public HostPluginCommand(string name) { Set("Name", name); }
    /// <summary>The user runs the command in the host.</summary>
    public void Execute() { Action?.Invoke(); }
  }

  /// <summary>
  /// Reads a text file of columns: property lines "# name: value" (a number, a date, numbers
  /// separated by commas, or text), a line of channel names, a line of units, then rows of time
  /// and values. A channel named "Lap" (the lap number) divides the file into laps.
  /// </summary>
  public class HostTextImport : HostObject
  {
    public readonly HostObject Settings = new HostObject();
    public HostTextImport() { Settings.Set("ColumnSeparator", (ushort)'\t'); Settings.Set("ChannelNamesLine", 1); Settings.Set("ChannelUnitsLine", 2); Settings.Set("DataLine", 3); }

    /// <summary>Finds the names line (the first after the property lines) and the column separator.</summary>
    public void ScanSourceFile(string path)
    {
      string[] lines = File.ReadAllLines(path);
      int names = Array.FindIndex(lines, l => !l.StartsWith("#")) + 1;
      Settings.Set("ColumnSeparator", (ushort)("\t;,".FirstOrDefault(c => lines[names - 1].IndexOf(c) >= 0) is char c && c != 0 ? c : ' '));
      Settings.Set("ChannelNamesLine", names);
      Settings.Set("ChannelUnitsLine", names + 1);
      Settings.Set("DataLine", names + 2);
    }

    public HostDataFile Run(string path)
    {
      char sep = (char)Settings.Get<ushort>("ColumnSeparator");
      string[] lines = File.ReadAllLines(path);
      Func<int, string[]> row = n => n > 0 && n <= lines.Length ? lines[n - 1].Split(sep).Select(s => s.Trim()).ToArray() : new string[0];
      string[] names = row(Settings.Get<int>("ChannelNamesLine")), units = row(Settings.Get<int>("ChannelUnitsLine"));
      var data = lines.Skip(Settings.Get<int>("DataLine") - 1).Where(l => l.Trim().Length > 0)
        .Select(l => l.Split(sep).Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray()).ToArray();
      var file = new HostDataFile();
      file.Set("Name", Path.GetFileNameWithoutExtension(path));
      foreach (string line in lines.TakeWhile(l => l.StartsWith("#")))
        file.Properties.Add(Property(line.Substring(1).Split(new[] { ':' }, 2)));
      for (int c = 1; c < names.Length; c++)
      {
        var ch = new HostChannel(names[c], c < units.Length ? units[c] : "");
        ch.Times = data.Select(r => r[0]).ToArray();
        ch.Values = data.Select(r => r[c]).ToArray();
        ch.Set("ViewMin", ch.Values.DefaultIfEmpty().Min());
        ch.Set("ViewMax", ch.Values.DefaultIfEmpty().Max());
        ch.Set("DataFile", file);
        file.Channels.Add(ch);
        Set("Progress", 100 * c / (names.Length - 1));
      }
      file.Set("TimeBegin", data.Length > 0 ? data[0][0] : 0.0);
      file.Set("TimeLast", data.Length > 0 ? data[data.Length - 1][0] : 0.0);
      HostChannel lap = file.Channels["Lap"];
      for (int i = 0, j; lap != null && i < lap.Samples; i = j)
      {
        for (j = i; j < lap.Samples && lap.Values[j] == lap.Values[i]; j++) { }
        file.AddLap(lap.Times[i], j < lap.Samples ? lap.Times[j] : lap.Times[j - 1]);
      }
      SetLapFlags(file.Laps.Items);
      return file;
    }

    /// <summary>The first lap is the out lap, the last the in lap, the shortest between them the fastest.</summary>
    static void SetLapFlags(List<HostObject> laps)
    {
      if (laps.Count == 0) return;
      Func<HostObject, double> time = l => l.Get<double>("TimeEnd") - l.Get<double>("TimeBegin");
      laps[0].Set("Flags", 8);
      laps[laps.Count - 1].Set("Flags", laps[laps.Count - 1].Get<int>("Flags") | 4);
      HostObject fastest = laps.Skip(1).Take(laps.Count - 2).OrderBy(time).FirstOrDefault();
      fastest?.Set("Flags", 1);
    }

    static HostObject Property(string[] nameValue)
    {
      var p = new HostObject();
      string v = nameValue.Length > 1 ? nameValue[1].Trim() : "";
      double[] numbers = v.Split(',').Select(s => double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? d : double.NaN).ToArray();
      p.Set("Name", nameValue[0].Trim());
      p.Set("Text", v);
      if (!numbers.Any(double.IsNaN))
      {
        p.Set("Kind", numbers.Length == 1 ? __MIDL___MIDL_itf_WinDarab_0000_0020_0001.Scalar : __MIDL___MIDL_itf_WinDarab_0000_0020_0001.Array);
        p.Set("Value", numbers[0]);
        var values = new double[numbers.Length, 1, 1];
        for (int i = 0; i < numbers.Length; i++) values[i, 0, 0] = numbers[i];
        p.Set("Values", values);
      }
      else
        p.Set("Kind", DateTime.TryParse(v, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime _) ? __MIDL___MIDL_itf_WinDarab_0000_0020_0001.Date : __MIDL___MIDL_itf_WinDarab_0000_0020_0001.Text);
      return p;
    }
  }

  /// <summary>Writes the channels of a data file between TimeBegin and TimeEnd as a text file of columns.</summary>
  public class HostExport : HostObject
  {
    readonly HostDataFile file;
    public HostExport(HostDataFile file) { this.file = file; Set("TimeBegin", file.Get<double>("TimeBegin")); Set("TimeEnd", file.Get<double>("TimeLast")); }

    public void Save(string path)
    {
      var channels = file.Channels.Items;
      var lines = new List<string> { "Time\t" + string.Join("\t", channels.Select(c => c.Get<string>("Name"))), "s\t" + string.Join("\t", channels.Select(c => c.Get<string>("Unit"))) };
      foreach (double t in file.Times().Where(t => t >= Get<double>("TimeBegin") && t <= Get<double>("TimeEnd")))
        lines.Add(string.Join("\t", new[] { t }.Concat(channels.Select(c => c.ValueAt(t, __MIDL___MIDL_itf_WinDarab_0000_0025_0003.Step))).Select(v => v.ToString(CultureInfo.InvariantCulture))));
      File.WriteAllLines(path, lines);
    }
  }
}
