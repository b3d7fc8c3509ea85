/*
 * Base of the data accessor configuration wrapper. It owns a pointer to a native block: the first
 * slot holds the interface pointer and the next slot an event sink. Native property notifications
 * arrive at FirePropertyChanged and pass through OnPropertyChanged to raise_PropertyChanged, which
 * invokes the .NET PropertyChanged handlers. The sink is connected to the native object only while
 * at least one handler is subscribed. Assigning Interface rebinds the block through Thunks.Bind
 * and then calls OnInterfaceChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Threading;

namespace WinDarabNet
{
    public unsafe partial class DataAccessorConfigBase : IDisposable, INotifyPropertyChanged
    {
    private PropertyChangedEventHandler propertyChangedEventHandler;
    internal static Thread mainThread;
    /// <summary>
    /// Set only by the Interface setter. Every derived property dereferences it to reach the native
    /// interface, so it has to be bound before any property is used.
    /// </summary>
    internal NativeAccessorConfig* m_Ptr;
    /// <summary>
    /// Points at the slot directly after the interface pointer in the same native block.
    /// </summary>
    internal ATL.ir* m_Sink;
    internal static ClassMap[] ClassMap;
    public virtual event PropertyChangedEventHandler PropertyChanged /* sink-bind/unbind with C++ object */
    {
        add
        {
            // Only the first subscriber connects the sink, passing the native interface pointer.
            // The null test runs before Combine, while the handler list is still empty.
            if (propertyChangedEventHandler == null && m_Sink != null)
                Thunks.but((NativeBlock15*)(m_Sink), *(long*)m_Ptr);
            propertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler, value);
            GC.KeepAlive(this);
        }
        remove
        {
            propertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler, value);
            // Once Remove leaves no handlers, the sink is disconnected, so notifications stop
            // until a new subscription.
            if (propertyChangedEventHandler == null && m_Sink != null)
                Thunks.bus((NativeBlock15*)(m_Sink));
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
            // A throwing handler is logged as Class.PropertyChanged: Name and is not rethrown, so
            // it does not travel back into the caller. Handlers later in the same invocation list
            // do not run.
            string name = args.PropertyName;
            string cls = this.GetType().Name;
            Globals.LogException($"{cls}.PropertyChanged: {name}", ex);
        }
        GC.KeepAlive(this);
    }

    static DataAccessorConfigBase()
    {
        // Records the thread on which this type was first used.
        mainThread = Thread.CurrentThread;
    }

    internal static void InitClassMap()
    {
    }

    /* explicit Dispose and Finalizer methods */
    void ReleaseAccessorConfig()
    {   dgb();
        GC.SuppressFinalize(this);
    } /// <summary> called to fire the .NET PropertyChanged event </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
        raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    } /// <summary> invoked by interop code to fire the .NET PropertyChanged event </summary>
    /// <summary>
    /// Copies the native wide C-string into a managed string. A null pointer becomes a null
    /// property name.
    /// </summary>
    internal virtual void FirePropertyChanged( /* COM native Unicode C-string */ char* propertyName)
    {  OnPropertyChanged(propertyName == null ? null : new string(propertyName));   GC.KeepAlive(this); }
    /// <summary> pointer to this instance's unmanaged interface </summary>   
    internal WinDarab.IDataAccessorConfig* Interface { get { return this == null ? null : (WinDarab.IDataAccessorConfig*)*(long*)m_Ptr; } set { m_Ptr = (NativeAccessorConfig*)Thunks.Bind(this, m_Ptr, value); m_Sink = (ATL.ir*)((long*)m_Ptr + 1); OnInterfaceChanged(); } }
    /// <summary>
    /// Hook run right after Interface binds a new pointer; it does nothing here.
    /// </summary>
    internal virtual void OnInterfaceChanged() { }


    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing
    )
    {  if (disposing)
        { ReleaseAccessorConfig();
        }
        else
        {   dgb();
        }
    }

    public void Dispose()
    {   Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Yields null when what ComWrapperMap.Lookup finds is not a DataAccessorConfig.
    /// </summary>
    internal static DataAccessorConfig LookupWrapper(WinDarab.IDataAccessorConfig* obj)
    {
        return ComWrapperMap.Lookup((IUnknown*)(obj)) as DataAccessorConfig;
    }
}
}
