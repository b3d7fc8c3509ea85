/*
 * Supplies the shared plumbing for the Channel, Lap and DataFileProperty wrappers: binding to a
 * native block, property-change events and disposal. In each base, m_Ptr's first slot holds the
 * native interface pointer, and m_Sink is the slot right after it. Adding the first
 * PropertyChanged handler advises the native sink, and removing the last one unadvises it, so
 * native notifications flow only while someone listens. Native notifications enter through
 * FirePropertyChanged, which derived classes may override. They reach handlers via
 * OnPropertyChanged and raise_PropertyChanged, which logs exceptions that handlers throw.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;
using WinDarab;

namespace WinDarabNet
{
    public partial class ChannelBase : IDisposable, INotifyPropertyChanged
    {
        private PropertyChangedEventHandler propertyChangedEventHandler;
        /// <summary>
        /// Set by the static constructor to whichever thread first touches ChannelBase.
        /// </summary>
        internal static Thread mainThread;
        internal unsafe ChannelNative* m_Ptr;
        internal unsafe ATL.ChannelEventSink* m_Sink;
        internal static ClassMap[] ClassMap;

        /// <summary>
        /// Only the first add and the last remove call native code; other handlers just change the
        /// delegate chain. Advising passes the native object's address from the first slot of
        /// m_Ptr. Nothing happens natively while m_Sink is null.
        /// </summary>
        public virtual unsafe event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                if (propertyChangedEventHandler == null && m_Sink != null)
                {
                    NativeMethods.AdviseChannelSink((NativeBlock11*)m_Sink, *(long*)m_Ptr);
                }
                // Combined after the null test, so that test sees the chain as it was before this
                // handler arrived.
                propertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler, value);
                GC.KeepAlive(this);
            }
            remove
            {
                PropertyChangedEventHandler handler = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler, value);
                propertyChangedEventHandler = handler;
                // Unadvises as soon as the chain is empty after the removal.
                if (handler == null && m_Sink != null)
                {
                    NativeMethods.UnadviseChannelSink((NativeBlock11*)m_Sink);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Invokes the handlers on the calling thread. If one throws, later handlers in the chain
        /// do not run, and the exception is logged with the class and property name instead of
        /// propagating.
        /// </summary>
        [SpecialName]
        public virtual void raise_PropertyChanged(Object @object,PropertyChangedEventArgs args)
        {
            try
            {
                if (propertyChangedEventHandler != null)
                {
                    propertyChangedEventHandler(@object, args);
                }
            }
            catch (Exception e)
            {
            String propertyArg = args.PropertyName;
            string name = GetType().Name;
            Globals.LogException(System.String.Format("{0}.PropertyChanged: {1}", name, propertyArg), e);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Runs once, before the first use of ChannelBase. It records the current thread and calls
        /// Channel.InitClassMap.
        /// </summary>
        static ChannelBase()
        {
            mainThread = Thread.CurrentThread;
            Channel.InitClassMap();
        }

        private void ReleaseChannel()
        {
            DestroyChannel();
            GC.SuppressFinalize(this);
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Default handling converts the native UTF-16 name, or null, to a string and raises
        /// PropertyChanged with that name unchanged.
        /// </summary>
        internal virtual unsafe void FirePropertyChanged(char* propertyName)
        {
            String param_propertyArg;
            if (propertyName != null)
            {
                param_propertyArg = new string(propertyName);
            }
            else
            {
                param_propertyArg = null;
            }
            OnPropertyChanged(param_propertyArg);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The getter returns the native pointer held in the first slot of the m_Ptr block. The
        /// setter stores the block returned by Thunks.Bind, points m_Sink at the next 8-byte slot,
        /// and then calls OnInterfaceChanged so derived classes can react.
        /// </summary>
        internal unsafe WinDarab.IChannel* Interface
        {
            get
            {
                if (this == null)
                {
                    return null;
                }
                else
                {
                    return *(WinDarab.IChannel**)m_Ptr;
                }
            }
            set { m_Ptr = (ChannelNative*)Thunks.Bind(this, m_Ptr, value); m_Sink = (ATL.ChannelEventSink*)((long*)m_Ptr + 1); OnInterfaceChanged(); }
        }

        /// <summary>
        /// Hook for derived classes; does nothing by default.
        /// </summary>
        internal virtual void OnInterfaceChanged()
        {
			
        }

        /// <summary>
        /// Returns the live Channel registered for this native pointer. It returns null if none is
        /// registered, if the wrapper has been collected, or if the registered object is of another
        /// type.
        /// </summary>
        internal static unsafe Channel LookupWrapper(global::WinDarab.IChannel* obj)
        {
            object wrapper = ComWrapperMap.Lookup((IUnknown*)obj) as Channel;
            return wrapper as Channel;
        }

        /// <summary>
        /// Both branches destroy the native channel; true also suppresses finalization through
        /// ReleaseChannel.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0 != false)
            {
                ReleaseChannel();
            }
            else
            {
                this.DestroyChannel();
            }
        }

        /// <summary>
        /// Dispose(true) already suppresses finalization; the second call repeats it harmlessly.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    public partial class LapBase : IDisposable, INotifyPropertyChanged
    {
        private PropertyChangedEventHandler propertyChangedEventHandler;
        internal static Thread mainThread;
        internal unsafe LapNative* m_Ptr;
        internal unsafe ATL.LapEventSink* m_Sink;
        internal static ClassMap[] ClassMap;

        /// <summary>
        /// Same scheme as ChannelBase: the native lap sink is advised on the first add and
        /// unadvised when the last handler leaves.
        /// </summary>
        public virtual unsafe event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                if (propertyChangedEventHandler == null && m_Sink != null)
                {
                    NativeMethods.AdviseLapSink((NativeBlock30*)m_Sink, *(long*)m_Ptr);
                }
                propertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler, value);
                GC.KeepAlive(this);
            }
            remove
            {
                PropertyChangedEventHandler handler = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler, value);
                propertyChangedEventHandler = handler;
                if (handler == null && m_Sink != null)
                {
                    NativeMethods.UnadviseLapSink((NativeBlock30*)m_Sink);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// A throwing handler stops the rest of the chain; the exception is logged rather than
        /// rethrown.
        /// </summary>
        [SpecialName]
        public virtual void raise_PropertyChanged(Object @object,PropertyChangedEventArgs args)
        {
            try
            {
                if (propertyChangedEventHandler != null)
                {
                    propertyChangedEventHandler(@object, args);
                }
            }
            catch (Exception e)
            {
            String propertyArg = args.PropertyName;
            string name = GetType().Name;
            Globals.LogException(System.String.Format("{0}.PropertyChanged: {1}", name, propertyArg), e);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Records the thread that first uses LapBase.
        /// </summary>
        static LapBase()
        {
            mainThread = Thread.CurrentThread;
        }

        /// <summary>
        /// Empty: calling it has no effect.
        /// </summary>
        internal static void InitClassMap()
        {
        }

        private void ReleaseLap()
        {
            DestroyLap();
            GC.SuppressFinalize(this);
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        internal virtual unsafe void FirePropertyChanged(char* propertyName)
        {
            String param_propertyArg;
            if (propertyName != null)
            {
                param_propertyArg = new string(propertyName);
            }
            else
            {
                param_propertyArg = null;
            }
            OnPropertyChanged(param_propertyArg);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The getter reads the ILap pointer from the first slot of the m_Ptr block. The setter
        /// rebinds through Thunks.Bind and places m_Sink one 8-byte slot after the block start.
        /// </summary>
        internal unsafe WinDarab.ILap* Interface
        {
            get
            {
                if (this == null)
                {
                    return null;
                }
                else
                {
                    return *(WinDarab.ILap**)m_Ptr;
                }
            }
            set { m_Ptr = (LapNative*)Thunks.Bind(this, m_Ptr, value); m_Sink = (ATL.LapEventSink*)((long*)m_Ptr + 1); OnInterfaceChanged(); }
        }

        internal virtual void OnInterfaceChanged()
        {
			
        }

        /// <summary>
        /// Yields null unless a live Lap is registered for this address.
        /// </summary>
        internal static unsafe Lap LookupWrapper(global::WinDarab.ILap* obj)
        {
            object wrapper = ComWrapperMap.Lookup((IUnknown*)obj) as Lap;
            return wrapper as Lap;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0 != false)
            {
                ReleaseLap();
            }
            else
            {
                this.DestroyLap();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    public partial class DataFilePropertyBase : IDisposable, INotifyPropertyChanged
    {
        private PropertyChangedEventHandler propertyChangedEventHandler;
        internal static Thread mainThread;
        internal unsafe DataFilePropertyNative* m_Ptr;
        internal unsafe ATL.DataFilePropertyEventSink* m_Sink;
        internal static ClassMap[] ClassMap;

        /// <summary>
        /// Same scheme as ChannelBase: the sink is advised with the native address on the first add
        /// and unadvised once no handler remains.
        /// </summary>
        public virtual unsafe event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                if (propertyChangedEventHandler == null && m_Sink != null)
                {
                    NativeMethods.AdviseDataFilePropertySink((NativeBlock22*)m_Sink, *(long*)m_Ptr);
                }
                propertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler, value);
                GC.KeepAlive(this);
            }
            remove
            {
                PropertyChangedEventHandler handler = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler, value);
                propertyChangedEventHandler = handler;
                if (handler == null && m_Sink != null)
                {
                    NativeMethods.UnadviseDataFilePropertySink((NativeBlock22*)m_Sink);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Exceptions from handlers are logged with the type and property name and are not
        /// rethrown.
        /// </summary>
        [SpecialName]
        public virtual void raise_PropertyChanged(Object @object,PropertyChangedEventArgs args)
        {
            try
            {
                if (propertyChangedEventHandler != null)
                {
                    propertyChangedEventHandler(@object, args);
                }
            }
            catch (Exception e)
            {
            String propertyArg = args.PropertyName;
            string name = GetType().Name;
            Globals.LogException(System.String.Format("{0}.PropertyChanged: {1}", name, propertyArg), e);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Records the first thread to use this type and calls DataFileProperty.InitClassMap.
        /// </summary>
        static DataFilePropertyBase()
        {
            mainThread = Thread.CurrentThread;
            DataFileProperty.InitClassMap();
        }

        private void ReleaseDataFileProperty()
        {
            DestroyDataFileProperty();
            GC.SuppressFinalize(this);
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        internal virtual unsafe void FirePropertyChanged(char* propertyName)
        {
            String param_propertyArg;
            if (propertyName != null)
            {
                param_propertyArg = new string(propertyName);
            }
            else
            {
                param_propertyArg = null;
            }
            OnPropertyChanged(param_propertyArg);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The getter reads the IDataFileProperty pointer from the first slot of the m_Ptr block.
        /// The setter rebinds through Thunks.Bind, sets m_Sink to the following slot, and calls
        /// OnInterfaceChanged.
        /// </summary>
        internal unsafe WinDarab.IDataFileProperty* Interface
        {
            get
            {
                if (this == null)
                {
                    return null;
                }
                else
                {
                    return *(WinDarab.IDataFileProperty**)m_Ptr;
                }
            }
            set { m_Ptr = (DataFilePropertyNative*)Thunks.Bind(this, m_Ptr, value); m_Sink = (ATL.DataFilePropertyEventSink*)((long*)m_Ptr + 1); OnInterfaceChanged(); }
        }

        internal virtual void OnInterfaceChanged()
        {
			
        }

        /// <summary>
        /// Returns the registered live DataFileProperty, or null for a missing, collected or
        /// differently typed entry.
        /// </summary>
        internal static unsafe DataFileProperty LookupWrapper(global::WinDarab.IDataFileProperty* obj)
        {
            object wrapper = ComWrapperMap.Lookup((IUnknown*)obj) as DataFileProperty;
            return wrapper as DataFileProperty;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0 != false)
            {
                ReleaseDataFileProperty();
            }
            else
            {
                this.DestroyDataFileProperty();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
