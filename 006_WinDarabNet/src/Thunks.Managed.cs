/*
 * Bridges the wrapper classes to host objects. Each thunk turns the integer or pointer it receives
 * into a HostObject through HostObject.From, reads or writes a named property or calls a host
 * method, and returns host objects as their Ptr value (0 for null). Host events reach wrappers
 * through Advise and Sink, which keep one unsubscribe action per sink address in the shared sinks
 * dictionary. A second advise on the same address therefore first drops the earlier subscription.
 * Collections are filled once and then kept in step by Listen through the host list's Changed
 * event. Bind and Free pair up around the 16-byte block: Bind allocates the block and registers
 * the wrapper in ComWrapperMap, while Free unsubscribes the second slot, unregisters the wrapper
 * and releases the memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using WinDarab;
using WinDarabNet;

/// <summary>
/// The thunk layer under the names the wrappers call: each thunk resolves the interface pointer
/// it gets to the host's object and calls its member; the subscription thunks hand the host's
/// callbacks to the wrapper found through ComWrapperMap. A native block (m_Ptr) holds the
/// interface pointer in its first 8 bytes and the wrapper's sink key in the next 8.
/// </summary>
internal unsafe partial class Thunks
{
  /// <summary>
  /// Receives a property name as a pointer to its characters; Advise pins the string only while the
  /// call runs, so a callee that keeps the name must copy it.
  /// </summary>
  internal delegate void Notice(char* propertyName);
  internal delegate void ListChanged(__MIDL___MIDL_itf_WinDarab_0000_0000_0001 action, long item);
  /// <summary>
  /// Keyed by sink address; each value undoes the subscription Sink made under that address. The
  /// dictionary holds no lock, so concurrent advises on different threads share it unguarded.
  /// </summary>
  static readonly Dictionary<IntPtr, Action> sinks = new Dictionary<IntPtr, Action>();

  /// <summary>
  /// The overloads take the interface pointer either as a long or as a raw pointer; every other
  /// helper here funnels through one of them.
  /// </summary>
  internal static HostObject H(long p) => HostObject.From(p);
  internal static HostObject H(void* p) => HostObject.From(p);
  internal static T G<T>(long p, string name) => H(p).Get<T>(name);
  static T G<T>(void* p, string name) => H(p).Get<T>(name);
  internal static void S(long p, string name, object value) => H(p).Set(name, value);
  static void S(void* p, string name, object value) => H(p).Set(name, value);
  /// <summary>
  /// Maps bool to the 1/0 short that native flag properties use; the setters read it back with v !=
  /// 0, so any nonzero short counts as true.
  /// </summary>
  static short B(bool value) => (short)(value ? 1 : 0);
  /// <summary>
  /// Unchecked cast: a host object that is not a HostChannel throws InvalidCastException here.
  /// </summary>
  internal static HostChannel C(long p) => (HostChannel)H(p);
  /// <summary>
  /// 0 stands for a null host object, and callers such as the data-domain helpers test for 0 rather
  /// than for null.
  /// </summary>
  internal static long P(HostObject o) => o == null ? 0 : (long)o.Ptr;
  /// <summary>
  /// Finds the wrapper that Bind registered for this interface pointer.
  /// </summary>
  internal static object W(long p) => ComWrapperMap.Lookup((IUnknown*)p);

  /// <summary>Stores the interface pointer in the wrapper's native block (made on first use) and maps it to the wrapper.</summary>
  internal static void* Bind(object wrapper, void* block, void* iface)
  {
    // A null block means the wrapper has none yet. The 16 bytes hold the interface pointer at
    // offset 0 and leave the sink-key slot at offset 8 for Free to pass to Unadvise.
    if (block == null)
      block = (void*)Marshal.AllocHGlobal(16);
    *(long*)block = (long)iface;
    // Registration lets W and the wrappers' LookupWrapper calls map the host's pointer back to
    // this wrapper.
    ComWrapperMap.Add((IUnknown*)iface, wrapper);
    return block;
  }

  /// <summary>
  /// Undoes Bind. A null block, whether never bound or already freed and cleared by the caller, is
  /// ignored.
  /// </summary>
  internal static void Free(object wrapper, void* block)
  {
    if (block == null)
      return;
    // The sink key is the address of the second 8-byte slot. Its subscription is dropped before
    // FreeHGlobal, because afterwards that address may be handed to another block and keyed by
    // another sink.
    Unadvise((long*)block + 1);
    // Reads the interface pointer back from offset 0 to remove the same mapping Bind added.
    ComWrapperMap.Remove((IUnknown*)*(long*)block, wrapper);
    Marshal.FreeHGlobal((IntPtr)block);
  }

  /// <summary>
  /// An 8-byte block whose address serves as a sink key for the wrapper constructors; the thunks
  /// only use its address, never its contents.
  /// </summary>
  internal static void* Block() => (void*)Marshal.AllocHGlobal(8);
  internal static void FreeBlock(void* block) => Marshal.FreeHGlobal((IntPtr)block);
  internal static string GetText(long p, string name) => G<string>(p, name);
  /// <summary>
  /// Returns the referenced host object as a pointer value, or 0 when the property holds null.
  /// </summary>
  internal static long GetObject(long p, string name) => P(G<HostObject>(p, name));

  /// <summary>Makes the wrapper the class map names for the kind of host object (the first entry for any other kind).</summary>
  internal static T Create<T>(ClassMap[] map, void* p)
  {
    // A missing Kind (null) counts as 0. Convert.ToInt32 accepts any IConvertible, so enum or
    // short kinds also work.
    int kind = Convert.ToInt32(G<object>(p, "Kind") ?? 0);
    // Unknown kinds fall back to map[0], so the map must not be empty and its first entry is the
    // default class. For the channel map, Kind 1 gives VirtualChannel, while Kind 0 or 7 gives
    // Channel.
    return (T)(map.FirstOrDefault(m => m.Kind == kind) ?? map[0]).Create();
  }

  /// <summary>
  /// Replaces any earlier subscription under the same sink address before subscribing, so repeated
  /// advises never stack handlers on the host event.
  /// </summary>
  static void Sink(void* sink, Action subscribe, Action unsubscribe)
  {
    Unadvise(sink);
    subscribe();
    sinks[(IntPtr)sink] = unsubscribe;
  }

  internal static void Advise(void* sink, long p, Notice fire)
  {
    HostObject o = H(p);
    // Pins the managed string only for the duration of fire; the char pointer is invalid once the
    // lambda returns.
    Action<string> h = name => { fixed (char* c = name) fire(c); };
    // The same h instance is captured by both lambdas. Event removal matches by delegate instance,
    // so a freshly built lambda in the unsubscribe would leave the handler attached.
    Sink(sink, () => o.PropertyChanged += h, () => o.PropertyChanged -= h);
  }

  internal static void Unadvise(void* sink)
  {
    // Unknown sink addresses are ignored, so a second call, or a call on a never-advised sink,
    // does nothing.
    if (sinks.TryGetValue((IntPtr)sink, out Action unsubscribe))
    {
      // The entry goes before unsubscribe runs, so an unsubscribe that re-enters Unadvise for the
      // same sink finds nothing to do.
      sinks.Remove((IntPtr)sink);
      unsubscribe();
    }
  }

  /// <summary>Fills a wrapper list with the host list's items and keeps it in step through its Changed callback.</summary>
  internal static T Listen<T>(T list, HostObject hostList, ListChanged changed)
  {
    // The cast throws if the host list does not implement IHostList.
    var host = (IHostList)hostList;
    // Replays every current item as ItemAdded, so the wrapper list starts with the host's contents
    // in the host's order before live changes arrive.
    foreach (HostObject item in host.All)
      changed(__MIDL___MIDL_itf_WinDarab_0000_0000_0001.ItemAdded, P(item));
    // The Changed handler is not recorded in sinks. Calling Listen twice on one wrapper list would
    // report each change twice, which the DataFile properties avoid by caching their result with
    // ??=.
    host.Changed += (added, item) => changed(added ? __MIDL___MIDL_itf_WinDarab_0000_0000_0001.ItemAdded : __MIDL___MIDL_itf_WinDarab_0000_0000_0001.ItemRemoved, P(item));
    return list;
  }

  // Application
  internal static DataFileCollection ApplicationGetDataFiles(long p, DataFileCollection l) => Listen(l, ((HostApplication)H(p)).DataFiles, (a, i) => l.Changed(a, (DataFileNativeItem*)&i));
  internal static OverlayCollection ApplicationGetOverlays(long p, OverlayCollection l) => Listen(l, ((HostApplication)H(p)).Overlays, (a, i) => l.Changed(a, (OverlayNative*)&i));
  internal static long ApplicationGetDataDomain(long p) => P(((HostApplication)H(p)).DataDomain);
  internal static long ApplicationCreateTextImport(long p) => P(new HostTextImport());
  /// <summary>
  /// Kind 1 marks a command with a button, which PluginCommandBase's class map wraps as
  /// PluginCommandWithButton; Kind 0 gives a plain PluginCommand.
  /// </summary>
  internal static long ApplicationCreatePluginCommand(long p, string name, bool withButton) { var c = new HostPluginCommand(name); c.Set("Kind", withButton ? 1 : 0); return P(c); }
  internal static void ApplicationAddPluginCommand(long p, long command) => ((HostApplication)H(p)).Commands.Add((HostPluginCommand)H(command));

  // DataFile
  internal static void biw(NativeBlock17* s, long p) => Advise(s, p, ((DataFileBase)W(p)).FirePropertyChanged);
  internal static void biv(NativeBlock17* s) => Unadvise(s);
  internal static double chr(long p) => G<double>(p, "TimeBegin");
  internal static void chs(long p, double v) => S(p, "TimeBegin", v);
  internal static double cht(long p) => G<double>(p, "TimeLast");
  internal static void chu(long p, double v) => S(p, "TimeLast", v);

  /// <summary>Closes the data file with its overlays; the data domain moves to a remaining overlay (or none).</summary>
  internal static void chk(long p)
  {
    // Without an owning application the call does nothing.
    HostApplication app = G<HostApplication>(p, "Application");
    if (app == null)
      return;
    app.DataFiles.Remove((HostDataFile)H(p));
    // ToArray copies the matching overlays first, because removing from app.Overlays while
    // enumerating its Items would change the sequence being walked.
    foreach (HostOverlay o in app.Overlays.Items.Where(o => o.DataFile == H(p)).ToArray())
      app.Overlays.Remove(o);
    // If the current overlay was among those removed, the domain switches to the first remaining
    // overlay. For example, closing the file behind overlay 1 of overlays 0,1,2 while 1 is current
    // makes 0 current; with no overlays left it becomes null.
    if (!app.Overlays.Items.Contains(app.DataDomain.CurrentOverlay))
      app.DataDomain.Set("CurrentOverlay", app.Overlays.Items.FirstOrDefault());
  }

  /// <summary>
  /// Adds the channel and records this file as its owner, which cnq reads back as DataFile when
  /// publishing.
  /// </summary>
  internal static void chl(long p, void* c) { ((HostDataFile)H(p)).Channels.Add((HostChannel)H(c)); H(c).Set("DataFile", H(p)); }
  internal static void chm(long p, void* c) => ((HostDataFile)H(p)).Channels.Remove((HostChannel)H(c));
  internal static void cho(long p, void* o) => ((HostDataFile)H(p)).Properties.Remove(H(o));
  internal static ChannelCollection DataFileGetChannels(long p, ChannelCollection l) => Listen(l, ((HostDataFile)H(p)).Channels, (a, i) => l.Changed(a, (ChannelNative*)&i));
  internal static LapCollection DataFileGetLaps(long p, LapCollection l) => Listen(l, ((HostDataFile)H(p)).Laps, (a, i) => l.Changed(a, (LapNative*)&i));
  internal static DataFileEventCollection DataFileGetEvents(long p, DataFileEventCollection l) => Listen(l, ((HostDataFile)H(p)).Events, (a, i) => l.Changed(a, (NativeEventItem*)&i));
  internal static DataFilePropertyCollection DataFileGetProperties(long p, DataFilePropertyCollection l) => Listen(l, ((HostDataFile)H(p)).Properties, (a, i) => l.Changed(a, (DataFilePropertyItem*)&i));
  internal static DataFileVideoCollection DataFileGetVideos(long p, DataFileVideoCollection l) => Listen(l, ((HostDataFile)H(p)).Videos, (a, i) => l.Changed(a, (DataFileVideoPtr*)&i));
  internal static long DataFileCreateExport(long p) => P(new HostExport((HostDataFile)H(p)));
  /// <summary>
  /// The config is a plain host object carrying only DataFile. TimeLine, Overlay and InternalValues
  /// are set later through cor, con and cot; while TimeLine is unset, Range falls back to the
  /// file's own times.
  /// </summary>
  internal static long DataFileCreateAccessorConfig(long p) { var c = new HostObject(); c.Set("DataFile", H(p)); return P(c); }
  /// <summary>
  /// The virtual channel knows its file from the start, so cnq can publish it there.
  /// </summary>
  internal static long DataFileCreateVirtualChannel(long p, string name, string unit) { var c = new HostVirtualChannel(name, unit); c.Set("DataFile", H(p)); return P(c); }

  /// <summary>Files a new user event in the data file, under the named category.</summary>
  internal static long DataFileCreateUserEvent(long p, string name, string description, string category)
  {
    // The category is a new host object holding only its name, so two events with the same
    // category name get separate category objects.
    var e = new HostObject();
    var c = new HostObject();
    c.Set("Name", category);
    // Kind 1 makes DataFileEventBase's class map wrap this as a UserEvent; the user and machine
    // names come from the current process environment.
    foreach (var (k, v) in new (string, object)[] { ("Name", name), ("Description", description), ("Category", c), ("DataFile", H(p)),
      ("Username", Environment.UserName), ("Computername", Environment.MachineName), ("Kind", 1) })
      e.Set(k, v);
    // The event is not yet in the file's Events list; cre adds it.
    return P(e);
  }

  /// <summary>A time line over the data file: the merged time stamps (Periodic: every period from start to TimeLast).</summary>
  internal static long DataFileGetTimeLine(long p, double start, double period)
  {
    var file = (HostDataFile)H(p);
    // With a positive period the times are start, start+period and so on up to TimeLast, and the
    // 1e-9 absorbs a quotient that rounds just below a whole count. For example, start 0, period
    // 0.1 and TimeLast 1.0 give floor(10 + 1e-9) + 1 = 11 stamps, 0 through 1.0. A zero or
    // negative period takes the file's own merged stamps instead.
    double[] times = period > 0 ? Enumerable.Range(0, (int)Math.Floor((file.Get<double>("TimeLast") - start) / period + 1e-9) + 1).Select(i => start + i * period).ToArray() : file.Times();
    return P(new HostTimeLine(times, period > 0, period));
  }

  /// <summary>The merged time stamps of the time lines, keeping one of every skipSamples + 1.</summary>
  internal static long TimeLineMerge(long[] lines, int skipSamples)
  {
    // Unions the lines' stamps (T reads each), drops exact duplicates, sorts, then keeps every
    // (skipSamples+1)-th. For example, {0,1,2} and {1.5,2} with skipSamples 1 become 0,1,1.5,2 and
    // keep indexes 0 and 2, giving 0 and 1.5; skipSamples 0 keeps all.
    double[] times = lines.SelectMany(T).Distinct().OrderBy(t => t).Where((t, i) => i % (skipSamples + 1) == 0).ToArray();
    return P(new HostTimeLine(times, false, 0));
  }

  /// <summary>A filter condition "Channel op value" (op one of &lt; &lt;= &gt; &gt;= = !=) on the data file's channel.</summary>
  internal static Func<double, bool> Condition(long p, string condition)
  {
    // The lazy (.+?) lets channel names contain spaces, and the two-character operators are tried
    // first. "Speed <= 50" therefore splits into Speed, <= and 50, and the value itself may not
    // contain whitespace.
    var m = System.Text.RegularExpressions.Regex.Match(condition, @"^\s*(.+?)\s*(<=|>=|!=|<|>|=)\s*(\S+)\s*$");
    HostChannel c = ((HostDataFile)H(p)).Channels[m.Groups[1].Value];
    // Invariant culture, so the value always uses a dot as decimal separator whatever the machine
    // locale.
    double v = double.Parse(m.Groups[3].Value, System.Globalization.CultureInfo.InvariantCulture);
    // Each operator maps to the sign results of double.CompareTo that it accepts; for example, <=
    // keeps -1 and 0, and != keeps -1 and 1.
    int[] want = new Dictionary<string, int[]> { ["<"] = new[] { -1 }, ["<="] = new[] { -1, 0 }, [">"] = new[] { 1 }, [">="] = new[] { 1, 0 }, ["="] = new[] { 0 }, ["!="] = new[] { -1, 1 } }[m.Groups[2].Value];
    // Each time is judged by the channel's step (held) value there; a NaN value compares below
    // every number under double.CompareTo.
    return t => want.Contains(c.ValueAt(t, __MIDL___MIDL_itf_WinDarab_0000_0025_0003.Step).CompareTo(v));
  }

  internal static long TimeLineFilter(long p, Func<double, bool> keep, double shift)
  {
    var t = (HostTimeLine)H(p);
    // Keeps the source line's raster kind and raster. The shift is added after filtering, so keep
    // sees the unshifted times.
    return P(new HostTimeLine(t.Times.Where(keep).Select(x => x + shift).ToArray(), t.Get<eTimeLineRasterKind>("RasterKind") == eTimeLineRasterKind.Periodic, t.Get<double>("Raster")));
  }

  // TimeLine
  internal static void bis(NativeBlock39* s, long p) => Advise(s, p, ((TimeLineBase)W(p)).FirePropertyChanged);
  internal static void bir(NativeBlock39* s) => Unadvise(s);
  /// <summary>
  /// Every time-line getter below rereads the host time line's array on each call.
  /// </summary>
  static double[] T(long p) => ((HostTimeLine)H(p)).Times;
  /// <summary>
  /// An empty time line reports 0 as both its first and last time.
  /// </summary>
  internal static double cju(long p) => T(p).FirstOrDefault();
  internal static double cjv(long p) => T(p).LastOrDefault();
  /// <summary>
  /// End of the line is the last stamp plus one raster period; for example, last 9.9 with raster
  /// 0.1 gives 10.0.
  /// </summary>
  internal static double cke(long p) => cjv(p) + cjz(p);
  internal static int cjw(long p) => T(p).Length;
  /// <summary>
  /// Index of the first stamp within TimeLine.TimestampEpsilon of t, or -1 when none is that close.
  /// </summary>
  internal static int cjx(long p, double t) => Array.FindIndex(T(p), x => Math.Abs(x - t) <= TimeLine.TimestampEpsilon);
  internal static eTimeLineRasterKind cjy(long p) => G<eTimeLineRasterKind>(p, "RasterKind");
  internal static double cjz(long p) => G<double>(p, "Raster");
  internal static double cka(long p) => cjz(p);
  internal static int ckc(long p) => 1;
  internal static void ckd(long p) { }

  // Channel accessor (on the channel's samples)
  internal static void bsr(NativeBlock12* s, long p) => Advise(s, p, ((ChannelAccessorBase)W(p)).FirePropertyChanged);
  internal static void bsq(NativeBlock12* s) => Unadvise(s);
  /// <summary>
  /// The accessor is a new plain host object that only points at its channel; A reads that channel
  /// back for every accessor thunk.
  /// </summary>
  internal static long ChannelGetAccessor(long p) { var a = new HostObject(); a.Set("Channel", H(p)); return P(a); }
  static HostChannel A(long p) => G<HostChannel>(p, "Channel");
  internal static void cnr(long p) { }
  internal static long cnu(long p) => A(p).Samples;
  internal static double cnv(long p, long i) => A(p).Values[i];
  internal static double cnw(long p, long i) => A(p).Times[i];
  internal static double cnx(long p, double t, __MIDL___MIDL_itf_WinDarab_0000_0025_0003 kind) => A(p).ValueAt(t, kind);

  /// <summary>The time the channel first reaches the physical value, linear between the samples around it (NaN if never).</summary>
  internal static double cny(long p, double v)
  {
    HostChannel c = A(p);
    // Scans from the first sample. An exact hit returns its own time, and a sign change of value
    // minus v between neighbours interpolates. For example, samples (t=1, 10) and (t=2, 20) with
    // v=15 give 1 + 5/10·1 = 1.5. A neighbour equal to v makes the product 0, so the == test on
    // the next pass catches it instead.
    for (int i = 0; i < c.Samples; i++)
      if (c.Values[i] == v)
        return c.Times[i];
      else if (i + 1 < c.Samples && (c.Values[i] - v) * (c.Values[i + 1] - v) < 0)
        return c.Times[i] + (v - c.Values[i]) / (c.Values[i + 1] - c.Values[i]) * (c.Times[i + 1] - c.Times[i]);
    return double.NaN;
  }

  internal static long cnz(long p, double t) => A(p).Before(t) + 1;
  internal static long coa(long p, double t) => A(p).Behind(t);
  internal static long cob(long p, double t) => A(p).Behind(t) - 1;
  internal static long coc(long p, double t) => A(p).Before(t);
  internal static double cof(long p, double v) => A(p).ToPhysical(v);
  internal static double cog(long p, double v) => A(p).ToInternal(v);

  // Quantisation (raw to physical) and unit conversion (internal to physical) of a channel
  internal static void bsv(NativeBlock36* s, long p) => Advise(s, p, ((QuantisationBase)W(p)).FirePropertyChanged);
  internal static void bsu(NativeBlock36* s) => Unadvise(s);
  internal static void bsz(NativeBlock40* s, long p) => Advise(s, p, ((UnitConverterBase)W(p)).FirePropertyChanged);
  internal static void bsy(NativeBlock40* s) => Unadvise(s);
  /// <summary>
  /// Reports Linear for any channel.
  /// </summary>
  internal static __MIDL___MIDL_itf_WinDarab_0000_0023_0001 cmv(long p) => __MIDL___MIDL_itf_WinDarab_0000_0023_0001.Linear;
  /// <summary>
  /// Quantisation and unit-converter wrappers sit on the same kind of host object as channel
  /// accessors (see Channel.Quantisation), so A finds the channel through its Channel property.
  /// </summary>
  internal static double cmw(long p, double v) => A(p).RawToPhysical(v);
  internal static double cmx(long p, double v) => A(p).RawFromPhysical(v);
  internal static double cna(long p, double v) => A(p).ToPhysical(v);
  internal static double cnb(long p, double v) => A(p).ToInternal(v);

  // Virtual channel
  internal static void cbr(NativeBlock41* s, IUnknown* p)
  {
    // Unlike the Advise-based sinks this takes the raw interface pointer and forwards the host's
    // Calculate argument to the VirtualChannel wrapper, looked up again on each firing.
    var c = (HostVirtualChannel)H(p);
    Action<int> h = i => ((VirtualChannel)W((long)p)).FireCalculate(i);
    Sink(s, () => c.Calculate += h, () => c.Calculate -= h);
  }
  internal static void cbq(NativeBlock41* s) => Unadvise(s);
  internal static short cno(void* p) => B(G<bool>(p, "IsPersistent"));
  internal static void cnp(void* p, short v) => S(p, "IsPersistent", v != 0);
  internal static int cjh(void* p) => ((HostChannel)H(p)).Samples;
  /// <summary>
  /// Resizes both sample arrays together so Times and Values keep equal length; growing pads with
  /// zeros and shrinking drops the tail.
  /// </summary>
  internal static void cni(void* p, int n) { var c = (HostChannel)H(p); Array.Resize(ref c.Times, n); Array.Resize(ref c.Values, n); }
  /// <summary>
  /// Publishes into the file set at creation by DataFileCreateVirtualChannel, turning the bool
  /// result into 1/0.
  /// </summary>
  internal static short cnq(void* p) => B(((HostVirtualChannel)H(p)).Publish(G<HostDataFile>(p, "DataFile")));

  // Data accessor configuration and data accessor
  internal static void but(NativeBlock15* s, long p) => Advise(s, p, ((DataAccessorConfigBase)W(p)).FirePropertyChanged);
  internal static void bus(NativeBlock15* s) => Unadvise(s);
  /// <summary>
  /// These setters store the referenced host objects on the config, where Range and
  /// DataAccessorGetValues read them at fetch time.
  /// </summary>
  internal static void col(void* p, void* v) => S(p, "DataFile", H(v));
  internal static void con(void* p, void* v) => S(p, "Overlay", H(v));
  internal static void cor(void* p, void* v) => S(p, "TimeLine", H(v));
  internal static short cos(void* p) => B(G<bool>(p, "InternalValues"));
  internal static void cot(void* p, short v) => S(p, "InternalValues", v != 0);
  internal static void bup(NativeBlock14* s, long p) => Advise(s, p, ((DataAccessorBase)W(p)).FirePropertyChanged);
  internal static void buo(NativeBlock14* s) => Unadvise(s);
  /// <summary>
  /// The accessor holds only its config; From, To, Skip, Take and Times are later stored on the
  /// accessor itself by cov, cow and cox.
  /// </summary>
  internal static long AccessorConfigCreateAccessor(void* p) { var a = new HostObject(); a.Set("Config", H(p)); return P(a); }

  /// <summary>The time stamps of the accessor's range on the configured time line (or the file's own).</summary>
  static double[] Range(long p)
  {
    var cfg = G<HostObject>(p, "Config");
    // Source stamps are the configured TimeLine's when one is set, otherwise the data file's
    // merged stamps.
    double[] times = cfg.Get<HostTimeLine>("TimeLine")?.Times ?? cfg.Get<HostDataFile>("DataFile").Times();
    double from = G<double>(p, "From"), to = G<double>(p, "To");
    // Keeps the [From, To] window with both ends inclusive, then applies Skip and Take by index.
    // For example, stamps 0..9, From 2, To 7, Skip 1 and Take 3 give 3, 4, 5.
    return times.Where(t => t >= from && t <= to).Skip(G<int>(p, "Skip")).Take(G<int>(p, "Take")).ToArray();
  }
  /// <summary>
  /// Selects by time: Skip 0 and Take int.MaxValue leave the whole window. This selection always
  /// returns 1.
  /// </summary>
  internal static short cov(long p, double from, double to) { S(p, "From", from); S(p, "To", to); S(p, "Skip", 0); S(p, "Take", int.MaxValue); return 1; }
  /// <summary>
  /// Selects by index over the full time range with both ends inclusive; for example, from 10 and
  /// to 19 give Skip 10 and Take 10, samples 10..19.
  /// </summary>
  internal static short cow(long p, int from, int to) { cov(p, double.MinValue, double.MaxValue); S(p, "Skip", from); S(p, "Take", to - from + 1); return 1; }
  /// <summary>
  /// Stores up to count of the selected stamps as the accessor's Times, which GetTimes and
  /// GetValues then read. Each call starts again from the beginning of the selection; the result is
  /// 1 if at least one stamp was fetched, 0 otherwise.
  /// </summary>
  internal static short cox(long p, int count) { S(p, "Times", Range(p).Take(count).ToArray()); return B(G<double[]>(p, "Times").Length > 0); }
  internal static void coy(long p) { }
  internal static double[] DataAccessorGetTimes(long p) => G<double[]>(p, "Times");
  internal static double[] DataAccessorGetValues(long p, long channel)
  {
    // The config's InternalValues flag decides whether physical values are converted back with
    // ToInternal.
    bool raw = G<HostObject>(p, "Config").Get<bool>("InternalValues");
    HostChannel c = C(channel);
    // Values are step values at the fetched stamps, so their count and order match
    // DataAccessorGetTimes.
    return G<double[]>(p, "Times").Select(t => c.ValueAt(t, __MIDL___MIDL_itf_WinDarab_0000_0025_0003.Step)).Select(v => raw ? c.ToInternal(v) : v).ToArray();
  }

  // Export
  internal static void bwj(NativeBlock21* s, long p) => Advise(s, p, ((DataFileExportBase)W(p)).FirePropertyChanged);
  internal static void bwi(NativeBlock21* s) => Unadvise(s);
  internal static double cpp(void* p) => G<double>(p, "TimeBegin");
  internal static void cpq(void* p, double v) => S(p, "TimeBegin", v);
  internal static double cpr(void* p) => G<double>(p, "TimeEnd");
  internal static void cps(void* p, double v) => S(p, "TimeEnd", v);
  internal static short cpt(void* p) => B(G<bool>(p, "ChangePassword"));
  internal static void cpu(void* p, short v) => S(p, "ChangePassword", v != 0);
  internal static short cpv(void* p) => B(G<bool>(p, "RemovePassword"));
  internal static void cpw(void* p, short v) => S(p, "RemovePassword", v != 0);
  internal static short cqb(void* p) => B(G<bool>(p, "NewPasswordIsProtected"));
  internal static void cqc(void* p, short v) => S(p, "NewPasswordIsProtected", v != 0);
  internal static void ExportSave(long p, string path) => ((HostExport)H(p)).Save(path);

  // Events
  internal static void bxc(NativeBlock19* s, long p) => Advise(s, p, ((DataFileEventBase)W(p)).FirePropertyChanged);
  internal static void bxb(NativeBlock19* s) => Unadvise(s);
  internal static short cqk(void* p) => B(G<bool>(p, "IsPersistent"));
  internal static eDataFileEventSeverity cqm(void* p) => G<eDataFileEventSeverity>(p, "Severity");
  internal static double cqo(void* p) => G<double>(p, "Timestamp");
  internal static double cqq(void* p) => G<double>(p, "Duration");
  internal static void cqj(void* p, void* v) => S(p, "DataFile", H(v));
  internal static void cql(void* p, short v) => S(p, "IsPersistent", v != 0);
  internal static void cqn(void* p, eDataFileEventSeverity v) => S(p, "Severity", v);
  internal static void cqp(void* p, double v) => S(p, "Timestamp", v);
  internal static void cqr(void* p, double v) => S(p, "Duration", v);
  internal static void cqy(void* p, void* v) => S(p, "Category", H(v));
  /// <summary>
  /// Adds the event to its file's Events once. Returns 0 without a file and 1 otherwise, including
  /// when the event was already listed.
  /// </summary>
  internal static short cre(void* p) { var f = G<HostDataFile>(p, "DataFile"); if (f == null) return 0; if (!f.Events.Items.Contains(H(p))) f.Events.Add(H(p)); return 1; }
  /// <summary>
  /// Nothing happens when no DataFile is set.
  /// </summary>
  internal static void crf(void* p) => G<HostDataFile>(p, "DataFile")?.Events.Remove(H(p));

  // Text import and its settings
  internal static void cag(NativeBlock37* s, long p) => Advise(s, p, ((NativeObject)W(p)).FirePropertyChanged);
  internal static void caf(NativeBlock37* s) => Unadvise(s);
  internal static void cac(NativeBlock38* s, long p) => Advise(s, p, ((TextImportSettingsBase)W(p)).FirePropertyChanged);
  internal static void cab(NativeBlock38* s) => Unadvise(s);
  internal static TextEncodingValue csa(long p) => G<TextEncodingValue>(p, "Encoding");
  internal static void csb(long p, TextEncodingValue v) => S(p, "Encoding", v);
  internal static short cse(long p) => B(G<bool>(p, "EnableCompression"));
  internal static void csf(long p, short v) => S(p, "EnableCompression", v != 0);
  internal static short csk(long p) => B(G<bool>(p, "PasswordIsProtected"));
  internal static void csl(long p, short v) => S(p, "PasswordIsProtected", v != 0);
  internal static int cso(long p) => G<int>(p, "Progress");
  /// <summary>
  /// Only sets the host import's Cancelled flag.
  /// </summary>
  internal static void csn(long p) => S(p, "Cancelled", true);
  /// <summary>
  /// Scans the path stored by TextImportSetFileName, so the file name must be set first.
  /// </summary>
  internal static void csp(long p) => ((HostTextImport)H(p)).ScanSourceFile(G<string>(p, "FileName"));
  internal static void TextImportSetFileName(long p, string path) => S(p, "FileName", path);
  internal static long TextImportGetSettings(long p) => P(((HostTextImport)H(p)).Settings);
  internal static ushort crq(void* p) => G<ushort>(p, "ColumnSeparator");
  internal static void crr(void* p, ushort v) => S(p, "ColumnSeparator", v);
  internal static int crs(void* p) => G<int>(p, "ChannelNamesLine");
  internal static void crt(void* p, int v) => S(p, "ChannelNamesLine", v);
  internal static int cru(void* p) => G<int>(p, "ChannelUnitsLine");
  internal static void crv(void* p, int v) => S(p, "ChannelUnitsLine", v);
  internal static int crw(void* p) => G<int>(p, "DataLine");
  internal static void crx(void* p, int v) => S(p, "DataLine", v);

  // Properties of a data file
  internal static __MIDL___MIDL_itf_WinDarab_0000_0020_0001 cfj(void* p) => G<__MIDL___MIDL_itf_WinDarab_0000_0020_0001>(p, "Kind");
  internal static double cgg(void* p) => G<double>(p, "Value");
  internal static void cgh(void* p, double v) => S(p, "Value", v);
  internal static int cgi(void* p) => G<int>(p, "NumberLength");
  internal static void cgj(void* p, int v) => S(p, "NumberLength", v);
  internal static int cgk(void* p) => G<int>(p, "NumberDecimals");
  internal static void cgl(void* p, int v) => S(p, "NumberDecimals", v);
  internal static void cgn(void* p, int length, int decimals) { cgj(p, length); cgl(p, decimals); }
  /// <summary>
  /// dimension selects axis 0, 1 or 2 of the three-dimensional Values array; any other value throws
  /// IndexOutOfRangeException.
  /// </summary>
  internal static int cgo(void* p, int dimension) => G<double[,,]>(p, "Values").GetLength(dimension);
  internal static double cgu(void* p, int i, int j, int k) => G<double[,,]>(p, "Values")[i, j, k];
  /// <summary>
  /// These four and cgw read and write the same NumberLength and NumberDecimals as cgi to cgn.
  /// </summary>
  internal static int cgq(void* p) => cgi(p);
  internal static void cgr(void* p, int v) => cgj(p, v);
  internal static int cgs(void* p) => cgk(p);
  internal static void cgt(void* p, int v) => cgl(p, v);
  internal static void cgw(void* p, int length, int decimals) => cgn(p, length, decimals);

  // Videos
  internal static void bik(NativeBlock24* s, long p) => Advise(s, p, ((DataFileVideoBase)W(p)).FirePropertyChanged);
  internal static void bij(NativeBlock24* s) => Unadvise(s);
  internal static double cft(long p) => G<double>(p, "SyncTimeStampVideo");
  internal static void cfu(long p, double v) => S(p, "SyncTimeStampVideo", v);
  internal static double cfv(long p) => G<double>(p, "SyncTimeStampData");
  internal static void cfw(long p, double v) => S(p, "SyncTimeStampData", v);
  internal static double cfx(long p) => G<double>(p, "VideoTimeBegin");
  internal static void cfy(long p, double v) => S(p, "VideoTimeBegin", v);
  internal static double cfz(long p) => G<double>(p, "VideoTimeEnd");
  internal static void cga(long p, double v) => S(p, "VideoTimeEnd", v);
  /// <summary>
  /// Video duration is VideoTimeEnd minus VideoTimeBegin.
  /// </summary>
  internal static double cgb(long p) => cfz(p) - cfx(p);

  // Overlay: the view of one data file; All* is the file's time range
  internal static void AdviseOverlaySink(NativeBlock32* s, long p) => Advise(s, p, ((OverlayBase)W(p)).FirePropertyChanged);
  internal static void UnadviseOverlaySink(NativeBlock32* s) => Unadvise(s);
  internal static void OverlayPutDataFile(long p, IDataFile* v) => S(p, "DataFile", H(v));
  internal static double OverlayGetCurrentPosition(long p) => G<double>(p, "CurrentPosition");
  internal static void OverlayPutCurrentPosition(long p, double v) => S(p, "CurrentPosition", v);
  internal static double OverlayGetVisibleStart(long p) => G<double>(p, "VisibleStart");
  internal static void OverlayPutVisibleStart(long p, double v) => S(p, "VisibleStart", v);
  internal static double OverlayGetVisibleRange(long p) => G<double>(p, "VisibleRange");
  internal static void OverlayPutVisibleRange(long p, double v) => S(p, "VisibleRange", v);
  internal static double OverlayGetSelectedStart(long p) => G<double>(p, "SelectedStart");
  internal static void OverlayPutSelectedStart(long p, double v) => S(p, "SelectedStart", v);
  internal static double OverlayGetSelectedRange(long p) => G<double>(p, "SelectedRange");
  internal static void OverlayPutSelectedRange(long p, double v) => S(p, "SelectedRange", v);
  /// <summary>
  /// Start and range come from the overlay's data file and are 0 when none is set; for example,
  /// TimeBegin 5 and TimeLast 65 give start 5 and range 60.
  /// </summary>
  internal static double OverlayGetAllStart(long p) => G<HostDataFile>(p, "DataFile")?.Get<double>("TimeBegin") ?? 0;
  internal static double OverlayGetAllRange(long p) => (G<HostDataFile>(p, "DataFile")?.Get<double>("TimeLast") ?? 0) - OverlayGetAllStart(p);
  internal static double OverlayGetXAxisShift(long p) => G<double>(p, "XAxisShift");
  internal static void OverlayPutXAxisShift(long p, double v) => S(p, "XAxisShift", v);
  internal static int OverlayGetIndex(long p) => G<int>(p, "Index");
  /// <summary>
  /// Setting a lap also moves the visible window onto that lap's span; a null lap clears CurrentLap
  /// and leaves the window as it was.
  /// </summary>
  internal static void OverlayPutCurrentLap(long p, ILap* v) { HostObject lap = H(v); S(p, "CurrentLap", lap); if (lap != null) OverlaySetVisibleRange(p, lap.Get<double>("TimeBegin"), lap.Get<double>("TimeEnd") - lap.Get<double>("TimeBegin")); }
  internal static void OverlaySetVisibleRange(long p, double start, double range) { H(p).Set("VisibleStart", start); S(p, "VisibleRange", range); }
  internal static void OverlaySetSelectedRange(long p, double start, double range) { H(p).Set("SelectedStart", start); S(p, "SelectedRange", range); }
  internal static double OverlayGetTagPosition(long p) => G<double>(p, "TagPosition");
  /// <summary>
  /// Placing a tag also turns HasTag on, while OverlayClearTag only turns it off and leaves
  /// TagPosition as it was.
  /// </summary>
  internal static void OverlayPutTagPosition(long p, double v) { S(p, "TagPosition", v); S(p, "HasTag", true); }
  internal static void OverlayClearTag(long p) => S(p, "HasTag", false);
  internal static short OverlayGetHasTag(long p) => B(G<bool>(p, "HasTag"));

  // Data domain: the cursor and ranges over the current overlay
  internal static void AdviseDataDomainSink(NativeBlock16* s, long p) => Advise(s, p, ((DataDomainBase)W(p)).FirePropertyChanged);
  internal static void UnadviseDataDomainSink(NativeBlock16* s) => Unadvise(s);
  /// <summary>
  /// Pointer of the current overlay, or 0 when there is none; the cursor and All* helpers below
  /// test this value.
  /// </summary>
  static long O(long p) => P(((HostDataDomain)H(p)).CurrentOverlay);
  internal static void DataDomainPutCurrentOverlay(long p, IOverlay* v) => S(p, "CurrentOverlay", H(v));
  internal static double DataDomainGetCurrentPosition(long p) => G<double>(p, "CurrentPosition");
  /// <summary>
  /// The position is stored on the domain and copied to the current overlay, if any, so both report
  /// the same cursor.
  /// </summary>
  internal static void DataDomainPutCurrentPosition(long p, double v) { S(p, "CurrentPosition", v); if (O(p) != 0) OverlayPutCurrentPosition(O(p), v); }
  /// <summary>
  /// With no current overlay, both All values are 0.
  /// </summary>
  internal static double DataDomainGetAllRange(long p) => O(p) == 0 ? 0 : OverlayGetAllRange(O(p));
  internal static double DataDomainGetAllStart(long p) => O(p) == 0 ? 0 : OverlayGetAllStart(O(p));
  /// <summary>
  /// Selected and visible ranges live on the domain only and, unlike CurrentPosition, are not
  /// copied to the overlay.
  /// </summary>
  internal static double DataDomainGetSelectedRange(long p) => G<double>(p, "SelectedRange");
  internal static void DataDomainPutSelectedRange(long p, double v) => S(p, "SelectedRange", v);
  internal static double DataDomainGetSelectedStart(long p) => G<double>(p, "SelectedStart");
  internal static void DataDomainPutSelectedStart(long p, double v) => S(p, "SelectedStart", v);
  internal static double DataDomainGetVisibleRange(long p) => G<double>(p, "VisibleRange");
  internal static void DataDomainPutVisibleRange(long p, double v) => S(p, "VisibleRange", v);
  internal static double DataDomainGetVisibleStart(long p) => G<double>(p, "VisibleStart");
  internal static void DataDomainPutVisibleStart(long p, double v) => S(p, "VisibleStart", v);
  internal static short DataDomainGetReplayEnabled(long p) => B(G<bool>(p, "ReplayEnabled"));
  internal static void DataDomainPutReplayEnabled(long p, short v) => S(p, "ReplayEnabled", v != 0);
  internal static double DataDomainGetTagPosition(long p) => G<double>(p, "TagPosition");
  internal static void DataDomainPutTagPosition(long p, double v) { S(p, "TagPosition", v); S(p, "HasTag", true); }
  internal static void DataDomainClearTag(long p) => S(p, "HasTag", false);
  internal static short DataDomainGetHasTag(long p) => B(G<bool>(p, "HasTag"));

  // Plug-in commands
  internal static void AdvisePluginCommandSink(NativeBlock34* s, long p) => Advise(s, p, ((PluginCommandBase)W(p)).FirePropertyChanged);
  internal static void UnadvisePluginCommandSink(NativeBlock34* s) => Unadvise(s);
  internal static void AdviseActionSink(NativeBlock35* s, long p)
  {
    var c = (HostPluginCommand)H(p);
    // The host command's Action reaches the PluginCommand wrapper, which is looked up again on
    // each firing.
    Action h = () => ((PluginCommand)W(p)).FireAction();
    Sink(s, () => c.Action += h, () => c.Action -= h);
  }
  internal static void UnadviseActionSink(NativeBlock35* s) => Unadvise(s);
}
