// Stand-in for the host program's type library (WinDarab): its COM interfaces as the opaque
// pointer targets the plug-in code uses (IChannel* etc.), its enums, and the COM/C++ runtime and
// ATL types the plug-in's mixed build names. A pointer to one of these structs is a handle to an
// object of the stand-in host (see Host.cs); nothing is ever read through it.
namespace WinDarab
{
  /// <summary>
  /// An empty struct, as is each interface struct down to IVirtualChannel, unlike the type
  /// library's COM interfaces, which derive from IUnknown and declare methods; a pointer to one
  /// carries only a host handle.
  /// </summary>
  public struct IApplication { }
  public struct IChannel { }
  public struct IChannelAccessor { }
  public struct IChannelCollection { }
  public struct ICollection { }
  public struct IDataAccessor { }
  public struct IDataAccessorConfig { }
  public struct IDataDomain { }
  public struct IDataFile { }
  public struct IDataFileArrayProperty { }
  public struct IDataFileCollection { }
  public struct IDataFileEvent { }
  public struct IDataFileExport { }
  public struct IDataFileProperty { }
  public struct IDataFilePropertyCollection { }
  public struct IDataFileScalarProperty { }
  public struct IDataFileVideo { }
  public struct IDataFileVideoCollection { }
  public struct IDiscreteTimeLine { }
  public struct IEventCategory { }
  public struct IEventCategoryCollection { }
  public struct IEventRule { }
  public struct IEventRuleCollection { }
  public struct ILap { }
  public struct ILapCollection { }
  public struct IOverlay { }
  public struct IOverlayCollection { }
  public struct IPluginCommand { }
  public struct IPluginCommandButton { }
  public struct IQuantisation { }
  public struct ITextImport { }
  public struct ITextImportSettings { }
  public struct ITimeLine { }
  public struct IUnitConverter { }
  public struct IUserChannel { }
  public struct IUserDataFile { }
  public struct IUserEvent { }
  public struct IUserEventRule { }
  public struct IVirtualChannel { }

  public enum __MIDL___MIDL_itf_WinDarab_0000_0000_0001 { ItemAdded, ItemRemoved }
  public enum __MIDL___MIDL_itf_WinDarab_0000_0015_0001 { Command, CommandWithButton }
  public enum __MIDL___MIDL_itf_WinDarab_0000_0020_0001 { Text, Scalar, Array, Date }
  public enum __MIDL___MIDL_itf_WinDarab_0000_0020_0002 { System, User }
  public enum __MIDL___MIDL_itf_WinDarab_0000_0023_0001 { Linear, Table }
  public enum __MIDL___MIDL_itf_WinDarab_0000_0025_0001 { Double, Float, Int32, Int16, Int8 }
  public enum __MIDL___MIDL_itf_WinDarab_0000_0025_0002 { Decimal, Hexadecimal, Binary, Time }
  public enum __MIDL___MIDL_itf_WinDarab_0000_0025_0003 { Step, Linear }
  public enum __MIDL___MIDL_itf_WinDarab_0000_0039_0001 { Ok, Failed, Cancelled }
  public enum eTimeLineRasterKind { Periodic, Aperiodic }
  public enum ePredefinedTimeLineId { Raster1ms, Raster10ms, Raster100ms }
  public enum eDataFileEventSeverity { Info, Warning, Error }
  public enum TextEncodingValue { Ansi, Utf8, Unicode }
}

namespace ATL
{
  public struct AtlSink { }
  public struct ChannelEventSink { }
  public struct ChannelListEventSink { }
  public struct DataDomainSink { }
  public struct DataFileListSink { }
  public struct DataFilePropertyCollectionSink { }
  public struct DataFilePropertyEventSink { }
  public struct DataFileSink { }
  public struct DataFileVideoCollectionSink { }
  public struct DataFileVideoSink { }
  public struct LapEventSink { }
  public struct LapListEventSink { }
  public struct OverlayListSink { }
  public struct OverlaySink { }
  public struct PluginCommandSink { }
  public struct TimeLineSink { }
  public struct hv { }
  public struct hw { }
  public struct hx { }
  public struct iq { }
  public struct ir { }
  public struct je { }
  public struct js { }
  public struct jt { }
  public struct kj { }
  public struct CAtlComModule { }
}

namespace std
{
  public struct nothrow_t { }
}



/// <summary>
/// Empty, unlike the COM support classes _bstr_t and _variant_t, which wrap a BSTR and a VARIANT.
/// </summary>
public struct _bstr_t { }
public struct _variant_t { }
/// <summary>
/// Empty, unlike the Windows VARIANT structure, which holds fields such as vt for the type of its
/// value.
/// </summary>
public struct tagVARIANT { }
public struct tagSAFEARRAY { }
public struct tagSAFEARRAYBOUND { }
public struct _RTL_CRITICAL_SECTION { }
public struct HINSTANCE__ { }
public struct __std_exception_data { }
public struct _s__ThrowInfo { }
public struct Progress { }

namespace ModuleLoading
{
  // The plug-in's module names this namespace (using ModuleLoading); it holds the start-up support.
  public static class LanguageSupport { }
}
