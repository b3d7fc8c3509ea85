/*
 * Connects the wrapper classes to the host through Thunks. The GetWrapper methods return the
 * wrapper already registered for an interface pointer, or else create one and assign its
 * Interface; where a class map exists, the host object's Kind chooses the class. Public members
 * read the interface pointer from the first 8 bytes of m_Ptr and pass it to a thunk, then wrap any
 * pointer that comes back. Release methods hand m_Ptr to Thunks.Free and clear it, while the sink
 * blocks allocated in constructors are unadvised and freed on their own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WinDarab;

namespace WinDarabNet
{
    // Wrapper plumbing the wrappers call: the GetWrapper/CreateWrapper factories (the class map
    // picks the wrapper class for the kind of host object), the release methods and the typed
    // pointer holders' op_Assign. Also the members that hand out a data file's collections and
    // the objects a plug-in asks the host for.

    public partial class ChannelBase
    {
        /// <summary>
        /// Reuses the wrapper already registered for p. For a nonzero p with none registered, it
        /// creates the class the Kind picks and assigns Interface; a p of 0 gives null.
        /// </summary>
        internal static unsafe Channel GetWrapper(long p) { var w = LookupWrapper((IChannel*)p); if (w == null && p != 0) (w = CreateWrapper((IChannel*)p)).Interface = (IChannel*)p; return w; }
        internal static unsafe Channel GetWrapper(IChannel* p) => GetWrapper((long)p);
        internal static unsafe Channel CreateWrapper(IChannel* p) => Thunks.Create<Channel>(ClassMap, p);
        /// <summary>
        /// Kind 1 makes a VirtualChannel; Kind 0, and any unknown kind as first entry, makes a
        /// Channel.
        /// </summary>
        internal static void InitClassMap() => ClassMap = new[] { new ClassMap { Kind = 0, Create = () => new Channel() }, new ClassMap { Kind = 1, Create = () => new VirtualChannel() } };
        /// <summary>
        /// Clearing m_Ptr after Free makes a repeated release do nothing, since Free ignores a null
        /// block.
        /// </summary>
        unsafe void DestroyChannel() { Thunks.Free(this, m_Ptr); m_Ptr = null; }
    }

    public partial class Channel
    {
        /// <summary>
        /// *(long*)m_Ptr is the interface pointer stored at the block's start, so m_Ptr must be set
        /// before any of these members is used.
        /// </summary>
        public unsafe string Name => Thunks.GetText(*(long*)m_Ptr, "Name");
        public unsafe string Unit => Thunks.GetText(*(long*)m_Ptr, "Unit");
        public unsafe ChannelAccessor CreateAccessor() => ChannelAccessorBase.GetWrapper((IChannelAccessor*)Thunks.ChannelGetAccessor(*(long*)m_Ptr));
        /// <summary>
        /// Each read builds a new host object pointing at the channel, as CreateAccessor does; the
        /// quantisation and unit-converter thunks only read its Channel property.
        /// </summary>
        public unsafe Quantisation Quantisation => QuantisationBase.GetWrapper((IQuantisation*)Thunks.ChannelGetAccessor(*(long*)m_Ptr));
        public unsafe UnitConverter UnitConverter => UnitConverterBase.GetWrapper((IUnitConverter*)Thunks.ChannelGetAccessor(*(long*)m_Ptr));
    }

    public partial class VirtualChannel
    {
        /// <summary>
        /// Drops the Calculate subscription keyed by this wrapper's sink block.
        /// </summary>
        unsafe void dfb() { Thunks.Unadvise(m_CalculateEventSink); }
    }

    public partial class KeyedChannelListBase
    {
        /// <summary>The channel of that name, or null when the data file has none.</summary>
        public Channel this[string name] => this.FirstOrDefault(c => c.Name == name);
    }

    public partial class ChannelListBase { unsafe void DestroyChannelList() => Thunks.Free(this, m_Ptr); }
    public partial class LapListBase { unsafe void DestroyLapList() => Thunks.Free(this, m_Ptr); }
    public partial class DataFileEventList { unsafe void dhb() => Thunks.Free(this, m_Ptr); }
    public partial class DataFilePropertyCollectionBase { unsafe void FreePropertyCollection() => Thunks.Free(this, m_Ptr); }
    public partial class DataFileVideoCollectionBase { unsafe void FreeVideoCollection() => Thunks.Free(this, m_Ptr); }
    public partial class OverlayObservableList { unsafe void FreeOverlayListNative() => Thunks.Free(this, m_Ptr); }
    public partial class DataFileObservableList { unsafe void FreeDataFileListNative() => Thunks.Free(this, m_Ptr); }

    public partial class LapBase
    {
        /// <summary>
        /// Laps have no class map: a new, unregistered nonzero pointer always gets a plain Lap.
        /// </summary>
        internal static unsafe Lap GetWrapper(long p) { var w = LookupWrapper((ILap*)p); if (w == null && p != 0) (w = new Lap()).Interface = (ILap*)p; return w; }
        unsafe void DestroyLap() { Thunks.Free(this, m_Ptr); m_Ptr = null; }
    }

    public partial class DataFilePropertyBase
    {
        internal static unsafe DataFileProperty GetWrapper(IDataFileProperty* p) => GetWrapper((long)p);
        internal static unsafe DataFileProperty GetWrapper(long p) { var w = LookupWrapper((IDataFileProperty*)p); if (w == null && p != 0) (w = Thunks.Create<DataFileProperty>(ClassMap, (void*)p)).Interface = (IDataFileProperty*)p; return w; }
        /// <summary>
        /// Kinds 0 to 3 choose text, scalar, array and date properties; any other kind becomes a
        /// text property as the first entry.
        /// </summary>
        internal static void InitClassMap() => ClassMap = new[] { new ClassMap { Kind = 0, Create = () => new DataFileTextProperty() }, new ClassMap { Kind = 1, Create = () => new DataFileScalarProperty() },
            new ClassMap { Kind = 2, Create = () => new DataFileArrayProperty() }, new ClassMap { Kind = 3, Create = () => new DataFileDateProperty() } };
        unsafe void DestroyDataFileProperty() { Thunks.Free(this, m_Ptr); m_Ptr = null; }
        public unsafe string Name => Thunks.GetText(*(long*)m_Ptr, "Name");
    }

    public partial class DataFileVideoBase
    {
        internal static unsafe DataFileVideo GetWrapper(IDataFileVideo* p) => GetWrapper((long)p);
        internal static unsafe DataFileVideo GetWrapper(long p) { var w = LookupWrapper((IDataFileVideo*)p); if (w == null && p != 0) (w = new DataFileVideo()).Interface = (IDataFileVideo*)p; return w; }
        unsafe void FreeVideo() { Thunks.Free(this, m_Ptr); m_Ptr = null; }
    }

    public partial class TimeLineBase
    {
        internal static unsafe TimeLine GetWrapper(ITimeLine* p) => GetWrapper((long)p);
        internal static unsafe TimeLine GetWrapper(long p) { var w = LookupWrapper((ITimeLine*)p); if (w == null && p != 0) (w = new TimeLine()).Interface = (ITimeLine*)p; return w; }
        /// <summary>
        /// Empty, because GetWrapper creates a TimeLine directly without a class map.
        /// </summary>
        internal static void InitClassMap() { }
        unsafe void FreeTimeLine() { Thunks.Free(this, m_Ptr); m_Ptr = null; }
    }

    public partial class DataFileBase
    {
        internal static unsafe DataFile GetWrapper(long p) { var w = LookupWrapper((IDataFile*)p); if (w == null && p != 0) (w = new DataFile()).Interface = (IDataFile*)p; return w; }
        internal static void InitClassMap() { }
        unsafe void FreeDataFile() { Thunks.Free(this, m_Ptr); m_Ptr = null; }
    }

    public partial class DataFile
    {
        private DataFileEventCollection m_Events;

        public unsafe string Name => Thunks.GetText(*(long*)m_Ptr, "Name");
        /// <summary>
        /// Each collection is built, filled and hooked to its host list on first access, then
        /// cached, so Listen runs only once per collection and change events are not doubled.
        /// </summary>
        public unsafe ChannelCollection Channels => m_Channels ??= Thunks.DataFileGetChannels(*(long*)m_Ptr, new ChannelCollection());
        public unsafe LapCollection Laps => m_Laps ??= Thunks.DataFileGetLaps(*(long*)m_Ptr, new LapCollection());
        public unsafe DataFileEventCollection Events => m_Events ??= Thunks.DataFileGetEvents(*(long*)m_Ptr, new DataFileEventCollection());
        public unsafe DataFilePropertyCollection Properties => m_DataFileProperties ??= Thunks.DataFileGetProperties(*(long*)m_Ptr, new DataFilePropertyCollection());
        public unsafe DataFileVideoCollection Videos => m_Videos ??= Thunks.DataFileGetVideos(*(long*)m_Ptr, new DataFileVideoCollection());

        /// <summary>
        /// The id picks a period of 10^(id−3), starting at 0; for example, id 3 gives 1, id 2 gives
        /// 0.1 and id 0 gives 0.001.
        /// </summary>
        public TimeLine GetPredefinedTimeLine(PredefinedTimelineId id, bool wait) => GetPeriodicTimeLine(0.0, Math.Pow(10, (int)id - 3), wait);
        public unsafe TimeLine GetPeriodicTimeLine(double timeStart, double timePeriod, bool wait) => Waited(Thunks.DataFileGetTimeLine(*(long*)m_Ptr, timeStart, timePeriod), wait);
        /// <summary>
        /// Passes each time line's interface pointer, the first 8 bytes of its m_Ptr, to the merge.
        /// </summary>
        public unsafe TimeLine GetMergedTimeLine(TimeLine[] timelines, int skipSamples, bool wait) => Waited(Thunks.TimeLineMerge(timelines.Select(t => *(long*)t.m_Ptr).ToArray(), skipSamples), wait);
        /// <summary>
        /// The condition is parsed against this file's channels but applied to the given time
        /// line's stamps, with no shift.
        /// </summary>
        public unsafe TimeLine GetFilteredTimeLine(TimeLine timeLine, string filterCondition, bool wait) => Waited(Thunks.TimeLineFilter(*(long*)timeLine.m_Ptr, Thunks.Condition(*(long*)m_Ptr, filterCondition), 0), wait);
        /// <summary>
        /// Crop keeps stamps in [timeStart, timeEnd], both ends inclusive.
        /// </summary>
        public unsafe TimeLine GetCroppedTimeLine(TimeLine timeLine, double timeStart, double timeEnd, bool wait) => Waited(Thunks.TimeLineFilter(*(long*)timeLine.m_Ptr, t => t >= timeStart && t <= timeEnd, 0), wait);
        /// <summary>
        /// Keeps every stamp and adds timeShift to each.
        /// </summary>
        public unsafe TimeLine GetShiftedTimeLine(TimeLine timeLine, double timeShift, bool wait) => Waited(Thunks.TimeLineFilter(*(long*)timeLine.m_Ptr, t => true, timeShift), wait);

        static TimeLine Waited(long p, bool wait)
        {
            // The thunks have already built the stamps when this runs; wait only decides whether
            // the wrapper's Wait is called as well.
            TimeLine timeLine = TimeLineBase.GetWrapper(p);
            if (wait)
                timeLine.Wait();
            return timeLine;
        }

        public unsafe DataFileExport CreateExport() => DataFileExportBase.GetWrapper((IDataFileExport*)Thunks.DataFileCreateExport(*(long*)m_Ptr));
        public unsafe DataAccessorConfig CreateAccessorConfig() => DataAccessorConfigBase.GetWrapper((IDataAccessorConfig*)Thunks.DataFileCreateAccessorConfig(*(long*)m_Ptr));
        /// <summary>
        /// ChannelBase.GetWrapper picks the class from the host object's Kind, and the cast needs
        /// that class to be VirtualChannel.
        /// </summary>
        public unsafe VirtualChannel CreateVirtualChannel(string name, string unit) => (VirtualChannel)ChannelBase.GetWrapper(Thunks.DataFileCreateVirtualChannel(*(long*)m_Ptr, name, unit));
        /// <summary>
        /// as yields null if the class map made something other than a UserEvent;
        /// DataFileCreateUserEvent sets Kind 1, which the event class map turns into UserEvent.
        /// </summary>
        public unsafe UserEvent CreateUserEvent(string name, string description, string category) => DataFileEventBase.GetWrapper((IDataFileEvent*)Thunks.DataFileCreateUserEvent(*(long*)m_Ptr, name, description, category)) as UserEvent;
    }

    public partial class OverlayBase
    {
        internal static unsafe Overlay GetWrapper(long p) { var w = LookupWrapper((IOverlay*)p); if (w == null && p != 0) (w = new Overlay()).Interface = (IOverlay*)p; return w; }
        unsafe void FreeOverlayNative() { Thunks.Free(this, m_Ptr); m_Ptr = null; }
    }

    public partial class DataDomainBase
    {
        internal static unsafe DataDomain GetWrapper(long p) { var w = LookupWrapper((IDataDomain*)p); if (w == null && p != 0) (w = new DataDomain()).Interface = (IDataDomain*)p; return w; }
        unsafe void FreeDataDomainNative() { Thunks.Free(this, m_Ptr); m_Ptr = null; }
    }

    public partial class PluginCommandBase
    {
        internal static unsafe PluginCommand CreateWrapper(IPluginCommand* p) => Thunks.Create<PluginCommand>(ClassMap, p);
        internal static void InitClassMap() => ClassMap = new[] { new ClassMap { Kind = 0, Create = () => new PluginCommand() }, new ClassMap { Kind = 1, Create = () => new PluginCommandWithButton() } };
        unsafe void FreePluginCommandNative() { Thunks.Free(this, m_Ptr); m_Ptr = null; }
    }

    public partial class PluginCommand
    {
        /// <summary>
        /// The 8-byte block's address serves as the Action sink key until FreeActionEventSink
        /// releases it.
        /// </summary>
        internal PluginCommand() { unsafe { m_ActionEventSink = (CPluginCommandEventsSink*)Thunks.Block(); } }
        public unsafe string CommandText => Thunks.GetText(*(long*)m_Ptr, "Name");
        /// <summary>
        /// Unadvise runs before FreeBlock so the subscription keyed by this address is removed
        /// while the address still belongs to this wrapper.
        /// </summary>
        unsafe void FreeActionEventSink() { Thunks.Unadvise(m_ActionEventSink); Thunks.FreeBlock(m_ActionEventSink); m_ActionEventSink = null; }
    }

    public partial class VirtualChannel
    {
        internal VirtualChannel() { unsafe { m_CalculateEventSink = (CVirtualChannelEventsSink*)Thunks.Block(); } }
    }

    public partial class ChannelAccessorBase
    {
        /// <summary>
        /// p is not used, since the wrapper class does not depend on the host object.
        /// </summary>
        internal static unsafe ChannelAccessor CreateWrapper(IChannelAccessor* p) => new ChannelAccessor();
        unsafe void deu() { Thunks.Free(this, m_Ptr); m_Ptr = null; }
    }

    public partial class QuantisationBase
    {
        internal static unsafe Quantisation CreateWrapper(IQuantisation* p) => new Quantisation();
        unsafe void dey() { Thunks.Free(this, m_Ptr); m_Ptr = null; }
    }

    public partial class UnitConverterBase
    {
        internal static unsafe UnitConverter CreateWrapper(IUnitConverter* p) => new UnitConverter();
        unsafe void dfa() { Thunks.Free(this, m_Ptr); m_Ptr = null; }
    }

    public partial class DataAccessorBase
    {
        internal static unsafe DataAccessor CreateWrapper(IDataAccessor* p) => new DataAccessor();
        unsafe void dfx() { Thunks.Free(this, m_Ptr); m_Ptr = null; }
        /// <summary>The time stamps of the samples the last Fetch read.</summary>
        public unsafe double[] GetTimes() => Thunks.DataAccessorGetTimes(*(long*)m_Ptr);
        /// <summary>The channel's values at the time stamps of the last Fetch.</summary>
        public unsafe double[] GetValues(Channel channel) => Thunks.DataAccessorGetValues(*(long*)m_Ptr, *(long*)channel.m_Ptr);
    }

    public unsafe partial class DataAccessorConfigBase
    {
        internal static DataAccessorConfig CreateWrapper(IDataAccessorConfig* p) => new DataAccessorConfig();
        void dgb() { Thunks.Free(this, m_Ptr); m_Ptr = null; }
        /// <summary>
        /// Passes the config's own interface pointer to the thunk, which stores the config host
        /// object on the new accessor.
        /// </summary>
        public DataAccessor CreateAccessor() => DataAccessorBase.GetWrapper((IDataAccessor*)Thunks.AccessorConfigCreateAccessor(Interface));
    }

    public unsafe partial class DataFileExportBase
    {
        internal static DataFileExport CreateWrapper(IDataFileExport* p) => new DataFileExport();
        void dgq() { Thunks.Free(this, m_Ptr); m_Ptr = null; }
    }

    public unsafe partial class DataFileExport
    {
        /// <summary>Writes the data file's channels in the export's time range to a text file.</summary>
        public void Save(string path) => Thunks.ExportSave(*(long*)m_Ptr, path);
    }

    public unsafe partial class DataFileEventBase
    {
        internal static DataFileEvent CreateWrapper(IDataFileEvent* p) => Thunks.Create<DataFileEvent>(ClassMap, p);
        internal static void InitClassMap() => ClassMap = new[] { new ClassMap { Kind = 0, Create = () => new DeviceEvent() }, new ClassMap { Kind = 1, Create = () => new UserEvent() } };
        void dgz() { Thunks.Free(this, m_Ptr); m_Ptr = null; }
    }

    public unsafe partial class DataFileEvent
    {
        /// <summary>
        /// DataFile and Category come back from the host as pointers and are turned into wrappers
        /// on every read.
        /// </summary>
        public DataFile DataFile => DataFileBase.GetWrapper(Thunks.GetObject(*(long*)m_Ptr, "DataFile"));
        public string Name => Thunks.GetText(*(long*)m_Ptr, "Name");
        public string Description => Thunks.GetText(*(long*)m_Ptr, "Description");
        public EventCategory Category => EventCategoryWrapper.GetWrapper((IEventCategory*)Thunks.GetObject(*(long*)m_Ptr, "Category"));
        public string Username => Thunks.GetText(*(long*)m_Ptr, "Username");
        public string Computername => Thunks.GetText(*(long*)m_Ptr, "Computername");
    }

    public unsafe partial class TextImportSettingsBase
    {
        internal static TextImportSettings CreateWrapper(ITextImportSettings* p) => new TextImportSettings();
        void dhw() { Thunks.Free(this, m_Ptr); m_Ptr = null; }
    }

    public partial class NativeObject
    {
        unsafe void dhy() { Thunks.Free(this, m_Ptr); m_Ptr = null; }
    }

    public partial class TextImport
    {
        /// <summary>
        /// Looks up through ComWrapperMap directly; the as cast turns a registered wrapper of
        /// another type into null, and a nonzero pointer then gets a new TextImport.
        /// </summary>
        internal static unsafe TextImport GetWrapper(long p) { var w = ComWrapperMap.Lookup((IUnknown*)p) as TextImport; if (w == null && p != 0) (w = new TextImport()).Interface = (ITextImport*)p; return w; }

        /// <summary>The text file of columns to import.</summary>
        public unsafe string FileName { set => Thunks.TextImportSetFileName(*(long*)m_Ptr, value); }
        public unsafe TextImportSettings Settings => TextImportSettingsBase.GetWrapper((ITextImportSettings*)Thunks.TextImportGetSettings(*(long*)m_Ptr));
    }

    internal unsafe partial class NativePointerHolder { internal void op_Assign(void* p) => m_Ptr = (IDataFileProperty*)p; }
    internal unsafe partial class ScalarPropertyPtr { internal void op_Assign(void* p) => m_Ptr = (IDataFileScalarProperty*)p; }
    internal unsafe partial class ArrayPropertyPtr { internal void op_Assign(void* p) => m_Ptr = (IDataFileArrayProperty*)p; }
    internal unsafe partial class DiscreteTimeLinePtr { internal void op_Assign(void* p) => m_Ptr = (IDiscreteTimeLine*)p; }
    internal unsafe partial class UserEventPointer { internal void op_Assign(void* p) => m_Ptr = (IUserEvent*)p; }
    internal unsafe partial class DataFileEventPointer { internal void op_Assign(void* p) => m_Ptr = (IDataFileEvent*)p; }
    internal unsafe partial class VirtualChannelHandle { internal void op_Assign(void* p) => m_Ptr = (IVirtualChannel*)p; }
    internal unsafe partial class UserChannelHandle { internal void op_Assign(void* p) => m_Ptr = (IUserChannel*)p; }
    internal unsafe partial class PluginCommandButtonHandle { internal void op_Assign(void* p) => m_Ptr = (IPluginCommandButton*)p; }
}
