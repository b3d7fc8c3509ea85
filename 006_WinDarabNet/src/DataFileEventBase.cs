/*
 * Shared base for the data file event wrappers. The native block in m_Ptr starts with the
 * interface pointer, and the following slot holds the sink for property notifications.
 * PropertyChanged keeps that sink attached only while it has handlers. Notifications reach
 * FirePropertyChanged and flow to subscribers through OnPropertyChanged and raise_PropertyChanged,
 * which log handler errors instead of rethrowing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Threading;

namespace WinDarabNet
{
    public unsafe partial class DataFileEventBase : IDisposable, INotifyPropertyChanged
    {
    private PropertyChangedEventHandler propertyChangedEventHandler;
    internal static Thread mainThread;
    internal NativeEventHandle* m_Ptr;
    internal ATL.js* m_Sink;
    internal static ClassMap[] ClassMap;
    public virtual event PropertyChangedEventHandler PropertyChanged /* sink-bind/unbind with C++ object */
    {
        add
        {
            // Connects on the first subscription only. The null test happens before Combine adds
            // the handler.
            if (propertyChangedEventHandler == null && m_Sink != null)
                Thunks.bxc((NativeBlock19*)(m_Sink), *(long*)m_Ptr);
            propertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler, value);
            GC.KeepAlive(this);
        }
        remove
        {
            propertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler, value);
            // Once Remove leaves the list empty, the sink is detached from the native object.
            if (propertyChangedEventHandler == null && m_Sink != null)
                Thunks.bxb((NativeBlock19*)(m_Sink));
            GC.KeepAlive(this);
        }
    }
    [System.Runtime.CompilerServices.SpecialName]
    public virtual void raise_PropertyChanged(object @object, PropertyChangedEventArgs args)
    {

        try
        {
        if (propertyChangedEventHandler != null)
        propertyChangedEventHandler(@object, args);

        }
        catch (Exception ex)
        {
            // The log uses the runtime class name, so a DeviceEvent or UserEvent shows under its
            // own name. The exception is not rethrown.
            string name = args.PropertyName;
            string cls = this.GetType().Name;
            Globals.LogException($"{cls}.PropertyChanged: {name}", ex);
        }
        GC.KeepAlive(this);
    }

    static DataFileEventBase()
    {
        mainThread = Thread.CurrentThread;
        // On this first use of the base type, DataFileEvent.InitClassMap is also run, on the same
        // thread.
        DataFileEvent.InitClassMap();
    }


    /* explicit Dispose and Finalizer methods */
    void ReleaseFileEvent()
    {   dgz();
        GC.SuppressFinalize(this);
    } /// <summary> called to fire the .NET PropertyChanged event </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
        raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    } /// <summary> invoked by interop code to fire the .NET PropertyChanged event </summary>
    internal virtual void FirePropertyChanged( /* COM native Unicode C-string */ char* propertyName)
    {  OnPropertyChanged(propertyName == null ? null : new string(propertyName));   GC.KeepAlive(this); }
    /// <summary> pointer to this instance's unmanaged interface </summary>   
    internal WinDarab.IDataFileEvent* Interface { get { return this == null ? null : (WinDarab.IDataFileEvent*)*(long*)m_Ptr; } set { m_Ptr = (NativeEventHandle*)Thunks.Bind(this, m_Ptr, value); m_Sink = (ATL.js*)((long*)m_Ptr + 1); OnInterfaceChanged(); } }
    /// <summary>
    /// Hook run right after Interface binds a new pointer. DeviceEventBase and UserEventBase
    /// override it to refresh their own typed pointers.
    /// </summary>
    internal virtual void OnInterfaceChanged() { }


    internal static DataFileEvent LookupWrapper(WinDarab.IDataFileEvent* obj)
    {
        return ComWrapperMap.Lookup((IUnknown*)(obj)) as DataFileEvent;
    }

    /// <summary>
    /// With disposing true, release goes through ReleaseFileEvent, which also suppresses
    /// finalization. Otherwise dgz is called directly.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing
    )
    {  if (disposing)
        { ReleaseFileEvent();
        }
        else
        {   dgz();
        }
    }

    public void Dispose()
    {   Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

}
}
