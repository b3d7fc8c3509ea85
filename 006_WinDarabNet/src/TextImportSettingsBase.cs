/*
 * Base of the text import settings wrapper. m_Ptr addresses a native block holding the
 * ITextImportSettings pointer first and the notification sink right after it. PropertyChanged
 * connects that sink on the first subscription and disconnects it when the last handler leaves.
 * Native notifications enter at FirePropertyChanged and reach handlers through OnPropertyChanged
 * and raise_PropertyChanged. Dispose hands release to dhw, directly or through
 * ReleaseImportSettings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Threading;

namespace WinDarabNet
{
    public unsafe partial class TextImportSettingsBase : IDisposable, INotifyPropertyChanged
    {
    private PropertyChangedEventHandler propertyChangedEventHandler;
    internal static Thread mainThread;
    /// <summary>
    /// TextImportSettings dereferences this on every property access, so it has to be bound through
    /// Interface first.
    /// </summary>
    internal NativeTextImportSettings* m_Ptr;
    internal ATL.kj* m_Sink;
    internal static ClassMap[] ClassMap;
    public virtual event PropertyChangedEventHandler PropertyChanged /* sink-bind/unbind with C++ object */
    {
        add
        {
            // Connects the sink only while no handler exists yet, before the new one is combined
            // in.
            if (propertyChangedEventHandler == null && m_Sink != null)
                Thunks.cac((NativeBlock38*)(m_Sink), *(long*)m_Ptr);
            propertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler, value);
            GC.KeepAlive(this);
        }
        remove
        {
            propertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler, value);
            // After the last removal, the sink is disconnected from the native object.
            if (propertyChangedEventHandler == null && m_Sink != null)
                Thunks.cab((NativeBlock38*)(m_Sink));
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
            // A throwing handler is logged with class and property name and is not rethrown.
            // Handlers after it in the list are skipped.
            string name = args.PropertyName;
            string cls = this.GetType().Name;
            Globals.LogException($"{cls}.PropertyChanged: {name}", ex);
        }
        GC.KeepAlive(this);
    }

    static TextImportSettingsBase()
    {
        // Captures the thread that first used this type.
        mainThread = Thread.CurrentThread;
    }

    internal static void InitClassMap()
    {
    }

    /* explicit Dispose and Finalizer methods */
    void ReleaseImportSettings()
    {   dhw();
        GC.SuppressFinalize(this);
    } /// <summary> called to fire the .NET PropertyChanged event </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
        raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    } /// <summary> invoked by interop code to fire the .NET PropertyChanged event </summary>
    /// <summary>
    /// A null native string gives a null property name; otherwise the characters up to the
    /// terminator are copied.
    /// </summary>
    internal virtual void FirePropertyChanged( /* COM native Unicode C-string */ char* propertyName)
    {  OnPropertyChanged(propertyName == null ? null : new string(propertyName));   GC.KeepAlive(this); }
    /// <summary> pointer to this instance's unmanaged interface </summary>   
    internal WinDarab.ITextImportSettings* Interface { get { return this == null ? null : (WinDarab.ITextImportSettings*)*(long*)m_Ptr; } set { m_Ptr = (NativeTextImportSettings*)Thunks.Bind(this, m_Ptr, value); m_Sink = (ATL.kj*)((long*)m_Ptr + 1); OnInterfaceChanged(); } }
    internal virtual void OnInterfaceChanged() { }


    /// <summary>
    /// Returns null if what ComWrapperMap.Lookup finds is not a TextImportSettings.
    /// </summary>
    internal static TextImportSettings LookupWrapper(WinDarab.ITextImportSettings* obj)
    {
        return ComWrapperMap.Lookup((IUnknown*)(obj)) as TextImportSettings;
    }

    /// <summary>
    /// Disposing goes through ReleaseImportSettings, which also suppresses finalization. The other
    /// path calls dhw alone.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing
    )
    {  if (disposing)
        { ReleaseImportSettings();
        }
        else
        {   dhw();
        }
    }

    public void Dispose()
    {   Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

}
}
