/*
 * Collects the entry points that managed code uses to reach native code, along with a few
 * process-wide values pinned in memory. Methods marked Unmanaged without DllImport run native code
 * in the same module with no marshalling, and they reach an object model of laps, channels, time
 * lines, data files, overlays, events, exports and imports. They take the native object pointer
 * first, and for string or object results they also take a caller-supplied slot that receives the
 * result. The DllImport entries bind Windows, COM, OLE Automation and C/C++ runtime functions for
 * strings, variants, safe arrays, memory, errors, exceptions and one-time initialization. The
 * fixed-address statics let native code hold pointers to managed-side state across garbage
 * collections. Callers must keep the pairings these APIs need, such as VariantInit before
 * VariantClear, SafeArrayLock before SafeArrayUnlock, and each allocation returned through its own
 * release call.
 */
using ATL;
using ModuleLoading;
using std;
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using WinDarab;

internal partial class Thunks
{
  /// <summary>
  /// FixedAddressValueType keeps this static at one address for the life of the app domain, so
  /// native code can store a pointer to it and still find it after a garbage collection. The
  /// declaration does not make updates atomic, so concurrent changes from several threads need
  /// interlocked operations on that address.
  /// </summary>
  [FixedAddressValueType]
  internal static int ActiveThreadCount;
  /// <summary>
  /// Holds a whole Progress value at a fixed address rather than a reference. Assigning a new value
  /// overwrites the same memory, so any native holder of the address sees the change instead of a
  /// stale copy.
  /// </summary>
  [FixedAddressValueType]
  internal static Progress PrimaryProgress;
  /// <summary>
  /// Has its own fixed slot, separate from PrimaryProgress, so a write to one never moves or
  /// overwrites the other.
  /// </summary>
  [FixedAddressValueType]
  internal static Progress SecondaryProgress;
  /// <summary>
  /// Another int at a fixed address. Managed writes and writes through a native pointer land in the
  /// same four bytes, so both sides must agree on who updates it and when.
  /// </summary>
  [FixedAddressValueType]
  internal static int PendingCount;
  /// <summary>
  /// A bool stored as a single byte at a fixed address. Native code that reads it through a pointer
  /// must read exactly one byte and treat zero as false.
  /// </summary>
  [FixedAddressValueType]
  internal static bool IsInitialized;
  /// <summary>
  /// A separate fixed-address Progress slot. Because Progress is copied by value, anything assigned
  /// here is an independent copy, and later changes to the primary or secondary value do not flow
  /// into it.
  /// </summary>
  [FixedAddressValueType]
  internal static Progress ProgressSnapshot;
  /// <summary>
  /// Same fixed placement and copy semantics as ProgressSnapshot. Assigning it to another Progress
  /// field copies every field of the value at once, but that copy is not atomic with respect to
  /// other threads.
  /// </summary>
  [FixedAddressValueType]
  internal static Progress ProgressBackup;
  /// <summary>
  /// A code held here survives later system calls that overwrite the thread's own last-error value,
  /// which GetLastError below would otherwise return.
  /// </summary>
  [FixedAddressValueType]
  internal static int LastErrorCode;
  /// <summary>
  /// A raw pointer at a fixed address. If it holds a value produced by EncodePointer, that value
  /// must go through DecodePointer before it is dereferenced or called, and a stored value can be
  /// nonzero even when the decoded pointer is null.
  /// </summary>
  [FixedAddressValueType]
  internal static unsafe void* EncodedPointer;
  /// <summary>
  /// Typed as a pointer into an array of parameterless native function pointers. Read together with
  /// __onexitbegin_app_domain as a begin/end pair, the entry count is end minus begin in pointer
  /// units; a begin at slot 0 and an end at slot 3, for example, spans three entries.
  /// </summary>
  [FixedAddressValueType]
  internal static unsafe delegate*<void>* __onexitend_app_domain;
  /// <summary>
  /// A 64-bit size kept next to the begin/end pair. If the table is grown or moved, all three
  /// fields must change together so that no reader sees an end pointer or size that does not match
  /// the storage.
  /// </summary>
  [FixedAddressValueType]
  internal static ulong __exit_list_size_app_domain;
  /// <summary>
  /// Start of the callback table. Each slot is a delegate*&lt;void&gt;, so calling an entry runs
  /// native code with no arguments and no result; calling through a null slot would fault, so null
  /// entries must not be invoked.
  /// </summary>
  [FixedAddressValueType]
  internal static unsafe delegate*<void>* __onexitbegin_app_domain;

  /// <summary>
  /// Reverses EncodePointer using a per-process secret, so only values encoded in this process
  /// decode to their original pointer; any other input yields an unrelated address. The reliability
  /// contract allows calls inside constrained execution regions and promises not to corrupt state
  /// there.
  /// </summary>
  [SecurityCritical]
  [SuppressUnmanagedCodeSecurity]
  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
  public static extern unsafe void* DecodePointer(void* _Ptr);

  /// <summary>
  /// Scrambles a pointer with the same per-process secret so it can be stored and later restored
  /// with DecodePointer. Even null encodes to a nonzero value, so test the decoded result for null
  /// rather than the stored one.
  /// </summary>
  [SecurityCritical]
  [SuppressUnmanagedCodeSecurity]
  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
  public static extern unsafe void* EncodePointer(void* _Ptr);

  /// <summary>
  /// This method, like the other Unmanaged entries without DllImport, has its body in native code
  /// within the same module and is called with no marshalling. The first argument is the native
  /// object pointer, and PreserveSig hands back the raw native result. Any pointer passed in must
  /// refer to native memory or to pinned managed memory for the whole call.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe double LapGetStartTime(ILap* p0);

  /// <summary>
  /// Returns a double straight from the lap, alongside LapGetStartTime; the two come from separate
  /// native calls, so read both without changing the lap in between if they must match.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe double LapGetEndTime(ILap* p0);

  /// <summary>
  /// Taken straight from the native lap rather than computed in managed code from LapGetEndTime
  /// minus LapGetStartTime, so it reflects whatever the native object reports.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe double LapGetDuration(ILap* p0);

  /// <summary>
  /// Lap number, outing number and index (this call and the next two) are three separate int
  /// results. None is derived from another here, so do not assume that the index equals the number.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int LapGetNumber(ILap* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe int LapGetOutingNumber(ILap* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe int LapGetIndex(ILap* p0);

  /// <summary>
  /// String results follow one convention. p1 points at uninitialized _bstr_t storage owned by the
  /// caller; the native code constructs the string there and returns that same address, and the
  /// caller must later run the _bstr_t destructor on it exactly once to release the BSTR.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe _bstr_t* LapGetName(ILap* p0, _bstr_t* p1);

  /// <summary>
  /// A double read directly from the lap, like the time getters above, with no setter among the lap
  /// entries.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe double LapGetDistance(ILap* p0);

  /// <summary>
  /// Uses the same caller-storage convention as LapGetName. Each call constructs into the slot, so
  /// reusing a slot without first destroying its previous string would lose that BSTR.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe _bstr_t* LapGetComment(ILap* p0, _bstr_t* p1);

  /// <summary>
  /// Flags travel as one whole int. To change a single bit, read it here, combine, and write back
  /// with LapSetFlags, because the setter receives only the combined word; for example, 0b0101 |
  /// 0b0010 gives 0b0111.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe int LapGetFlags(ILap* p0);

  /// <summary>
  /// Returns nothing, so the only way to confirm the new flags is to read them back with
  /// LapGetFlags.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void LapSetFlags(ILap* p0, int p1);

  /// <summary>
  /// The marker is written and read as an int through its own pair of calls, independent of the
  /// flag word.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void LapSetMarker(ILap* p0, int p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int LapGetMarker(ILap* p0);

  /// <summary>
  /// Object results use the same slot convention as strings: p1 is caller storage for the returned
  /// NativeEventItem, and the same address comes back. Every collection enumerator in this class
  /// returns this one NativeEventItem type, so code that walks laps, channels, rules, files,
  /// videos, properties, categories or overlays can share its iteration logic.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe NativeEventItem* LapsGetEnumerator(ILapCollection* p0, NativeEventItem* p1);

  /// <summary>
  /// Selects a lap by the double p2 instead of by index, and constructs the LapNative result in the
  /// caller storage p1, as the other object getters do.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe LapNative* LapsGetLapAtTime(ILapCollection* p0, LapNative* p1, double p2);

  /// <summary>
  /// The plugin command has six string properties (name, caption, description, category, tool tip
  /// and icon path). Each has a getter that uses the caller-storage convention and a setter that
  /// takes the address of an existing _bstr_t.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe _bstr_t* PluginCommandGetName(IPluginCommand* p0, _bstr_t* p1);

  /// <summary>
  /// Setters receive the _bstr_t by address and return nothing, so a failure cannot be seen from
  /// the result. Read the value back with the matching getter if confirmation is needed.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void PluginCommandSetName(IPluginCommand* p0, _bstr_t* p1);

  /// <summary>
  /// Caption has its own getter and setter, separate from the name, so changing one leaves the
  /// other as it was.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe _bstr_t* PluginCommandGetCaption(IPluginCommand* p0, _bstr_t* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void PluginCommandSetCaption(IPluginCommand* p0, _bstr_t* p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe _bstr_t* PluginCommandGetDescription(IPluginCommand* p0, _bstr_t* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void PluginCommandSetDescription(IPluginCommand* p0, _bstr_t* p1);

  /// <summary>
  /// Category here is only a string on the command; nothing in this signature links it to the event
  /// category objects further down.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe _bstr_t* PluginCommandGetCategory(IPluginCommand* p0, _bstr_t* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void PluginCommandSetCategory(IPluginCommand* p0, _bstr_t* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe _bstr_t* PluginCommandGetToolTip(IPluginCommand* p0, _bstr_t* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void PluginCommandSetToolTip(IPluginCommand* p0, _bstr_t* p1);

  /// <summary>
  /// Only the path string crosses this boundary; these calls pass no image data.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe _bstr_t* PluginCommandGetIconPath(IPluginCommand* p0, _bstr_t* p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void PluginCommandSetIconPath(IPluginCommand* p0, _bstr_t* p1);

  /// <summary>
  /// Uses the caller-storage string convention; an event category has no name setter among these
  /// entries, so a name is fixed once the category exists.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe _bstr_t* EventCategoryGetName(IEventCategory* p0, _bstr_t* p1);

  /// <summary>
  /// The color comes back as an unsigned 32-bit value, the same type that EventCategoriesAdd takes
  /// as its last argument, so a color read from one category can be passed unchanged when adding
  /// another.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe uint EventCategoryGetColor(IEventCategory* p0);

  /// <summary>
  /// Lookups by key take a _variant_t, so one entry point can accept different key types. The
  /// variant is passed by address, and the result is constructed in the caller storage p1.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe EventCategoryNative* EventCategoriesGetItem(IEventCategoryCollection* p0, EventCategoryNative* p1, _variant_t* p2);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe NativeEventItem* EventCategoriesGetEnumerator(IEventCategoryCollection* p0, NativeEventItem* p1);

  /// <summary>
  /// Creates a category from a name and a color and returns it in caller storage, so the new
  /// category is usable without a separate lookup through EventCategoriesGetItem.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe EventCategoryNative* EventCategoriesAdd(
    IEventCategoryCollection* p0,
    EventCategoryNative* p1,
    _bstr_t* p2,
    uint p3);

  /// <summary>
  /// The kind uses the same enum type that DataFileAddProperty takes when it creates a property, so
  /// the kind of an existing property can be passed straight to that call.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe __MIDL___MIDL_itf_WinDarab_0000_0020_0002 DataFilePropertyGetKind(
    IDataFileProperty* p0);

  /// <summary>
  /// Access is an enum type separate from kind, and DataFilePropertyIsReadOnly reports its own
  /// flag; nothing in managed code derives one from the other.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe __MIDL___MIDL_itf_WinDarab_0000_0020_0001 DataFilePropertyGetAccess(
    IDataFileProperty* p0);

  /// <summary>
  /// Boolean-like results in this class come back as short. Test them against zero rather than
  /// against 1, because COM-style booleans can use -1 for true.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe short DataFilePropertyIsReadOnly(IDataFileProperty* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe _bstr_t* DataFilePropertyGetName(IDataFileProperty* p0, _bstr_t* p1);

  /// <summary>
  /// Renames the property in place through its own object; any earlier lookup key built from the
  /// old name will no longer match afterward if the collection keys by name.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DataFilePropertySetName(IDataFileProperty* p0, _bstr_t* p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe _bstr_t* DataFilePropertyGetDescription(IDataFileProperty* p0, _bstr_t* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DataFilePropertySetDescription(IDataFileProperty* p0, _bstr_t* p1);

  /// <summary>
  /// The same variant-keyed lookup as EventCategoriesGetItem, producing a DataFilePropertyNative in
  /// caller storage.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe DataFilePropertyNative* DataFilePropertiesGetItem(
    IDataFilePropertyCollection* p0,
    DataFilePropertyNative* p1,
    _variant_t* p2);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe NativeEventItem* DataFilePropertiesGetEnumerator(IDataFilePropertyCollection* p0, NativeEventItem* p1);

  /// <summary>
  /// Returns the video's path using the caller-storage string convention; the path has no setter
  /// among the video entries.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe _bstr_t* DataFileVideoGetPath(IDataFileVideo* p0, _bstr_t* p1);

  /// <summary>
  /// Offset, start time, end time and scale each have a getter and a setter that return or take a
  /// double.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe double DataFileVideoGetOffset(IDataFileVideo* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void DataFileVideoSetOffset(IDataFileVideo* p0, double p1);

  /// <summary>
  /// Start and end are written by separate calls, so setting both passes through a state in which
  /// only one has moved. Choose the order so that start stays before end at each step.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe double DataFileVideoGetStartTime(IDataFileVideo* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DataFileVideoSetStartTime(IDataFileVideo* p0, double p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe double DataFileVideoGetEndTime(IDataFileVideo* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void DataFileVideoSetEndTime(IDataFileVideo* p0, double p1);

  /// <summary>
  /// A scale has no fixed unit in this signature; pass it as the plain double the getter returns.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe double DataFileVideoGetScale(IDataFileVideo* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DataFileVideoSetScale(IDataFileVideo* p0, double p1);

  /// <summary>
  /// Read-only here, since the video entries have no matching setter for the duration.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe double DataFileVideoGetDuration(IDataFileVideo* p0);

  /// <summary>
  /// Variant-keyed lookup into the video collection, with the DataFileVideoNative built in caller
  /// storage.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe DataFileVideoNative* DataFileVideosGetItem(
    IDataFileVideoCollection* p0,
    DataFileVideoNative* p1,
    _variant_t* p2);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe NativeEventItem* DataFileVideosGetEnumerator(IDataFileVideoCollection* p0, NativeEventItem* p1);

  /// <summary>
  /// Adds a video from one string argument and returns the new entry in caller storage. It takes no
  /// other settings, so any offset, scale, start or end has to be applied afterward through the
  /// video setters.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe DataFileVideoNative* DataFileVideosAdd(
    IDataFileVideoCollection* p0,
    DataFileVideoNative* p1,
    _bstr_t* p2);

  /// <summary>
  /// Removal takes the raw IDataFileVideo pointer, not the wrapper returned by DataFileVideosAdd,
  /// and it reports an int status where most setters return nothing.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int DataFileVideosRemove(
    IDataFileVideoCollection* p0,
    IDataFileVideo* p1);

  /// <summary>
  /// Value, decimal count and format are kept through three independent getter/setter pairs, each
  /// with a plain double or int.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe double ScalarPropertyGetValue(IDataFileScalarProperty* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void ScalarPropertySetValue(IDataFileScalarProperty* p0, double p1);

  /// <summary>
  /// The decimal count is an int. ScalarPropertyGetValueText produces the text form through a
  /// separate call, so read the text after changing decimals or format, not before.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe int ScalarPropertyGetDecimals(IDataFileScalarProperty* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void ScalarPropertySetDecimals(IDataFileScalarProperty* p0, int p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe int ScalarPropertyGetFormat(IDataFileScalarProperty* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void ScalarPropertySetFormat(IDataFileScalarProperty* p0, int p1);

  /// <summary>
  /// Returns the text form of the value in the caller's _bstr_t slot, separate from the numeric
  /// ScalarPropertyGetValue.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe _bstr_t* ScalarPropertyGetValueText(IDataFileScalarProperty* p0, _bstr_t* p1);

  /// <summary>
  /// Takes two int arguments and returns an int, unlike the whole-word flag getters on laps and
  /// time lines.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int ScalarPropertyGetFlag(IDataFileScalarProperty* p0, int p1, int p2);

  /// <summary>
  /// Queries one dimension's size by an int argument. Row and column counts also have their own
  /// getters and setters, so resizing goes through ArrayPropertySetRows and
  /// ArrayPropertySetColumns.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int ArrayPropertyGetDimensionSize(IDataFileArrayProperty* p0, int p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe _bstr_t* ArrayPropertyGetUnit(IDataFileArrayProperty* p0, _bstr_t* p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe int ArrayPropertyGetRows(IDataFileArrayProperty* p0);

  /// <summary>
  /// The row count setter returns nothing; confirm the size with ArrayPropertyGetRows before
  /// indexing new rows.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void ArrayPropertySetRows(IDataFileArrayProperty* p0, int p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe int ArrayPropertyGetColumns(IDataFileArrayProperty* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void ArrayPropertySetColumns(IDataFileArrayProperty* p0, int p1);

  /// <summary>
  /// Reads one element addressed by three int arguments. ArrayPropertyGetValueText takes the same
  /// three ints but after its caller-storage slot, so the argument positions shift by one between
  /// the two calls.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe double ArrayPropertyGetValue(IDataFileArrayProperty* p0, int p1, int p2, int p3);

  /// <summary>
  /// p1 is the caller-storage slot for the text; the three element ints follow it as p2 to p4.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe _bstr_t* ArrayPropertyGetValueText(
    IDataFileArrayProperty* p0,
    _bstr_t* p1,
    int p2,
    int p3,
    int p4);

  /// <summary>
  /// Turns two ints into a single int, and has no counterpart that goes the other way among these
  /// entries.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe int ArrayPropertyGetIndex(IDataFileArrayProperty* p0, int p1, int p2);

  /// <summary>
  /// Enabled and checked states travel as short flags through getter/setter pairs. Test results
  /// against zero, and when writing true, reuse the value the getter returned for true rather than
  /// assuming 1.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe short PluginButtonGetEnabled(IPluginCommandButton* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void PluginButtonSetEnabled(IPluginCommandButton* p0, short p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe short PluginButtonGetChecked(IPluginCommandButton* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void PluginButtonSetChecked(IPluginCommandButton* p0, short p1);

  /// <summary>
  /// Enumerates the application's data files using the shared NativeEventItem type and caller
  /// storage.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe NativeEventItem* DataFilesGetEnumerator(IDataFileCollection* p0, NativeEventItem* p1);

  /// <summary>
  /// Name, path and title are three distinct string getters with no setters here, so none of them
  /// can be changed through these entries.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe _bstr_t* DataFileGetName(IDataFile* p0, _bstr_t* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe _bstr_t* DataFileGetPath(IDataFile* p0, _bstr_t* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe _bstr_t* DataFileGetTitle(IDataFile* p0, _bstr_t* p1);

  /// <summary>
  /// Returns the channel list in caller storage. DataFileGetChannelCount returns an int count
  /// directly, without building the list just to size a loop.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe ChannelListNative* DataFileGetChannels(IDataFile* p0, ChannelListNative* p1);

  /// <summary>
  /// Returns the property list as a DataFilePropertyListNative in caller storage;
  /// DataFileAddProperty and DataFileRemoveProperty change the set it reflects.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe DataFilePropertyListNative* DataFileGetProperties(IDataFile* p0, DataFilePropertyListNative* p1);

  /// <summary>
  /// Returns one ChannelNative in caller storage, the same type that ChannelsGetItem and
  /// ChannelAccessorGetChannel produce.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe ChannelNative* DataFileGetDefaultChannel(IDataFile* p0, ChannelNative* p1);

  /// <summary>
  /// Returns the laps as a LapListNative, the same list type that OverlayGetLaps returns for an
  /// overlay.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe LapListNative* DataFileGetLaps(IDataFile* p0, LapListNative* p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe _bstr_t* DataFileGetComment(IDataFile* p0, _bstr_t* p1);

  /// <summary>
  /// A plain int, the same width as ChannelGetSampleCount and UserDataFileGetChannelCount.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int DataFileGetChannelCount(IDataFile* p0);

  /// <summary>
  /// Adding and removing take a raw IChannel pointer and return an int status, so the caller passes
  /// the interface held by a wrapper, not the wrapper storage itself.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe int DataFileAddChannel(IDataFile* p0, IChannel* p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe int DataFileRemoveChannel(IDataFile* p0, IChannel* p1);

  /// <summary>
  /// Creates a property from a name and a kind enum and returns it in caller storage.
  /// DataFileRemoveProperty takes the raw IDataFileProperty pointer instead of that wrapper.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe DataFilePropertyNative* DataFileAddProperty(
    IDataFile* p0,
    DataFilePropertyNative* p1,
    _bstr_t* p2,
    __MIDL___MIDL_itf_WinDarab_0000_0020_0002 p3);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe int DataFileRemoveProperty(IDataFile* p0, IDataFileProperty* p1);

  /// <summary>
  /// The version comes back as a string in caller storage, not as a number, so compare it as text
  /// or parse it explicitly.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe _bstr_t* DataFileGetVersion(IDataFile* p0, _bstr_t* p1);

  /// <summary>
  /// Returns the video list in caller storage; its items are the objects that the DataFileVideo
  /// getters and setters act on.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe DataFileVideoListNative* DataFileGetVideos(IDataFile* p0, DataFileVideoListNative* p1);

  /// <summary>
  /// Start and end time have both getters and setters on the data file. When moving a range later,
  /// set the new end before the new start so that start stays before end throughout.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe double DataFileGetStartTime(IDataFile* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void DataFileSetStartTime(IDataFile* p0, double p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe double DataFileGetEndTime(IDataFile* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void DataFileSetEndTime(IDataFile* p0, double p1);

  /// <summary>
  /// An event rule exposes name, description, condition, channel name and comment strings, plus its
  /// category and an enabled flag, and all of them are read-only in these entries.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe _bstr_t* EventRuleGetName(IEventRule* p0, _bstr_t* p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe _bstr_t* EventRuleGetDescription(IEventRule* p0, _bstr_t* p1);

  /// <summary>
  /// Returns the rule's category in caller storage as an EventCategoryNative, the same type that
  /// EventCategoriesGetItem produces.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe EventCategoryNative* EventRuleGetCategory(IEventRule* p0, EventCategoryNative* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe _bstr_t* EventRuleGetCondition(IEventRule* p0, _bstr_t* p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe _bstr_t* EventRuleGetChannelName(IEventRule* p0, _bstr_t* p1);

  /// <summary>
  /// A short flag; test it against zero as with the other short results.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe short EventRuleIsEnabled(IEventRule* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe _bstr_t* EventRuleGetComment(IEventRule* p0, _bstr_t* p1);

  /// <summary>
  /// Variant-keyed lookup that returns an EventRuleNative in caller storage.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe EventRuleNative* EventRulesGetItem(IEventRuleCollection* p0, EventRuleNative* p1, _variant_t* p2);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe NativeEventItem* EventRulesGetEnumerator(IEventRuleCollection* p0, NativeEventItem* p1);

  /// <summary>
  /// Adds a rule from three strings passed by address. It returns a UserEventRuleNative rather than
  /// the EventRuleNative that lookups return, so the new rule is reached through the user-rule
  /// type.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe UserEventRuleNative* EventRulesAdd(
    IEventRuleCollection* p0,
    UserEventRuleNative* p1,
    _bstr_t* p2,
    _bstr_t* p3,
    _bstr_t* p4);

  /// <summary>
  /// Variant-keyed channel lookup, producing a ChannelNative in caller storage.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ChannelNative* ChannelsGetItem(
    IChannelCollection* p0,
    ChannelNative* p1,
    _variant_t* p2);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe NativeEventItem* ChannelsGetEnumerator(IChannelCollection* p0, NativeEventItem* p1);

  /// <summary>
  /// Name, unit, description and comment are each a getter/setter string pair on the channel.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe _bstr_t* ChannelGetName(IChannel* p0, _bstr_t* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void ChannelSetName(IChannel* p0, _bstr_t* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe _bstr_t* ChannelGetUnit(IChannel* p0, _bstr_t* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void ChannelSetUnit(IChannel* p0, _bstr_t* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe _bstr_t* ChannelGetDescription(IChannel* p0, _bstr_t* p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void ChannelSetDescription(IChannel* p0, _bstr_t* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe _bstr_t* ChannelGetComment(IChannel* p0, _bstr_t* p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void ChannelSetComment(IChannel* p0, _bstr_t* p1);

  /// <summary>
  /// The display mode enum is read and written through this getter and ChannelSetDisplayMode, using
  /// the same type in both directions.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe __MIDL___MIDL_itf_WinDarab_0000_0025_0001 ChannelGetDisplayMode(IChannel* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void ChannelSetDisplayMode(
    IChannel* p0,
    __MIDL___MIDL_itf_WinDarab_0000_0025_0001 p1);

  /// <summary>
  /// The channel color is a signed int, while event category colors are unsigned. An unchecked cast
  /// keeps the same 32 bits, so 0xFFFFFFFF reads as -1 here and as 4294967295 there.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int ChannelGetColor(IChannel* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void ChannelSetColor(IChannel* p0, int p1);

  /// <summary>
  /// A double read-only rate; ChannelGetResolution and ChannelGetDecimals are separate queries, not
  /// derived from it here.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe double ChannelGetSampleRate(IChannel* p0);

  /// <summary>
  /// Virtual, discrete, hidden and modified are each separate short flags, each tested against
  /// zero.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe short ChannelIsVirtual(IChannel* p0);

  /// <summary>
  /// The sample count is an int here, while ChannelAccessorGetCount returns a long. Code that mixes
  /// the two must not narrow the long without checking that it fits.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe int ChannelGetSampleCount(IChannel* p0);

  /// <summary>
  /// Data size and data type are separate queries; the size is an int and the type is an enum.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe int ChannelGetDataSize(IChannel* p0);

  /// <summary>
  /// The data type uses the enum that ChannelConvertRange takes right after the channel, so a value
  /// read here can be passed there.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe __MIDL___MIDL_itf_WinDarab_0000_0025_0002 ChannelGetDataType(IChannel* p0);

  /// <summary>
  /// Minimum and maximum are read-only doubles.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe double ChannelGetMinimum(IChannel* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe double ChannelGetMaximum(IChannel* p0);

  /// <summary>
  /// The interpolation enum is the same type that ChannelAccessorGetValueAt takes, so a channel's
  /// mode can be handed straight to an accessor lookup.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe __MIDL___MIDL_itf_WinDarab_0000_0025_0003 ChannelGetInterpolation(IChannel* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void ChannelSetInterpolation(
    IChannel* p0,
    __MIDL___MIDL_itf_WinDarab_0000_0025_0003 p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe short ChannelIsDiscrete(IChannel* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe short ChannelIsHidden(IChannel* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe short ChannelIsModified(IChannel* p0);

  /// <summary>
  /// RangeMinimum and RangeMaximum are separate getters from ChannelGetMinimum and
  /// ChannelGetMaximum, so the two pairs can differ and one must not be used in place of the other.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe double ChannelGetRangeMinimum(IChannel* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe double ChannelGetRangeMaximum(IChannel* p0);

  /// <summary>
  /// The decimal count is paired with ChannelSetDecimals further down; both use a plain int.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int ChannelGetDecimals(IChannel* p0);

  /// <summary>
  /// Takes a data-type enum and two ints and returns an int status.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe int ChannelConvertRange(
    IChannel* p0,
    __MIDL___MIDL_itf_WinDarab_0000_0025_0002 p1,
    int p2,
    int p3);

  /// <summary>
  /// Takes a pair of double bounds and returns an int count, the same width as
  /// ChannelGetSampleCount.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int ChannelCountSamples(IChannel* p0, double p1, double p2);

  /// <summary>
  /// FormatValue turns a double into a string in caller storage, and ChannelParseValue turns a
  /// _bstr_t back into a double. A round trip can lose precision when the text carries fewer
  /// decimals than the double; for example, 3.14159 shown with 2 decimals parses back as 3.14.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe _bstr_t* ChannelFormatValue(IChannel* p0, _bstr_t* p1, double p2);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe double ChannelParseValue(IChannel* p0, _bstr_t* p1);

  /// <summary>
  /// Looks up a double at a double position. ChannelGetInterpolatedValue is a separate entry with
  /// the same shape, so the caller chooses between them explicitly.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe double ChannelGetValueAt(IChannel* p0, double p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe double ChannelGetInterpolatedValue(IChannel* p0, double p1);

  /// <summary>
  /// Returns the same eTimeLineRasterKind type that TimeLineGetRasterKind reports for a time line.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe eTimeLineRasterKind ChannelGetRasterKind(IChannel* p0);

  /// <summary>
  /// First and last time are read-only doubles bracketing the channel's stored data.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe double ChannelGetFirstTime(IChannel* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe double ChannelGetLastTime(IChannel* p0);

  /// <summary>
  /// The format string comes back in caller storage; the channel has no format setter among these
  /// entries.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe _bstr_t* ChannelGetFormat(IChannel* p0, _bstr_t* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe double ChannelGetResolution(IChannel* p0);

  /// <summary>
  /// An int count taken from the user data-file interface, separate from DataFileGetChannelCount on
  /// the ordinary data file.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int UserDataFileGetChannelCount(IUserDataFile* p0);

  /// <summary>
  /// Start, end, count, interval, frequency and duration are all read-only here, and none of them
  /// is computed from another in managed code.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe double TimeLineGetStart(ITimeLine* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe double TimeLineGetEnd(ITimeLine* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int TimeLineGetCount(ITimeLine* p0);

  /// <summary>
  /// Maps a double position to an int index on this time line. Compare the result against
  /// TimeLineGetCount before using it as a position.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe int TimeLineGetIndex(ITimeLine* p0, double p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe eTimeLineRasterKind TimeLineGetRasterKind(ITimeLine* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe double TimeLineGetInterval(ITimeLine* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe double TimeLineGetFrequency(ITimeLine* p0);

  /// <summary>
  /// Name uses caller storage, while id and flags come back as plain ints.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe _bstr_t* TimeLineGetName(ITimeLine* p0, _bstr_t* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int TimeLineGetId(ITimeLine* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int TimeLineGetFlags(ITimeLine* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe double TimeLineGetDuration(ITimeLine* p0);

  /// <summary>
  /// Visibility is a short flag with a getter and a setter; test the getter's result against zero.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe short ApplicationGetVisible(IApplication* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void ApplicationSetVisible(IApplication* p0, short p1);

  /// <summary>
  /// Returns the application's data domain in caller storage; the DataDomain entries further down
  /// act on the interface it holds.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe DataDomainNative* ApplicationGetDataDomain(IApplication* p0, DataDomainNative* p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe DataFileListNative* ApplicationGetDataFiles(IApplication* p0, DataFileListNative* p1);

  /// <summary>
  /// Opens a file named by the _bstr_t and returns a DataFileNativeItem in caller storage. p3 is a
  /// raw tagVARIANT while p4 is a _variant_t wrapper, so p3 must be initialized with VariantInit or
  /// a real value and later cleared by its owner, whereas the wrapper clears itself.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe DataFileNativeItem* ApplicationOpenDataFile(
    IApplication* p0,
    DataFileNativeItem* p1,
    _bstr_t* p2,
    tagVARIANT* p3,
    _variant_t* p4);

  /// <summary>
  /// The process id comes back as a plain int.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int ApplicationGetProcessId(IApplication* p0);

  /// <summary>
  /// Creating a command returns it in caller storage, selected by an enum.
  /// ApplicationAddPluginCommand and ApplicationRemovePluginCommand take the raw IPluginCommand
  /// pointer and return an int status.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe PluginCommandNative* ApplicationCreatePluginCommand(
    IApplication* p0,
    PluginCommandNative* p1,
    __MIDL___MIDL_itf_WinDarab_0000_0015_0001 p2);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe int ApplicationAddPluginCommand(IApplication* p0, IPluginCommand* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int ApplicationRemovePluginCommand(IApplication* p0, IPluginCommand* p1);

  /// <summary>
  /// Returns the application path using the caller-storage string convention.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe _bstr_t* ApplicationGetPath(IApplication* p0, _bstr_t* p1);

  /// <summary>
  /// A short busy flag; test it against zero.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe short ApplicationIsBusy(IApplication* p0);

  /// <summary>
  /// Rules and categories come back as list objects in caller storage; the add and lookup entries
  /// above act on the collections they expose.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe EventRuleListNative* ApplicationGetEventRules(IApplication* p0, EventRuleListNative* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe EventCategoryListNative* ApplicationGetEventCategories(IApplication* p0, EventCategoryListNative* p1);

  /// <summary>
  /// Returns an ImportNative in caller storage.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe ImportNative* ApplicationGetImport(IApplication* p0, ImportNative* p1);

  /// <summary>
  /// The language comes back as a plain int, with no setter here.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe int ApplicationGetLanguage(IApplication* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe _bstr_t* ApplicationGetVersionText(IApplication* p0, _bstr_t* p1);

  /// <summary>
  /// Getters return a wrapper in caller storage, while setters take the raw interface pointer. To
  /// assign an object obtained from a getter, pass the interface that wrapper holds.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe DataFileNativeItem* OverlayGetDataFile(IOverlay* p0, DataFileNativeItem* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void OverlaySetDataFile(IOverlay* p0, IDataFile* p1);

  /// <summary>
  /// Offset, scale, start, end, shift and zoom each have a getter and a setter taking a double;
  /// minimum and maximum are read-only.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe double OverlayGetOffset(IOverlay* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void OverlaySetOffset(IOverlay* p0, double p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe double OverlayGetScale(IOverlay* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void OverlaySetScale(IOverlay* p0, double p1);

  /// <summary>
  /// Start and end are written separately; OverlaySetRange can set both in one call instead.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe double OverlayGetStart(IOverlay* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void OverlaySetStart(IOverlay* p0, double p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe double OverlayGetEnd(IOverlay* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void OverlaySetEnd(IOverlay* p0, double p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe double OverlayGetShift(IOverlay* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void OverlaySetShift(IOverlay* p0, double p1);

  /// <summary>
  /// Minimum and maximum have no setters, so they can only be read.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe double OverlayGetMinimum(IOverlay* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe double OverlayGetMaximum(IOverlay* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe double OverlayGetZoom(IOverlay* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void OverlaySetZoom(IOverlay* p0, double p1);

  /// <summary>
  /// Lap access follows the same rule: the getter returns a LapNative in caller storage, and the
  /// setter takes a raw ILap pointer.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe LapNative* OverlayGetLap(IOverlay* p0, LapNative* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void OverlaySetLap(IOverlay* p0, ILap* p1);

  /// <summary>
  /// Returns a LapListNative in caller storage, the same list type that DataFileGetLaps returns.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe LapListNative* OverlayGetLaps(IOverlay* p0, LapListNative* p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe ChannelListNative* OverlayGetChannels(IOverlay* p0, ChannelListNative* p1);

  /// <summary>
  /// Unlike the single-value setters, SetRange and ZoomTo take two doubles at once and return an
  /// int status, so a range can be applied in one call rather than through OverlaySetStart followed
  /// by OverlaySetEnd.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int OverlaySetRange(IOverlay* p0, double p1, double p2);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int OverlayZoomTo(IOverlay* p0, double p1, double p2);

  /// <summary>
  /// Index, active state and color are read-only, and come back as an int, a short and an int
  /// respectively.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe int OverlayGetIndex(IOverlay* p0);

  /// <summary>
  /// The overlay cursor is a double with its own getter and setter, separate from
  /// DataDomainGetCursor on the domain.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe double OverlayGetCursor(IOverlay* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void OverlaySetCursor(IOverlay* p0, double p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe short OverlayIsActive(IOverlay* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe int OverlayGetColor(IOverlay* p0);

  /// <summary>
  /// Enumerates overlays with the shared NativeEventItem type.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe NativeEventItem* OverlaysGetEnumerator(IOverlayCollection* p0, NativeEventItem* p1);

  /// <summary>
  /// The domain cursor is a double with a getter and a setter.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe double DataDomainGetCursor(IDataDomain* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DataDomainSetCursor(IDataDomain* p0, double p1);

  /// <summary>
  /// The active overlay is read into caller storage as an OverlayNative but written as a raw
  /// IOverlay pointer.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe OverlayNative* DataDomainGetActiveOverlay(IDataDomain* p0, OverlayNative* p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void DataDomainSetActiveOverlay(IDataDomain* p0, IOverlay* p1);

  /// <summary>
  /// Returns the overlay list in caller storage; DataDomainGetOverlayCount gives the int count
  /// without building the list.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe OverlayListNative* DataDomainGetOverlays(IDataDomain* p0, OverlayListNative* p1);

  /// <summary>
  /// The domain's start and end are read-only, unlike the view and marker bounds below, which have
  /// setters.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe double DataDomainGetStart(IDataDomain* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe double DataDomainGetEnd(IDataDomain* p0);

  /// <summary>
  /// The view start and end are set by separate calls; when moving the view later, set the end
  /// first so that start stays before end throughout.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe double DataDomainGetViewStart(IDataDomain* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void DataDomainSetViewStart(IDataDomain* p0, double p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe double DataDomainGetViewEnd(IDataDomain* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void DataDomainSetViewEnd(IDataDomain* p0, double p1);

  /// <summary>
  /// The marker start and end follow the same separate-setter pattern; the marker's visibility is
  /// its own short flag.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe double DataDomainGetMarkerStart(IDataDomain* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DataDomainSetMarkerStart(IDataDomain* p0, double p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe double DataDomainGetMarkerEnd(IDataDomain* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void DataDomainSetMarkerEnd(IDataDomain* p0, double p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe short DataDomainGetMarkerVisible(IDataDomain* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void DataDomainSetMarkerVisible(IDataDomain* p0, short p1);

  /// <summary>
  /// Zoom is a double with a getter and a setter.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe double DataDomainGetZoom(IDataDomain* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void DataDomainSetZoom(IDataDomain* p0, double p1);

  /// <summary>
  /// A short flag; test it against zero.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe short DataDomainIsDistanceBased(IDataDomain* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int DataDomainGetOverlayCount(IDataDomain* p0);

  /// <summary>
  /// Runs native code on a critical-section structure with two uint arguments. A structure prepared
  /// this way must be released exactly once with DeleteCriticalSection and not used afterward.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int InitCriticalSection(_RTL_CRITICAL_SECTION* p0, uint p1, uint p2);

  /// <summary>
  /// Returns the calling thread's last-error code. It must be read right after the failing call,
  /// because later calls, including work done by the runtime, can overwrite it.
  /// </summary>
  [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetLastError")]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern uint GetLastError();

  /// <summary>
  /// Puts an OLE object into the running state; an object that is already running reports success.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [DllImport("ole32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "OleRun")]
  internal static extern unsafe int OleRun(IUnknown* p0);

  /// <summary>
  /// Creates a COM object: p0 is the class id, p1 the optional outer object, p2 the context flags
  /// and p3 the requested interface id. On success p4 receives a pointer with one reference that
  /// the caller must release; on failure it is set to null. A result of zero or more is success, so
  /// both 0 and 1 count as success.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("ole32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "CoCreateInstance")]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe int CoCreateInstance(
    _GUID* p0,
    IUnknown* p1,
    uint p2,
    _GUID* p3,
    void** p4);

  /// <summary>
  /// Frees the critical section's resources; it must not be owned by any thread at the time, and
  /// must not be entered or deleted again afterward.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "DeleteCriticalSection")]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

  /// <summary>
  /// Looks up a running object registered for the class id p0. p1 is reserved and must be null, and
  /// p2 receives a referenced IUnknown that the caller must release.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [DllImport("oleaut32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetActiveObject")]
  internal static extern unsafe int GetActiveObject(_GUID* p0, void* p1, IUnknown** p2);

  /// <summary>
  /// Memory from a given allocator has to return through its own release call; passing it to free,
  /// LocalFree or an unrelated delete overload is undefined.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void* AllocateArray(ulong p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void delete(void* p0, nothrow_t* p1);

  /// <summary>
  /// Returns null instead of throwing when allocation fails, so each result must be checked before
  /// use. A request of zero bytes still yields a distinct non-null pointer on success.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void* @new(ulong p0, nothrow_t* p1);

  /// <summary>
  /// Converts the variant p1 into p0 as the type p3, with p2 as flags. p0 and p1 may be the same
  /// variant for an in-place conversion, and p0 must already be initialized because its old
  /// contents are released.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("oleaut32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "VariantChangeType")]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe int VariantChangeType(
    tagVARIANT* p0,
    tagVARIANT* p1,
    ushort p2,
    ushort p3);

  /// <summary>
  /// Loads a module by a null-terminated UTF-16 name and returns its handle, or null on failure,
  /// with the reason available from GetLastError. Each successful call raises the module's
  /// reference count, so each one needs its own matching unload.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "LoadLibraryW")]
  internal static extern unsafe HINSTANCE__* LoadLibraryW(char* p0);

  /// <summary>
  /// Removes an exception object that __CxxRegisterExceptionObject recorded in the buffer p0;
  /// register and unregister must be paired on the same buffer.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "__CxxUnregisterExceptionObject")]
  internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

  /// <summary>
  /// Returns the byte size of the buffer that __CxxRegisterExceptionObject needs, so callers can
  /// size that storage before registering.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "__CxxQueryExceptionSize")]
  internal static extern int __CxxQueryExceptionSize();

  /// <summary>
  /// Reports whether the exception record p0 is a rethrow of an exception already being handled,
  /// with a nonzero result meaning it is.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "__CxxDetectRethrow")]
  internal static extern unsafe int __CxxDetectRethrow(void* p0);

  /// <summary>
  /// Records the current C++ exception into the caller buffer p1, which must be at least
  /// __CxxQueryExceptionSize bytes.
  /// </summary>
  [DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "__CxxRegisterExceptionObject")]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

  /// <summary>
  /// Decides whether a C++ catch clause described by its arguments matches the exception in p0,
  /// returning a filter result for structured exception handling.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "__CxxExceptionFilter")]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe int __CxxExceptionFilter(
    void* p0,
    void* p1,
    int p2,
    void* p3);

  /// <summary>
  /// Allocates a BSTR of p1 characters plus a terminator and copies p1 characters from p0 when p0
  /// is not null. For example, a length of 5 gives SysStringByteLen 10. It returns null when out of
  /// memory.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [DllImport("oleaut32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SysAllocStringLen")]
  internal static extern unsafe char* SysAllocStringLen(char* p0, uint p1);

  /// <summary>
  /// Copies p0 up to its terminator into a new BSTR; a null p0 returns null. The result must be
  /// released with SysFreeString.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("oleaut32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SysAllocString")]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe char* SysAllocString(char* p0);

  /// <summary>
  /// Converts UTF-16 text to a multibyte code page. p3 set to -1 processes through the terminator
  /// and counts it, and p5 set to 0 only returns the needed size; for example, "abc" with -1 in
  /// UTF-8 needs 4 bytes. A result of 0 means failure, and for UTF-8, p6 and p7 must be null.
  /// </summary>
  [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "WideCharToMultiByte")]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe int WideCharToMultiByte(
    uint p0,
    uint p1,
    char* p2,
    int p3,
    sbyte* p4,
    int p5,
    sbyte* p6,
    int* p7);

  /// <summary>
  /// This overload takes the byte count along with the pointer; it must equal the size originally
  /// requested for that block.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void FreeArray(void* p0, ulong p1);

  /// <summary>
  /// Frees the message string held in the exception data only when that data owns it, then clears
  /// it.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "__std_exception_destroy")]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe void __std_exception_destroy(__std_exception_data* p0);

  /// <summary>
  /// Copies exception message data from p0 into p1, duplicating the string when needed so that p1
  /// owns its own copy; p1 later needs __std_exception_destroy.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "__std_exception_copy")]
  internal static extern unsafe void __std_exception_copy(
    __std_exception_data* p0,
    __std_exception_data* p1);

  /// <summary>
  /// Releases what the variant holds (BSTR, interface reference or array) and sets it to empty. The
  /// variant must have been initialized first, because clearing uninitialized memory is undefined.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("oleaut32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "VariantClear")]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe int VariantClear(tagVARIANT* p0);

  /// <summary>
  /// Clears p0 first and then deep-copies p1 into it, duplicating BSTRs and adding references to
  /// interfaces, so both variants must later be cleared independently.
  /// </summary>
  [DllImport("oleaut32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "VariantCopy")]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe int VariantCopy(tagVARIANT* p0, tagVARIANT* p1);

  /// <summary>
  /// Marks the variant as empty without freeing anything, so it must only be used on fresh memory
  /// and not on a variant that still holds a value.
  /// </summary>
  [DllImport("oleaut32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "VariantInit")]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void VariantInit(tagVARIANT* p0);

  /// <summary>
  /// Releases a BSTR; null is accepted and does nothing, but freeing the same BSTR twice corrupts
  /// the heap.
  /// </summary>
  [DllImport("oleaut32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SysFreeString")]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe void SysFreeString(char* p0);

  /// <summary>
  /// Overload without a size; it pairs with allocations that did not record their size.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void FreeArray(void* p0);

  /// <summary>
  /// This form reports allocation failure by throwing rather than by returning null, unlike the
  /// nothrow overload above.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void* @new(ulong p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void delete(void* p0, ulong p1);

  /// <summary>
  /// Copies p1 bytes from p0 into a new BSTR without any character conversion and adds a
  /// terminator, so odd byte lengths are allowed.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [DllImport("oleaut32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SysAllocStringByteLen")]
  internal static extern unsafe char* SysAllocStringByteLen(sbyte* p0, uint p1);

  /// <summary>
  /// Returns the BSTR's length in bytes without the terminator, so a 5-character string reports 10
  /// and null reports 0.
  /// </summary>
  [DllImport("oleaut32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SysStringByteLen")]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe uint SysStringByteLen(char* p0);

  /// <summary>
  /// Raises a _com_error for the HRESULT p0 and does not return normally, so any code after a call
  /// to it on the same path does not run.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern void _com_issue_error(int p0);

  /// <summary>
  /// The kind enum is the same type that ChannelGetQuantisedValues takes as its second argument.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe __MIDL___MIDL_itf_WinDarab_0000_0023_0001 QuantisationGetKind(IQuantisation* p0);

  /// <summary>
  /// Quantise and ToRaw each map a single double to a double. QuantisationGetSteps gives the whole
  /// step table as a safe array when values are needed in bulk.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe double QuantisationQuantise(IQuantisation* p0, double p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe double QuantisationToRaw(IQuantisation* p0, double p1);

  /// <summary>
  /// The source and target unit names come back as strings in caller storage; UnitConverterConvert
  /// and UnitConverterConvertBack each map one double.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe _bstr_t* UnitConverterGetSourceUnit(IUnitConverter* p0, _bstr_t* p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe _bstr_t* UnitConverterGetTargetUnit(IUnitConverter* p0, _bstr_t* p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe double UnitConverterConvert(IUnitConverter* p0, double p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe double UnitConverterConvertBack(IUnitConverter* p0, double p1);

  /// <summary>
  /// Channel links follow the getter-wrapper and setter-raw pattern: the data file and time line
  /// are read into caller storage and assigned from raw interface pointers.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe DataFileNativeItem* ChannelGetDataFile(IChannel* p0, DataFileNativeItem* p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void ChannelSetDataFile(IChannel* p0, IDataFile* p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe TimeLineNative* ChannelGetTimeLine(IChannel* p0, TimeLineNative* p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void ChannelSetTimeLine(IChannel* p0, ITimeLine* p1);

  /// <summary>
  /// Returns a ChannelInfoNative in caller storage; it has no setter here.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ChannelInfoNative* ChannelGetInfo(IChannel* p0, ChannelInfoNative* p1);

  /// <summary>
  /// Returns the channel's UnitConverterNative in caller storage, usable with the UnitConverter
  /// entries above.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe UnitConverterNative* ChannelGetUnitConverter(IChannel* p0, UnitConverterNative* p1);

  /// <summary>
  /// Pairs with ChannelGetDecimals; returns nothing, so confirm the value by reading it back.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void ChannelSetDecimals(IChannel* p0, int p1);

  /// <summary>
  /// Passes the address of a SAFEARRAY pointer, so the callee can read or replace the pointer in
  /// that slot. The slot should be initialized to null or a valid array before the call, and the
  /// int result reports status.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe int ChannelGetQuantisedValues(
    IChannel* p0,
    __MIDL___MIDL_itf_WinDarab_0000_0023_0001 p1,
    tagSAFEARRAY** p2);

  /// <summary>
  /// Returns the array pointer directly. Its element count comes from the bound queries below; a
  /// lower bound of 0 and an upper bound of 99 means 100 elements.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe tagSAFEARRAY* ChannelGetValues(IChannel* p0);

  /// <summary>
  /// Same as ChannelGetValues but limited by two double bounds.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe tagSAFEARRAY* ChannelGetValuesInRange(IChannel* p0, double p1, double p2);

  /// <summary>
  /// Returns the channel's quantisation object in caller storage for use with the Quantisation
  /// entries.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe QuantisationNative* ChannelGetQuantisation(IChannel* p0, QuantisationNative* p1);

  /// <summary>
  /// Builds a ChannelAccessorNative in caller storage; the short p2 is a flag passed as given.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ChannelAccessorNative* ChannelGetAccessor(IChannel* p0, ChannelAccessorNative* p1, short p2);

  /// <summary>
  /// Auto-update is a short flag with a getter and a setter; validity is read-only.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe short VirtualChannelGetAutoUpdate(IVirtualChannel* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void VirtualChannelSetAutoUpdate(IVirtualChannel* p0, short p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe short VirtualChannelIsValid(IVirtualChannel* p0);

  /// <summary>
  /// The status comes back as an int, separate from the item queries below.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe int ChannelAccessorGetStatus(IChannelAccessor* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe ChannelNative* ChannelAccessorGetChannel(IChannelAccessor* p0, ChannelNative* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe TimeLineNative* ChannelAccessorGetTimeLine(IChannelAccessor* p0, TimeLineNative* p1);

  /// <summary>
  /// The count is a long, matching the long index that ChannelAccessorGetValue and
  /// ChannelAccessorGetTime take, so one long loop counter can drive both calls without narrowing.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe long ChannelAccessorGetCount(IChannelAccessor* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe double ChannelAccessorGetValue(IChannelAccessor* p0, long p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe double ChannelAccessorGetTime(IChannelAccessor* p0, long p1);

  /// <summary>
  /// Takes a double position plus the interpolation enum that ChannelGetInterpolation returns, so a
  /// channel's own mode can be passed through.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe double ChannelAccessorGetValueAt(
    IChannelAccessor* p0,
    double p1,
    __MIDL___MIDL_itf_WinDarab_0000_0025_0003 p2);

  /// <summary>
  /// A double lookup without the interpolation argument that ChannelAccessorGetValueAt takes.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe double ChannelAccessorGetValueAtTime(IChannelAccessor* p0, double p1);

  /// <summary>
  /// The four index searches share one signature, taking a double and returning a long. Check each
  /// result against ChannelAccessorGetCount before using it as an index.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe long ChannelAccessorFindIndex(IChannelAccessor* p0, double p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe long ChannelAccessorFindIndexBefore(IChannelAccessor* p0, double p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe long ChannelAccessorFindIndexAfter(IChannelAccessor* p0, double p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe long ChannelAccessorFindNearestIndex(IChannelAccessor* p0, double p1);

  /// <summary>
  /// Formats a double into caller storage; ChannelAccessorParseValue reverses it from a _bstr_t.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe _bstr_t* ChannelAccessorFormatValue(IChannelAccessor* p0, _bstr_t* p1, double p2);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe double ChannelAccessorParseValue(IChannelAccessor* p0, _bstr_t* p1);

  /// <summary>
  /// Previous and next time each map a double to a neighbouring double, for stepping through
  /// samples without managing indices.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe double ChannelAccessorGetPreviousTime(IChannelAccessor* p0, double p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe double ChannelAccessorGetNextTime(IChannelAccessor* p0, double p1);

  /// <summary>
  /// Decrements the lock count that SafeArrayLock raised. Each lock needs exactly one unlock, and
  /// an array that is still locked cannot be destroyed.
  /// </summary>
  [DllImport("oleaut32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SafeArrayUnlock")]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int SafeArrayUnlock(tagSAFEARRAY* p0);

  /// <summary>
  /// p1 is a 1-based dimension number, and the bound is written to p2. The count is upper minus
  /// lower plus 1, so an empty array with lower bound 0 reports upper bound -1, giving 0 elements.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("oleaut32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SafeArrayGetUBound")]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe int SafeArrayGetUBound(tagSAFEARRAY* p0, uint p1, int* p2);

  /// <summary>
  /// Lower bound of dimension p1, also 1-based; a dimension number out of range returns an error
  /// result and leaves p2 unset.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [DllImport("oleaut32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SafeArrayGetLBound")]
  internal static extern unsafe int SafeArrayGetLBound(tagSAFEARRAY* p0, uint p1, int* p2);

  /// <summary>
  /// Creates an array of element type p0 with p1 dimensions described by the bounds array p2. A
  /// single bound of 10 elements starting at 0 gives indices 0 to 9. It returns null on failure.
  /// </summary>
  [DllImport("oleaut32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SafeArrayCreate")]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe tagSAFEARRAY* SafeArrayCreate(
    ushort p0,
    uint p1,
    tagSAFEARRAYBOUND* p2);

  /// <summary>
  /// Frees the array and its elements, clearing BSTRs, variants and interface references. It fails
  /// while the array is locked.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [DllImport("oleaut32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SafeArrayDestroy")]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int SafeArrayDestroy(tagSAFEARRAY* p0);

  /// <summary>
  /// Raises the lock count and keeps the data pointer valid until the matching SafeArrayUnlock.
  /// </summary>
  [DllImport("oleaut32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SafeArrayLock")]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int SafeArrayLock(tagSAFEARRAY* p0);

  /// <summary>
  /// Writes the element type of the array into p1; check the result before trusting that value.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("oleaut32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SafeArrayGetVartype")]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe int SafeArrayGetVartype(tagSAFEARRAY* p0, ushort* p1);

  /// <summary>
  /// Raises a C++ exception for the object p0 described by p1 and does not return to its caller.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "_CxxThrowException")]
  internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

  /// <summary>
  /// Returns the accessor's values as a safe array; the ranged variant takes two doubles, and the
  /// by-index variant takes two longs.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe tagSAFEARRAY* ChannelAccessorGetValues(IChannelAccessor* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe tagSAFEARRAY* ChannelAccessorGetValuesInRange(IChannelAccessor* p0, double p1, double p2);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe tagSAFEARRAY* ChannelAccessorGetValuesByIndex(IChannelAccessor* p0, long p1, long p2);

  /// <summary>
  /// Configuration links follow the usual pattern: getters return a wrapper in caller storage, and
  /// setters take raw interface pointers.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe DataFileNativeItem* AccessorConfigGetDataFile(IDataAccessorConfig* p0, DataFileNativeItem* p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void AccessorConfigSetDataFile(IDataAccessorConfig* p0, IDataFile* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe OverlayNative* AccessorConfigGetOverlay(IDataAccessorConfig* p0, OverlayNative* p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void AccessorConfigSetOverlay(IDataAccessorConfig* p0, IOverlay* p1);

  /// <summary>
  /// Channels travel as a _variant_t in both directions; the getter fills caller storage, and the
  /// setter reads the variant by address.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe _variant_t* AccessorConfigGetChannels(IDataAccessorConfig* p0, _variant_t* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void AccessorConfigSetChannels(IDataAccessorConfig* p0, _variant_t* p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe TimeLineNative* AccessorConfigGetTimeLine(IDataAccessorConfig* p0, TimeLineNative* p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void AccessorConfigSetTimeLine(IDataAccessorConfig* p0, ITimeLine* p1);

  /// <summary>
  /// Interpolation on the config is a short flag with a getter and a setter.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe short AccessorConfigGetInterpolate(IDataAccessorConfig* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void AccessorConfigSetInterpolate(IDataAccessorConfig* p0, short p1);

  /// <summary>
  /// Builds a DataAccessorNative in caller storage from this configuration and a pair of doubles.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe DataAccessorNative* AccessorConfigCreateAccessor(
    IDataAccessorConfig* p0,
    DataAccessorNative* p1,
    double p2,
    double p3);

  /// <summary>
  /// The three read calls load data by a double range, by an int index range or by one int block,
  /// and each returns a short success flag to test against zero.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe short DataAccessorReadRange(IDataAccessor* p0, double p1, double p2);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe short DataAccessorReadIndexRange(IDataAccessor* p0, int p1, int p2);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe short DataAccessorReadBlock(IDataAccessor* p0, int p1);

  /// <summary>
  /// An int count, unlike the long count of ChannelAccessorGetCount.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int DataAccessorGetCount(IDataAccessor* p0);

  /// <summary>
  /// Changes only the least significant bound of the array to the bound in p1. Elements cut off by
  /// shrinking are released, and the call fails on a locked array.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [DllImport("oleaut32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SafeArrayRedim")]
  internal static extern unsafe int SafeArrayRedim(tagSAFEARRAY* p0, tagSAFEARRAYBOUND* p1);

  /// <summary>
  /// Deep-copies p0 into a new array written to p1, which the caller must later release with
  /// SafeArrayDestroy.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [DllImport("oleaut32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SafeArrayCopy")]
  internal static extern unsafe int SafeArrayCopy(tagSAFEARRAY* p0, tagSAFEARRAY** p1);

  /// <summary>
  /// Returns the address of the calling thread's errno, so reading it right after a runtime call
  /// gives that thread's error.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "_errno")]
  internal static extern unsafe int* _errno();

  /// <summary>
  /// Invokes the invalid-parameter handler; the default handler ends the process.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "_invalid_parameter_noinfo")]
  internal static extern void _invalid_parameter_noinfo();

  /// <summary>
  /// Returns the accessor's configuration as the same NativeAccessorConfig type that
  /// DataFileCreateAccessorConfig produces.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe NativeAccessorConfig* DataAccessorGetConfig(IDataAccessor* p0, NativeAccessorConfig* p1);

  /// <summary>
  /// Times, values and validity each come back as separate safe arrays, and channel values are
  /// selected by an int argument.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe tagSAFEARRAY* DataAccessorGetTimes(IDataAccessor* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe tagSAFEARRAY* DataAccessorGetValues(IDataAccessor* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe tagSAFEARRAY* DataAccessorGetValidity(IDataAccessor* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe tagSAFEARRAY* DataAccessorGetChannelValues(IDataAccessor* p0, int p1);

  /// <summary>
  /// Each time-line factory here builds a TimeLineNative in caller storage and ends with an int
  /// argument, which is passed as given.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe TimeLineNative* DataFileCreateTimeLine(IDataFile* p0, TimeLineNative* p1, double p2, double p3, int p4);

  /// <summary>
  /// The discrete variant takes the address of a SAFEARRAY pointer rather than the array pointer
  /// itself.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe TimeLineNative* DataFileCreateDiscreteTimeLine(
    IDataFile* p0,
    TimeLineNative* p1,
    tagSAFEARRAY** p2,
    int p3,
    int p4);

  /// <summary>
  /// Returns a DataFileAuxNative in caller storage.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe DataFileAuxNative* DataFileGetAuxiliary(IDataFile* p0, DataFileAuxNative* p1);

  /// <summary>
  /// Creates a fresh configuration of the type DataAccessorGetConfig also returns, so the same
  /// handling code works for both.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe NativeAccessorConfig* DataFileCreateAccessorConfig(IDataFile* p0, NativeAccessorConfig* p1);

  /// <summary>
  /// Derives a new time line from an existing ITimeLine, a string and an int.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe TimeLineNative* DataFileDeriveTimeLine(
    IDataFile* p0,
    TimeLineNative* p1,
    ITimeLine* p2,
    _bstr_t* p3,
    int p4);

  /// <summary>
  /// Builds an export object in caller storage; the Export entries below configure it and
  /// ExportSave writes it.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe NativeDataFileExport* DataFileCreateExport(IDataFile* p0, NativeDataFileExport* p1);

  /// <summary>
  /// Selects a time line by the ePredefinedTimeLineId enum plus an int.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe TimeLineNative* DataFileGetPredefinedTimeLine(IDataFile* p0, TimeLineNative* p1, ePredefinedTimeLineId p2, int p3);

  /// <summary>
  /// Builds a sub time line from an existing ITimeLine and a pair of doubles.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe TimeLineNative* DataFileCreateSubTimeLine(
    IDataFile* p0,
    TimeLineNative* p1,
    ITimeLine* p2,
    double p3,
    double p4,
    int p5);

  /// <summary>
  /// Creates a user channel from an int and a double. UserChannelSetValues and UserChannelSetTimes
  /// supply its data.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe UserChannelNative* DataFileCreateUserChannel(IDataFile* p0, UserChannelNative* p1, int p2, double p3);

  /// <summary>
  /// Builds a resampled time line from an existing ITimeLine, a double and an int.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe TimeLineNative* DataFileCreateResampledTimeLine(
    IDataFile* p0,
    TimeLineNative* p1,
    ITimeLine* p2,
    double p3,
    int p4);

  /// <summary>
  /// An export exposes its data file read-only, plus start and end, include flags, channel list,
  /// format, overwrite, comment and laps, each with a getter and a setter.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe DataFileNativeItem* ExportGetDataFile(IDataFileExport* p0, DataFileNativeItem* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe double ExportGetStart(IDataFileExport* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void ExportSetStart(IDataFileExport* p0, double p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe double ExportGetEnd(IDataFileExport* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void ExportSetEnd(IDataFileExport* p0, double p1);

  /// <summary>
  /// The include-properties and include-events flags are short values; test the getters against
  /// zero.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe short ExportGetIncludeProperties(IDataFileExport* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void ExportSetIncludeProperties(IDataFileExport* p0, short p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe short ExportGetIncludeEvents(IDataFileExport* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void ExportSetIncludeEvents(IDataFileExport* p0, short p1);

  /// <summary>
  /// The channel list travels as one string, not as a channel collection.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe _bstr_t* ExportGetChannelList(IDataFileExport* p0, _bstr_t* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void ExportSetChannelList(IDataFileExport* p0, _bstr_t* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe _bstr_t* ExportGetFormat(IDataFileExport* p0, _bstr_t* p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void ExportSetFormat(IDataFileExport* p0, _bstr_t* p1);

  /// <summary>
  /// Overwrite is a short flag with a getter and a setter, like the include flags.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe short ExportGetOverwrite(IDataFileExport* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void ExportSetOverwrite(IDataFileExport* p0, short p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe _bstr_t* ExportGetComment(IDataFileExport* p0, _bstr_t* p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void ExportSetComment(IDataFileExport* p0, _bstr_t* p1);

  /// <summary>
  /// Returns the same enum type as TextImportRun and UserDataFileSave, so one result-handling
  /// routine can serve exports, imports and user data-file saves; the string argument is passed by
  /// address.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe __MIDL___MIDL_itf_WinDarab_0000_0039_0001 ExportSave(
    IDataFileExport* p0,
    _bstr_t* p1);

  /// <summary>
  /// Generic enumerator over an ICollection, returning the shared NativeEventItem type in caller
  /// storage.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe NativeEventItem* CollectionGetEnumerator(ICollection* p0, NativeEventItem* p1);

  /// <summary>
  /// An event's name, rule and id are read-only here; its data file, visibility, severity, start
  /// and end, text, channel name, category, comment and source each have a setter.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe _bstr_t* EventGetName(IDataFileEvent* p0, _bstr_t* p1);

  /// <summary>
  /// The data file link follows the getter-wrapper and setter-raw pattern.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe DataFileNativeItem* EventGetDataFile(IDataFileEvent* p0, DataFileNativeItem* p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void EventSetDataFile(IDataFileEvent* p0, IDataFile* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe short EventGetVisible(IDataFileEvent* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void EventSetVisible(IDataFileEvent* p0, short p1);

  /// <summary>
  /// Severity uses the eDataFileEventSeverity enum in both directions.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe eDataFileEventSeverity EventGetSeverity(IDataFileEvent* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void EventSetSeverity(IDataFileEvent* p0, eDataFileEventSeverity p1);

  /// <summary>
  /// Start and end are separate setters; move them in an order that keeps start before end.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe double EventGetStartTime(IDataFileEvent* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void EventSetStartTime(IDataFileEvent* p0, double p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe double EventGetEndTime(IDataFileEvent* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void EventSetEndTime(IDataFileEvent* p0, double p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe _bstr_t* EventGetText(IDataFileEvent* p0, _bstr_t* p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void EventSetText(IDataFileEvent* p0, _bstr_t* p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe _bstr_t* EventGetChannelName(IDataFileEvent* p0, _bstr_t* p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void EventSetChannelName(IDataFileEvent* p0, _bstr_t* p1);

  /// <summary>
  /// Returns the rule that the event belongs to in caller storage; it has no setter.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe EventRuleNative* EventGetRule(IDataFileEvent* p0, EventRuleNative* p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe EventCategoryNative* EventGetCategory(IDataFileEvent* p0, EventCategoryNative* p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void EventSetCategory(IDataFileEvent* p0, IEventCategory* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe _bstr_t* EventGetId(IDataFileEvent* p0, _bstr_t* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe _bstr_t* EventGetComment(IDataFileEvent* p0, _bstr_t* p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void EventSetComment(IDataFileEvent* p0, _bstr_t* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe _bstr_t* EventGetSource(IDataFileEvent* p0, _bstr_t* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void EventSetSource(IDataFileEvent* p0, _bstr_t* p1);

  /// <summary>
  /// Editable is a short flag; test it against zero. UserEventGetIndex returns an int.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe short UserEventIsEditable(IUserEvent* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int UserEventGetIndex(IUserEvent* p0);

  /// <summary>
  /// Laps travel as a _variant_t in both directions, as the channels on the accessor configuration
  /// do.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe _variant_t* ExportGetLaps(IDataFileExport* p0, _variant_t* p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void ExportSetLaps(IDataFileExport* p0, _variant_t* p1);

  /// <summary>
  /// Searches one data file, given as a raw IDataFile pointer, and builds the found events as a
  /// NativeEventList in caller storage; covering several files takes one call per file.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe NativeEventList* EventRuleFindEvents(IEventRule* p0, NativeEventList* p1, IDataFile* p2);

  /// <summary>
  /// Returns the user rule's events as a UserEventListNative in caller storage.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe UserEventListNative* UserEventRuleGetEvents(IUserEventRule* p0, UserEventListNative* p1);

  /// <summary>
  /// Whole-array counterpart to ArrayPropertyGetValue, returning every element in one safe array.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe tagSAFEARRAY* ArrayPropertyGetValues(IDataFileArrayProperty* p0);

  /// <summary>
  /// Copies p2 bytes from p1 to p0 and handles overlapping regions correctly; it returns p0.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "memmove")]
  internal static extern unsafe void* memmove(void* p0, void* p1, ulong p2);

  /// <summary>
  /// Returns a handle to the process's default heap; that handle does not need to be closed.
  /// </summary>
  [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetProcessHeap")]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe void* GetProcessHeap();

  /// <summary>
  /// Releases all memory of the heap given, so any pointer into it becomes invalid; it returns
  /// nonzero on success.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "HeapDestroy")]
  internal static extern unsafe int HeapDestroy(void* p0);

  /// <summary>
  /// Returns the quantisation step table as a safe array; its element count comes from the bound
  /// queries.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe tagSAFEARRAY* QuantisationGetSteps(IQuantisation* p0);

  /// <summary>
  /// The field and decimal separators are strings with getters and setters.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe _bstr_t* ImportSettingsGetSeparator(ITextImportSettings* p0, _bstr_t* p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void ImportSettingsSetSeparator(ITextImportSettings* p0, _bstr_t* p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe _bstr_t* ImportSettingsGetDecimalSeparator(ITextImportSettings* p0, _bstr_t* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void ImportSettingsSetDecimalSeparator(ITextImportSettings* p0, _bstr_t* p1);

  /// <summary>
  /// The quote character is a 16-bit ushort, so a C# char converts to and from it with a plain
  /// cast.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ushort ImportSettingsGetQuoteChar(ITextImportSettings* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void ImportSettingsSetQuoteChar(ITextImportSettings* p0, ushort p1);

  /// <summary>
  /// The header, unit and first-data line numbers are plain ints with getter/setter pairs, and each
  /// setter changes only its own line number.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe int ImportSettingsGetHeaderLine(ITextImportSettings* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void ImportSettingsSetHeaderLine(ITextImportSettings* p0, int p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe int ImportSettingsGetUnitLine(ITextImportSettings* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void ImportSettingsSetUnitLine(ITextImportSettings* p0, int p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int ImportSettingsGetFirstDataLine(ITextImportSettings* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void ImportSettingsSetFirstDataLine(ITextImportSettings* p0, int p1);

  /// <summary>
  /// The import's file name is a string with a getter and a setter.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe _bstr_t* TextImportGetFileName(ITextImport* p0, _bstr_t* p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void TextImportSetFileName(ITextImport* p0, _bstr_t* p1);

  /// <summary>
  /// The encoding uses TextEncodingValue in both directions.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe TextEncodingValue TextImportGetEncoding(ITextImport* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void TextImportSetEncoding(
    ITextImport* p0,
    TextEncodingValue p1);

  /// <summary>
  /// Current and default settings come back as separate NativeTextImportSettings objects in caller
  /// storage, so the defaults stay available after the current settings are changed.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe NativeTextImportSettings* TextImportGetSettings(ITextImport* p0, NativeTextImportSettings* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe NativeTextImportSettings* TextImportGetDefaultSettings(ITextImport* p0, NativeTextImportSettings* p1);

  /// <summary>
  /// The has-time-column flag, time column name and time unit are set separately.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe short TextImportGetHasTimeColumn(ITextImport* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void TextImportSetHasTimeColumn(ITextImport* p0, short p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe _bstr_t* TextImportGetTimeColumn(ITextImport* p0, _bstr_t* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void TextImportSetTimeColumn(ITextImport* p0, _bstr_t* p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe _bstr_t* TextImportGetTimeUnit(ITextImport* p0, _bstr_t* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void TextImportSetTimeUnit(ITextImport* p0, _bstr_t* p1);

  /// <summary>
  /// Append is a short flag with a getter and a setter.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe short TextImportGetAppend(ITextImport* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void TextImportSetAppend(ITextImport* p0, short p1);

  /// <summary>
  /// Returns the shared result enum. TextImportGetLineCount, TextImportGetColumnCount and
  /// TextImportGetErrorLine are the int queries the import object offers.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe __MIDL___MIDL_itf_WinDarab_0000_0039_0001 TextImportRun(
    ITextImport* p0,
    _bstr_t* p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe int TextImportGetLineCount(ITextImport* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe int TextImportGetColumnCount(ITextImport* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe int TextImportGetErrorLine(ITextImport* p0);

  /// <summary>
  /// Runs native code on the CAtlComModule object given.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void AtlComModuleTerm(CAtlComModule* p0);

  /// <summary>
  /// Releases memory from the malloc family of the same C runtime; null is accepted and does
  /// nothing.
  /// </summary>
  [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "free")]
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe void free(void* p0);

  /// <summary>
  /// Returns null on success and the same handle on failure; a null handle is accepted.
  /// </summary>
  [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "LocalFree")]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void* LocalFree(void* p0);

  /// <summary>
  /// Takes a pair of int arguments, unlike the whole-array getters. The bounds of the returned
  /// array come from SafeArrayGetLBound and SafeArrayGetUBound.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe tagSAFEARRAY* TimeLineGetTimes(ITimeLine* p0, int p1, int p2);

  /// <summary>
  /// Writes through the address of a SAFEARRAY pointer and returns an int status, rather than
  /// returning the array as TimeLineGetTimes does.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe int DiscreteTimeLineGetTimes(IDiscreteTimeLine* p0, tagSAFEARRAY** p1);

  /// <summary>
  /// Values and times go to the user channel as separate arrays by address, each with an int
  /// status.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe int UserChannelSetValues(IUserChannel* p0, tagSAFEARRAY** p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe int UserChannelSetTimes(IUserChannel* p0, tagSAFEARRAY** p1);

  /// <summary>
  /// Returns a UserDataFileItemNative in caller storage.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe UserDataFileItemNative* UserDataFileGetItem(IUserDataFile* p0, UserDataFileItemNative* p1);

  /// <summary>
  /// Saves using a string and two _variant_t arguments, all by address, and returns the result enum
  /// shared with ExportSave.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe __MIDL___MIDL_itf_WinDarab_0000_0039_0001 UserDataFileSave(
    IUserDataFile* p0,
    _bstr_t* p1,
    _variant_t* p2,
    _variant_t* p3);

  /// <summary>
  /// Takes an int and the address of a SAFEARRAY pointer, and returns an int status.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int VirtualChannelCalculate(IVirtualChannel* p0, int p1, tagSAFEARRAY** p2);

  /// <summary>
  /// A filter used while frames unwind; if a C++ exception escapes during that unwinding, it calls
  /// terminate.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "__FrameUnwindFilter")]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

  /// <summary>
  /// Returns the address of the per-thread slot that holds the context record of the exception
  /// being handled.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "__current_exception_context")]
  internal static extern unsafe void** __current_exception_context();

  /// <summary>
  /// Ends the program through the C++ terminate handler; by default this aborts the process.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "terminate")]
  internal static extern void terminate();

  /// <summary>
  /// Returns the address of the per-thread slot that holds the exception record being handled.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "__current_exception")]
  internal static extern unsafe void** __current_exception();

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern unsafe void* _getFiberPtrId();

  /// <summary>
  /// Runs exit-time cleanup such as registered exit handlers and stream flushing, then returns
  /// without ending the process.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "_cexit")]
  internal static extern void _cexit();

  /// <summary>
  /// Suspends the calling thread for p0 milliseconds; a value of 0 gives up the rest of its time
  /// slice to ready threads.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "Sleep")]
  internal static extern void Sleep(uint p0);

  /// <summary>
  /// Ends the process at once without running exit handlers.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "abort")]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  internal static extern void abort();

  /// <summary>
  /// Sets the stack-protection cookie. It must run before any function that checks that cookie
  /// returns, or the check would compare against a different value.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void __security_init_cookie();

  /// <summary>
  /// These four runtime helpers coordinate one-time initialization of function-local statics across
  /// threads: lock and unlock guard the shared state, wait blocks until another thread finishes
  /// initializing, and notify wakes the threads that are waiting.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void _Init_thread_wait_v2();

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern void _Init_thread_notify();

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  internal static extern void _Init_thread_unlock();

  /// <summary>
  /// Each call must be balanced by _Init_thread_unlock on every path, including error paths, or
  /// other threads waiting on initialization would block.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void _Init_thread_lock();
}
