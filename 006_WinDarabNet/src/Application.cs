/*
 * Wraps the host's application and event objects so a plug-in can reach them from managed code.
 * Each wrapper keeps `m_Ptr`, a native block whose first 8 bytes hold the host interface pointer.
 * Members read that pointer as a long and pass it to `Thunks` calls. `Application` fetches its
 * data file and overlay collections once and reuses them, while the data domain and any created
 * objects come from the host on every call. `Dispose` hands the block to `Thunks.Free` and clears
 * `m_Ptr`, so no member may be used afterwards.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using WinDarab;

namespace WinDarabNet
{
    /// <summary>
    /// Wrapper half of the host application, in the style of the XxxBase classes: holds the native
    /// block whose first 8 bytes are the IApplication pointer.
    /// </summary>
    public partial class ApplicationWrapper : IDisposable, INotifyPropertyChanged
    {
        /// <summary>
        /// Null after `Dispose`; every `Application` member dereferences it, so each one needs a
        /// live block.
        /// </summary>
        internal unsafe ApplicationNative* m_Ptr;
        public event PropertyChangedEventHandler PropertyChanged { add { } remove { } }

        internal unsafe IApplication* Interface
        {
            // Reinterprets the block's first 8 bytes as the `IApplication` pointer.
            get { return (this == null) ? null : *(IApplication**)m_Ptr; }
            // `Thunks.Bind` gets this wrapper, the current block and the new interface, and the
            // block it returns replaces `m_Ptr`.
            set { m_Ptr = (ApplicationNative*)Thunks.Bind(this, m_Ptr, value); }
        }

        internal static unsafe Application CreateWrapper(IApplication* obj)
        {
            return new Application();
        }

        public unsafe void Dispose()
        {
            // The block is freed before the field is cleared, so `Thunks.Free` still receives it.
            Thunks.Free(this, m_Ptr);
            m_Ptr = null;
            // Finalization is suppressed because the native block has already been released here.
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// The host application as a plug-in sees it: its data files, overlays, data domain and
    /// plug-in commands.
    /// </summary>
    public class Application : ApplicationWrapper
    {
        private DataFileCollection m_DataFiles;
        private OverlayCollection m_Overlays;

        internal Application()
        {
        }

        public unsafe DataFileCollection DataFiles
        {
            // With `??=` the thunk runs only on first access, and whatever it returns is cached
            // and handed back from then on.
            get { return m_DataFiles ??= Thunks.ApplicationGetDataFiles(*(long*)m_Ptr, new DataFileCollection()); }
        }

        public unsafe OverlayCollection Overlays
        {
            // Same fetch-once pattern as `DataFiles`, kept in a separate field.
            get { return m_Overlays ??= Thunks.ApplicationGetOverlays(*(long*)m_Ptr, new OverlayCollection()); }
        }

        public unsafe DataDomain DataDomain
        {
            // Not cached: each access asks the host again and maps the result through
            // `DataDomainBase.GetWrapper`.
            get { return DataDomainBase.GetWrapper(Thunks.ApplicationGetDataDomain(*(long*)m_Ptr)); }
        }

        public unsafe TextImport CreateTextImport()
        {
            // Each call asks the host for a new text import object.
            return TextImport.GetWrapper(Thunks.ApplicationCreateTextImport(*(long*)m_Ptr));
        }

        public unsafe PluginCommand CreatePluginCommand(string name, bool withButton)
        {
            // The thunk's result is cast to `IPluginCommand*` before it is mapped to its wrapper.
            return PluginCommandBase.GetWrapper((IPluginCommand*)Thunks.ApplicationCreatePluginCommand(*(long*)m_Ptr, name, withButton));
        }

        public unsafe void AddPluginCommand(PluginCommand command)
        {
            // Passes the command's own host pointer, read from its block, so `command` must be
            // non-null and not yet disposed.
            Thunks.ApplicationAddPluginCommand(*(long*)m_Ptr, *(long*)command.m_Ptr);
        }
    }

    public partial class EventCategoryWrapper : IDisposable, INotifyPropertyChanged
    {
        internal unsafe EventCategoryNative* m_Ptr;
        public event PropertyChangedEventHandler PropertyChanged { add { } remove { } }

        internal unsafe IEventCategory* Interface
        {
            get { return (this == null) ? null : *(IEventCategory**)m_Ptr; }
            set { m_Ptr = (EventCategoryNative*)Thunks.Bind(this, m_Ptr, value); }
        }

        internal static unsafe EventCategory CreateWrapper(IEventCategory* obj)
        {
            return new EventCategory();
        }

        public unsafe void Dispose()
        {
            Thunks.Free(this, m_Ptr);
            m_Ptr = null;
        }
    }

    /// <summary>
    /// A category that user events are filed under.
    /// </summary>
    public class EventCategory : EventCategoryWrapper
    {
        internal EventCategory()
        {
        }

        public unsafe string Name
        {
            // The name is read from the host's `Name` member on each access rather than stored.
            get { return Thunks.GetText(*(long*)m_Ptr, "Name"); }
        }
    }

    public partial class EventRuleWrapper : IDisposable, INotifyPropertyChanged
    {
        internal unsafe EventRuleNative* m_Ptr;
        public event PropertyChangedEventHandler PropertyChanged { add { } remove { } }

        internal unsafe IEventRule* Interface
        {
            get { return (this == null) ? null : *(IEventRule**)m_Ptr; }
            set { m_Ptr = (EventRuleNative*)Thunks.Bind(this, m_Ptr, value); }
        }

        internal static unsafe EventRule CreateWrapper(IEventRule* obj)
        {
            return new EventRule();
        }

        public unsafe void Dispose()
        {
            Thunks.Free(this, m_Ptr);
            m_Ptr = null;
        }
    }

    /// <summary>
    /// A rule that raises events; nothing in the API reaches one yet.
    /// </summary>
    public class EventRule : EventRuleWrapper
    {
        internal EventRule()
        {
        }
    }
}
