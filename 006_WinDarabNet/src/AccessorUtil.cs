/*
 * Maps raw native interface pointers from the WinDarab interop layer to managed wrapper objects,
 * with one static GetWrapper per interface type, all following the same steps. Each first asks
 * ComWrapperMap for an object already associated with the pointer. If that yields a wrapper of the
 * expected type, it is returned. Otherwise CreateWrapper builds a new one and its Interface
 * property is set to the pointer. A null pointer, or any exception during creation, yields null
 * instead of an exception, so callers must check the result.
 */
using System;
using System.ComponentModel;
using WinDarab;

namespace WinDarabNet
{
  public partial class PluginCommandBase : IDisposable, INotifyPropertyChanged
  {
    /// <summary>
    /// Returns a PluginCommand, not a PluginCommandBase. Callers get the same managed object for a
    /// pointer only when the map lookup succeeds, so the object is not rebuilt on every call.
    /// </summary>
    internal static unsafe PluginCommand GetWrapper(WinDarab.IPluginCommand* obj)
    {
      // A null native pointer maps straight to a null wrapper, with no map lookup or creation.
      if (obj == null)
      {
        return null;
      }
      // The pointer is cast to IUnknown* only as the key for the shared map. The `as` cast yields
      // null both when nothing is stored and when the stored object is not a PluginCommand; either
      // way the code falls through and creates a new wrapper.
      PluginCommand wrapperObj = ComWrapperMap.Lookup((IUnknown*)obj) as PluginCommand;
      if (wrapperObj != null)
      {
        return wrapperObj;
      }
      // Creation and attaching the interface share one try block, so a failure in either step
      // discards the partly built wrapper.
      try
      {
        wrapperObj = CreateWrapper(obj);
        // Interface is assigned only after CreateWrapper returns, so the new object holds the
        // pointer only once construction has succeeded.
        wrapperObj.Interface = obj;
      }
      catch (Exception ex)
      {
        // Debug.Print is compiled only when DEBUG is defined, so in other builds the exception is
        // dropped silently and only the null return shows the failure.
        System.Diagnostics.Debug.Print(ex.ToString());
        wrapperObj = null;
      }

      // Returns one of three results: the cached wrapper, a newly created one, or null after a
      // caught exception.
      return wrapperObj;
    }
  }

  public partial class EventCategoryWrapper : IDisposable, INotifyPropertyChanged
  {
    /// <summary>
    /// Same lookup-then-create steps for IEventCategory pointers. The result type is EventCategory,
    /// even though the enclosing class is EventCategoryWrapper.
    /// </summary>
    internal static unsafe EventCategory GetWrapper(WinDarab.IEventCategory* obj)
    {
      if (obj == null)
      {
        return null;
      }
      EventCategory wrapperObj = ComWrapperMap.Lookup((IUnknown*)obj) as EventCategory;
      if (wrapperObj != null)
      {
        return wrapperObj;
      }
      try
      {
        wrapperObj = CreateWrapper(obj);
        wrapperObj.Interface = obj;
      }
      catch (Exception ex)
      {
        System.Diagnostics.Debug.Print(ex.ToString());
        wrapperObj = null;
      }

      return wrapperObj;
    }
  }

  public partial class EventRuleWrapper : IDisposable, INotifyPropertyChanged
  {
    /// <summary>
    /// For IEventRule pointers. A stored object of another type at the same address is not reused,
    /// because the `as EventRule` test rejects it.
    /// </summary>
    internal static unsafe EventRule GetWrapper(WinDarab.IEventRule* obj)
    {
      if (obj == null)
      {
        return null;
      }
      EventRule wrapperObj = ComWrapperMap.Lookup((IUnknown*)obj) as EventRule;
      if (wrapperObj != null)
      {
        return wrapperObj;
      }
      try
      {
        wrapperObj = CreateWrapper(obj);
        wrapperObj.Interface = obj;
      }
      catch (Exception ex)
      {
        System.Diagnostics.Debug.Print(ex.ToString());
        wrapperObj = null;
      }

      return wrapperObj;
    }
  }

  public partial class ApplicationWrapper : IDisposable, INotifyPropertyChanged
  {
    /// <summary>
    /// Returns the Application wrapper for an IApplication pointer. A null return can mean a null
    /// input or a failed creation, and the two cannot be told apart here.
    /// </summary>
    internal static unsafe Application GetWrapper(WinDarab.IApplication* obj)
    {
      if (obj == null)
      {
        return null;
      }
      Application wrapperObj = ComWrapperMap.Lookup((IUnknown*)obj) as Application;
      if (wrapperObj != null)
      {
        return wrapperObj;
      }
      try
      {
        wrapperObj = CreateWrapper(obj);
        wrapperObj.Interface = obj;
      }
      catch (Exception ex)
      {
        System.Diagnostics.Debug.Print(ex.ToString());
        wrapperObj = null;
      }

      return wrapperObj;
    }
  }

  public partial class ChannelAccessorBase : IDisposable, INotifyPropertyChanged
  {
    /// <summary>
    /// For IChannelAccessor pointers. It behaves exactly like the other GetWrapper methods, so a
    /// change to the shared steps must be repeated in every one of them.
    /// </summary>
    internal static unsafe ChannelAccessor GetWrapper(WinDarab.IChannelAccessor* obj)
    {
      if (obj == null)
      {
        return null;
      }
      ChannelAccessor wrapperObj = ComWrapperMap.Lookup((IUnknown*)obj) as ChannelAccessor;
      if (wrapperObj != null)
      {
        return wrapperObj;
      }
      try
      {
        wrapperObj = CreateWrapper(obj);
        wrapperObj.Interface = obj;
      }
      catch (Exception ex)
      {
        System.Diagnostics.Debug.Print(ex.ToString());
        wrapperObj = null;
      }

      return wrapperObj;
    }
  }

  public partial class QuantisationBase : IDisposable, INotifyPropertyChanged
  {
    /// <summary>
    /// Quantisation variant. CreateWrapper is given the typed IQuantisation* pointer, not the
    /// IUnknown* key used for the lookup.
    /// </summary>
    internal static unsafe Quantisation GetWrapper(WinDarab.IQuantisation* obj)
    {
      if (obj == null)
      {
        return null;
      }
      Quantisation wrapperObj = ComWrapperMap.Lookup((IUnknown*)obj) as Quantisation;
      if (wrapperObj != null)
      {
        return wrapperObj;
      }
      try
      {
        wrapperObj = CreateWrapper(obj);
        wrapperObj.Interface = obj;
      }
      catch (Exception ex)
      {
        System.Diagnostics.Debug.Print(ex.ToString());
        wrapperObj = null;
      }

      return wrapperObj;
    }
  }

  public partial class UnitConverterBase : IDisposable, INotifyPropertyChanged
  {
    /// <summary>
    /// UnitConverter variant. Any exception type is caught, including ones raised inside
    /// CreateWrapper, so none of them reaches the caller.
    /// </summary>
    internal static unsafe UnitConverter GetWrapper(WinDarab.IUnitConverter* obj)
    {
      if (obj == null)
      {
        return null;
      }
      UnitConverter wrapperObj = ComWrapperMap.Lookup((IUnknown*)obj) as UnitConverter;
      if (wrapperObj != null)
      {
        return wrapperObj;
      }
      try
      {
        wrapperObj = CreateWrapper(obj);
        wrapperObj.Interface = obj;
      }
      catch (Exception ex)
      {
        System.Diagnostics.Debug.Print(ex.ToString());
        wrapperObj = null;
      }

      return wrapperObj;
    }
  }

  public partial class DataAccessorBase : IDisposable, INotifyPropertyChanged
  {
    /// <summary>
    /// DataAccessor variant. The lookup and creation are not guarded by a lock in this method.
    /// </summary>
    internal static unsafe DataAccessor GetWrapper(WinDarab.IDataAccessor* obj)
    {
      if (obj == null)
      {
        return null;
      }
      DataAccessor wrapperObj = ComWrapperMap.Lookup((IUnknown*)obj) as DataAccessor;
      if (wrapperObj != null)
      {
        return wrapperObj;
      }
      try
      {
        wrapperObj = CreateWrapper(obj);
        wrapperObj.Interface = obj;
      }
      catch (Exception ex)
      {
        System.Diagnostics.Debug.Print(ex.ToString());
        wrapperObj = null;
      }

      return wrapperObj;
    }
  }

  public partial class DataAccessorConfigBase : IDisposable, INotifyPropertyChanged
  {
    /// <summary>
    /// DataAccessorConfig variant, with the same null-in, null-out rule.
    /// </summary>
    internal static unsafe DataAccessorConfig GetWrapper(WinDarab.IDataAccessorConfig* obj)
    {
      if (obj == null)
      {
        return null;
      }
      DataAccessorConfig wrapperObj = ComWrapperMap.Lookup((IUnknown*)obj) as DataAccessorConfig;
      if (wrapperObj != null)
      {
        return wrapperObj;
      }
      try
      {
        wrapperObj = CreateWrapper(obj);
        wrapperObj.Interface = obj;
      }
      catch (Exception ex)
      {
        System.Diagnostics.Debug.Print(ex.ToString());
        wrapperObj = null;
      }

      return wrapperObj;
    }
  }

  public partial class DataFileExportBase : IDisposable, INotifyPropertyChanged
  {
    /// <summary>
    /// DataFileExport variant. The wrapper returned on success always has Interface set to the
    /// pointer passed in.
    /// </summary>
    internal static unsafe DataFileExport GetWrapper(WinDarab.IDataFileExport* obj)
    {
      if (obj == null)
      {
        return null;
      }
      DataFileExport wrapperObj = ComWrapperMap.Lookup((IUnknown*)obj) as DataFileExport;
      if (wrapperObj != null)
      {
        return wrapperObj;
      }
      try
      {
        wrapperObj = CreateWrapper(obj);
        wrapperObj.Interface = obj;
      }
      catch (Exception ex)
      {
        System.Diagnostics.Debug.Print(ex.ToString());
        wrapperObj = null;
      }

      return wrapperObj;
    }
  }

  public partial class DataFileEventBase : IDisposable, INotifyPropertyChanged
  {
    /// <summary>
    /// DataFileEvent variant. When the map returns a wrapper, Interface is not reassigned.
    /// </summary>
    internal static unsafe DataFileEvent GetWrapper(WinDarab.IDataFileEvent* obj)
    {
      if (obj == null)
      {
        return null;
      }
      DataFileEvent wrapperObj = ComWrapperMap.Lookup((IUnknown*)obj) as DataFileEvent;
      if (wrapperObj != null)
      {
        return wrapperObj;
      }
      try
      {
        wrapperObj = CreateWrapper(obj);
        wrapperObj.Interface = obj;
      }
      catch (Exception ex)
      {
        System.Diagnostics.Debug.Print(ex.ToString());
        wrapperObj = null;
      }

      return wrapperObj;
    }
  }

  public partial class TextImportSettingsBase : IDisposable, INotifyPropertyChanged
  {
    /// <summary>
    /// TextImportSettings variant, the last of the twelve identical lookup-or-create methods.
    /// </summary>
    internal static unsafe TextImportSettings GetWrapper(WinDarab.ITextImportSettings* obj)
    {
      if (obj == null)
      {
        return null;
      }
      TextImportSettings wrapperObj = ComWrapperMap.Lookup((IUnknown*)obj) as TextImportSettings;
      if (wrapperObj != null)
      {
        return wrapperObj;
      }
      try
      {
        wrapperObj = CreateWrapper(obj);
        wrapperObj.Interface = obj;
      }
      catch (Exception ex)
      {
        System.Diagnostics.Debug.Print(ex.ToString());
        wrapperObj = null;
      }

      return wrapperObj;
    }
  }
}
