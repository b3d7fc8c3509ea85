/*
 * Base of the data file export wrapper, following the same interop pattern as the other bases.
 * m_Ptr addresses a native block whose first slot is the interface pointer and whose second slot
 * is the notification sink. Subscribing to PropertyChanged attaches that sink for as long as a
 * handler remains. FirePropertyChanged turns a native name into the .NET event via
 * OnPropertyChanged and raise_PropertyChanged. Dispose releases through dgq, either directly or
 * via ReleaseFileExport.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Threading;

namespace WinDarabNet
{
    public unsafe partial class DataFileExportBase : IDisposable, INotifyPropertyChanged
    {
    private PropertyChangedEventHandler propertyChangedEventHandler;
    internal static Thread mainThread;
    /// <summary>
    /// The IDataFileExport pointer in the first slot is what DataFileExport reads on every call.
    /// The next slot is the sink.
    /// </summary>
    internal NativeDataFileExport* m_Ptr;
    internal ATL.je* m_Sink;
    internal static ClassMap[] ClassMap;
    public virtual event PropertyChangedEventHandler PropertyChanged /* sink-bind/unbind with C++ object */
    {
        add
        {
            // The sink is bound only for the first handler, so repeated subscriptions do not
            // reconnect it.
            if (propertyChangedEventHandler == null && m_Sink != null)
                Thunks.bwj((NativeBlock21*)(m_Sink), *(long*)m_Ptr);
            propertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler, value);
            GC.KeepAlive(this);
        }
        remove
        {
            propertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler, value);
            // Unbinds once the handler list is empty again.
            if (propertyChangedEventHandler == null && m_Sink != null)
                Thunks.bwi((NativeBlock21*)(m_Sink));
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
            // Handler errors are logged with class and property name and then swallowed.
            string name = args.PropertyName;
            string cls = this.GetType().Name;
            Globals.LogException($"{cls}.PropertyChanged: {name}", ex);
        }
        GC.KeepAlive(this);
    }

    static DataFileExportBase()
    {
        // Records the thread on which this type was first used.
        mainThread = Thread.CurrentThread;
    }

    internal static void InitClassMap()
    {
    }

    /* explicit Dispose and Finalizer methods */
    void ReleaseFileExport()
    {   dgq();
        GC.SuppressFinalize(this);
    } /// <summary> called to fire the .NET PropertyChanged event </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
        raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    } /// <summary> invoked by interop code to fire the .NET PropertyChanged event </summary>
    /// <summary>
    /// The native wide string is copied into a managed string. A null pointer becomes a null
    /// property name, which PropertyChangedEventArgs treats as all properties changed.
    /// </summary>
    internal virtual void FirePropertyChanged( /* COM native Unicode C-string */ char* propertyName)
    {  OnPropertyChanged(propertyName == null ? null : new string(propertyName));   GC.KeepAlive(this); }
    /// <summary> pointer to this instance's unmanaged interface </summary>   
    internal WinDarab.IDataFileExport* Interface { get { return this == null ? null : (WinDarab.IDataFileExport*)*(long*)m_Ptr; } set { m_Ptr = (NativeDataFileExport*)Thunks.Bind(this, m_Ptr, value); m_Sink = (ATL.je*)((long*)m_Ptr + 1); OnInterfaceChanged(); } }
    internal virtual void OnInterfaceChanged() { }


    internal static DataFileExport LookupWrapper(WinDarab.IDataFileExport* obj)
    {
        return ComWrapperMap.Lookup((IUnknown*)(obj)) as DataFileExport;
    }

    /// <summary>
    /// When disposing, ReleaseFileExport calls dgq and suppresses finalization. Otherwise only dgq
    /// runs.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing
    )
    {  if (disposing)
        { ReleaseFileExport();
        }
        else
        {   dgq();
        }
    }

    public void Dispose()
    {   Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

}
}
