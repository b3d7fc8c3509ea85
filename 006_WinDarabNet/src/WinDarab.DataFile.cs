/*
 * Wraps native data-file objects (properties, videos, time lines and the data file itself) in
 * managed classes. Each wrapper holds a pointer to a native block whose first 8-byte slot is the
 * interface pointer. Members read that slot and pass it to a static Thunks function, then call
 * GC.KeepAlive. The classes that raise PropertyChanged attach a native sink when the first handler
 * subscribes and detach it when the last one leaves. Setting Interface rebinds the block through
 * Thunks.Bind, then calls OnInterfaceChanged so derived classes can cache a narrower interface
 * pointer. The collection classes turn native add/remove notifications into ObservableCollection
 * changes.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;
using WinDarab;

namespace WinDarabNet
{
    /// <summary>
    /// Keeps its own NativePointerHolder named m_Ptr, which hides the m_Ptr of DataFileProperty;
    /// inside this class base.m_Ptr means the inherited native block.
    /// </summary>
    public class DataFilePropertyBase2 : DataFileProperty
    {
        /// <summary>
        /// Copies the IDataFileProperty* from the first slot of the inherited block into this
        /// class's holder, so that Interface and derived getters see the current native object.
        /// </summary>
        internal override unsafe void OnInterfaceChanged()
        {

            m_Ptr.op_Assign((this == null) ? null : *(IDataFileProperty**)base.m_Ptr);
            // Keeps this wrapper reachable until the raw pointer taken from it has been used, so
            // the garbage collector cannot reclaim it in the middle of the call.
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Returns the pointer cached by OnInterfaceChanged, not the one in the inherited block, so
        /// it only reflects a rebinding after that hook has run.
        /// </summary>
        internal unsafe IDataFileProperty* Interface
        {
            get
            {
                return m_Ptr.op_Implicit();
            }
        }
        public DataFilePropertyBase2()
        {
            // Created once here; the field is readonly, so later rebinding changes what the holder
            // contains, never the holder object.
            m_Ptr = new NativePointerHolder();
        }
        internal readonly NativePointerHolder m_Ptr;
    }
    public class DataFileTextProperty : DataFilePropertyBase2
    {
        internal DataFileTextProperty()
        {
        }
        public unsafe DataFilePropertyKind PropertyType
        {
            get
            {
                // The native call returns an integer code, which is cast straight to
                // DataFilePropertyKind without checking its range.
                DataFilePropertyKind dataFilePropertyKind = (DataFilePropertyKind)Thunks.cfj(m_Ptr.op_Implicit());
                GC.KeepAlive(this);
                return dataFilePropertyKind;
            }
        }
    }
    internal partial class ScalarPropertyPtr
    {
        /// <summary>
        /// Raw scalar-property interface pointer, null from construction until op_Assign stores
        /// one.
        /// </summary>
        private unsafe IDataFileScalarProperty* m_Ptr;
        public unsafe ScalarPropertyPtr()
        {
            m_Ptr = null;
        }
        /// <summary>
        /// Called explicitly as op_Implicit() by the wrappers to get the raw pointer; it returns
        /// null before any assignment.
        /// </summary>
        [SpecialName]
        public unsafe IDataFileScalarProperty* op_Implicit()
        {
            return m_Ptr;
        }
    }
    /// <summary>
    /// Same caching pattern as DataFilePropertyBase2, but the holder keeps a typed
    /// IDataFileScalarProperty* pointer.
    /// </summary>
    public class ScalarPropertyBase : DataFileProperty
    {
        internal override unsafe void OnInterfaceChanged()
        {
            // The generic IDataFileProperty* from the inherited block is passed as IUnknown*, so
            // op_Assign receives the untyped form and the typed pointer comes out of the holder.
            m_Ptr.op_Assign((IUnknown*)((this == null) ? null : *(IDataFileProperty**)base.m_Ptr));
            GC.KeepAlive(this);
        }
        internal unsafe IDataFileScalarProperty* Interface
        {
            get
            {
                return m_Ptr.op_Implicit();
            }
        }
        public ScalarPropertyBase()
        {
            m_Ptr = new ScalarPropertyPtr();
        }
        /// <summary>
        /// Hides DataFileProperty's m_Ptr; all scalar-specific calls in DataFileScalarProperty go
        /// through this typed holder.
        /// </summary>
        internal readonly ScalarPropertyPtr m_Ptr;
    }
    public class DataFileScalarProperty : ScalarPropertyBase
    {
        internal DataFileScalarProperty()
        {
        }
        /// <summary>
        /// Each get or set crosses into native code with the cached scalar pointer; the managed
        /// side keeps no copy of the value.
        /// </summary>
        public unsafe double Value
        {
            get
            {
                double cgg = Thunks.cgg(m_Ptr.op_Implicit());
                GC.KeepAlive(this);
                return cgg;
            }
            set
            {
                Thunks.cgh(m_Ptr.op_Implicit(), value);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Display length of the number, read and written through native calls; this code does not
        /// check the range.
        /// </summary>
        public unsafe int NumberLength
        {
            get
            {
                int cgi = Thunks.cgi(m_Ptr.op_Implicit());
                GC.KeepAlive(this);
                return cgi;
            }
            set
            {
                Thunks.cgj(m_Ptr.op_Implicit(), value);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Number of decimals, handled the same way as NumberLength.
        /// </summary>
        public unsafe int NumberDecimals
        {
            get
            {
                int cgk = Thunks.cgk(m_Ptr.op_Implicit());
                GC.KeepAlive(this);
                return cgk;
            }
            set
            {
                Thunks.cgl(m_Ptr.op_Implicit(), value);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Sets length and decimals in one native call instead of two separate property writes.
        /// </summary>
        public unsafe void SetFormat(int length, int decimals)
        {
            Thunks.cgn(m_Ptr.op_Implicit(), length, decimals);
            GC.KeepAlive(this);
        }
    }
    internal partial class ArrayPropertyPtr
    {
        private unsafe IDataFileArrayProperty* m_Ptr;
        public unsafe ArrayPropertyPtr()
        {
            m_Ptr = null;
        }
        [SpecialName]
        public unsafe IDataFileArrayProperty* op_Implicit()
        {
            return m_Ptr;
        }
    }
    /// <summary>
    /// Array counterpart of ScalarPropertyBase, caching an IDataFileArrayProperty* in its own typed
    /// holder.
    /// </summary>
    public class ArrayPropertyBase : DataFileProperty
    {
        internal override unsafe void OnInterfaceChanged()
        {
            // Copies the inherited interface pointer into the array holder as IUnknown*, in the
            // same way as the scalar wrapper.
            m_Ptr.op_Assign((IUnknown*)((this == null) ? null : *(IDataFileProperty**)base.m_Ptr));
            GC.KeepAlive(this);
        }
        internal unsafe IDataFileArrayProperty* Interface
        {
            get
            {
                return m_Ptr.op_Implicit();
            }
        }
        public ArrayPropertyBase()
        {
            m_Ptr = new ArrayPropertyPtr();
        }
        internal readonly ArrayPropertyPtr m_Ptr;
    }
    public class DataFileArrayProperty : ArrayPropertyBase
    {
        internal DataFileArrayProperty()
        {
        }
        /// <summary>
        /// Passes dimension straight to native code; the managed side checks neither the dimension
        /// number nor the size it gets back.
        /// </summary>
        public unsafe int GetSize(int dimension)
        {
            int cgo = Thunks.cgo(m_Ptr.op_Implicit(), dimension);
            GC.KeepAlive(this);
            return cgo;
        }
        /// <summary>
        /// Always passes three indices; the indices are not checked before the native call.
        /// </summary>
        public unsafe double GetValue(int index1, int index2, int index3)
        {
            double cgu = Thunks.cgu(m_Ptr.op_Implicit(), index1, index2, index3);
            GC.KeepAlive(this);
            return cgu;
        }
        public unsafe int NumberLength
        {
            get
            {
                int cgq = Thunks.cgq(m_Ptr.op_Implicit());
                GC.KeepAlive(this);
                return cgq;
            }
            set
            {
                Thunks.cgr(m_Ptr.op_Implicit(), value);
                GC.KeepAlive(this);
            }
        }
        public unsafe int NumberDecimals
        {
            get
            {
                int cgs = Thunks.cgs(m_Ptr.op_Implicit());
                GC.KeepAlive(this);
                return cgs;
            }
            set
            {
                Thunks.cgt(m_Ptr.op_Implicit(), value);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Sets both format fields in one native call, as the scalar version does.
        /// </summary>
        public unsafe void SetFormat(int length, int decimals)
        {
            Thunks.cgw(m_Ptr.op_Implicit(), length, decimals);
            GC.KeepAlive(this);
        }
    }
    /// <summary>
    /// Adds no members of its own; it only gives date properties their own wrapper type.
    /// </summary>
    public class DataFileDateProperty : DataFileProperty
    {
        internal DataFileDateProperty()
        {
        }
    }
    [DefaultMember("Item")]
    public partial class DataFilePropertyCollectionBase : ObservableCollection<DataFileProperty>, IDisposable
    {
        /// <summary>
        /// Native collection block; the sink pointer beside it receives the add/remove
        /// notifications that reach Changed.
        /// </summary>
        internal unsafe DataFilePropertyCollectionPtr* m_Ptr;
        internal unsafe ATL.DataFilePropertyCollectionSink* m_Sink;
        /// <summary>
        /// Frees the native collection and then drops finalization, because nothing is left for a
        /// finalizer to free.
        /// </summary>
        private void ReleasePropertyCollection()
        {
            FreePropertyCollection();
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Sink callback: maps the item's interface pointer to its managed wrapper, then adds it or
        /// removes it. Any action other than ItemAdded or ItemRemoved is ignored.
        /// </summary>
        internal unsafe void Changed(__MIDL___MIDL_itf_WinDarab_0000_0000_0001 action, DataFilePropertyItem* itemPtr)
        {
            // The lookup runs outside the try block, so a failure there goes back to the caller
            // instead of being logged here.
            DataFileProperty dataFileProperty = DataFilePropertyBase.GetWrapper(*(IDataFileProperty**)itemPtr);
            try
            {
                if (action == __MIDL___MIDL_itf_WinDarab_0000_0000_0001.ItemAdded)
                {
                    Add(dataFileProperty);
                }
                else if (action == __MIDL___MIDL_itf_WinDarab_0000_0000_0001.ItemRemoved)
                {
                    Remove(dataFileProperty);
                }
            }
            catch (Exception ex)
            {
                // A null wrapper is logged as "<nullptr>" so the message can still be built when
                // GetWrapper found no wrapper.
                string text = ((dataFileProperty == null) ? "<nullptr>" : ((object)dataFileProperty).GetType().Name);
                // Only the two handled actions can throw here, so any action that is not ItemAdded
                // is labelled ItemRemoved.
                string text2 = ((action == __MIDL___MIDL_itf_WinDarab_0000_0000_0001.ItemAdded) ? "ItemAdded" : "ItemRemoved");
                // Handler and collection exceptions are logged and swallowed, so they never travel
                // back into the native caller.
                Globals.LogException(string.Format("{0}.Changed {1} {2}", GetType().Name, text2, text), ex);
            }
            GC.KeepAlive(this);
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                ReleasePropertyCollection();
            }
            else
            {
                FreePropertyCollection();
            }
        }
        public void Dispose()
        {
            // GC.SuppressFinalize also runs inside the release path; a second call has no further
            // effect.
            Dispose(A_0: true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
    public class DataFilePropertyCollection : DataFilePropertyCollectionBase
    {
        internal DataFilePropertyCollection()
        {
        }
    }
    public partial class DataFileVideoBase : IDisposable, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing delegate for PropertyChanged; whether it is null decides when the native sink is
        /// attached or detached.
        /// </summary>
        private PropertyChangedEventHandler propertyChangedEventHandler;
        /// <summary>
        /// Set when the type initializer runs, so it holds whichever thread first touched
        /// DataFileVideoBase.
        /// </summary>
        internal static Thread mainThread = Thread.CurrentThread;
        internal unsafe DataFileVideoPtr* m_Ptr;
        internal unsafe ATL.DataFileVideoSink* m_Sink;
        internal static ClassMap[] ClassMap = null;
        public virtual unsafe event PropertyChangedEventHandler PropertyChanged
        {
            // The sink is attached only on the change from no handlers to one, and only if a sink
            // exists; later subscribers reuse the same connection.
            add
            {
                if (propertyChangedEventHandler == null && m_Sink != null)
                {
                    unsafe
                    {
                        // Passes the interface pointer value stored in the first slot of the
                        // native block to the sink's connect call.
                        Thunks.bik((NativeBlock24*)m_Sink, *(long*)m_Ptr);
                    }
                }
                propertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler, value);
                GC.KeepAlive(this);
            }
            remove
            {
                // Removing a delegate that was never added leaves the list unchanged. The sink is
                // only detached when the list becomes null, so with two subscribers, removing one
                // keeps it attached.
                PropertyChangedEventHandler propertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Remove(this.propertyChangedEventHandler, value);
                this.propertyChangedEventHandler = propertyChangedEventHandler;
                if (propertyChangedEventHandler == null && m_Sink != null)
                {
                    unsafe
                    {
                        Thunks.bij((NativeBlock24*)m_Sink);
                    }
                }
                GC.KeepAlive(this);
            }
        }
        [SpecialName]
        public virtual void raise_PropertyChanged(object @object, PropertyChangedEventArgs args)
        {
            // Exceptions thrown by subscribers are logged with the class and property name and are
            // not rethrown. One failing handler therefore never propagates into the native code
            // that fired the event.
            try
            {
                if (propertyChangedEventHandler != null)
                {
                    propertyChangedEventHandler(@object, args);
                }
            }
            catch (Exception ex)
            {
                string propertyName = args.PropertyName;
                string name = GetType().Name;
                Globals.LogException(string.Format("{0}.PropertyChanged: {1}", name, propertyName), ex);
            }
            GC.KeepAlive(this);
        }
        internal static void InitClassMap()
        {
        }
        private void ReleaseVideo()
        {
            FreeVideo();
            GC.SuppressFinalize(this);
        }
        protected virtual void OnPropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Native entry point for change notifications. new string(char*) copies up to the null
        /// terminator, and a null pointer stays a null name, which PropertyChangedEventArgs
        /// accepts.
        /// </summary>
        internal virtual unsafe void FirePropertyChanged(char* propertyName)
        {
            string propertyName2 = ((propertyName != null) ? new string(propertyName) : null);
            OnPropertyChanged(propertyName2);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Getter reads the interface pointer from the first slot of the native block.
        /// </summary>
        internal unsafe IDataFileVideo* Interface
        {
            get
            {
                return (this == null) ? null : *(IDataFileVideo**)m_Ptr;
            }
            // Thunks.Bind may return a different block, so m_Ptr is stored first. The sink is then
            // taken from the next 8-byte slot, and OnInterfaceChanged runs last so derived caches
            // see the new block.
            set { m_Ptr = (DataFileVideoPtr*)Thunks.Bind(this, m_Ptr, value); m_Sink = (ATL.DataFileVideoSink*)((long*)m_Ptr + 1); OnInterfaceChanged(); }
        }
        internal virtual void OnInterfaceChanged()
        {
        }
        /// <summary>
        /// Returns the wrapper already registered for this native object, or null if there is none
        /// or it is not a DataFileVideo.
        /// </summary>
        internal static unsafe DataFileVideo LookupWrapper(IDataFileVideo* obj)
        {
            return ComWrapperMap.Lookup((IUnknown*)obj) as DataFileVideo;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                FreeVideo();
                GC.SuppressFinalize(this);
            }
            else
            {
                FreeVideo();
            }
        }
        public void Dispose()
        {
            Dispose(A_0: true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
    public class DataFileVideo : DataFileVideoBase
    {
        internal DataFileVideo()
        {
        }
        public unsafe double SyncTimeStampVideo
        {
            get
            {
                // Reading m_Ptr as long* gives the interface pointer as an integer, which the
                // thunk takes in place of a typed pointer.
                double cft = Thunks.cft(this != null ? *(long*)m_Ptr : 0L);
                GC.KeepAlive(this);
                return cft;
            }
            set
            {
                Thunks.cfu(this != null ? *(long*)m_Ptr : 0L, value);
                GC.KeepAlive(this);
            }
        }
        public unsafe double SyncTimeStampData
        {
            get
            {
                double cfv = Thunks.cfv(this != null ? *(long*)m_Ptr : 0L);
                GC.KeepAlive(this);
                return cfv;
            }
            set
            {
                Thunks.cfw(this != null ? *(long*)m_Ptr : 0L, value);
                GC.KeepAlive(this);
            }
        }
        public unsafe double VideoTimeBegin
        {
            get
            {
                double cfx = Thunks.cfx(this != null ? *(long*)m_Ptr : 0L);
                GC.KeepAlive(this);
                return cfx;
            }
            set
            {
                Thunks.cfy(this != null ? *(long*)m_Ptr : 0L, value);
                GC.KeepAlive(this);
            }
        }
        public unsafe double VideoTimeEnd
        {
            get
            {
                double cfz = Thunks.cfz(this != null ? *(long*)m_Ptr : 0L);
                GC.KeepAlive(this);
                return cfz;
            }
            set
            {
                Thunks.cga(this != null ? *(long*)m_Ptr : 0L, value);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Read-only; there is no setter thunk for the total length.
        /// </summary>
        public unsafe double TotalLength
        {
            get
            {
                double cgb = Thunks.cgb(this != null ? *(long*)m_Ptr : 0L);
                GC.KeepAlive(this);
                return cgb;
            }
        }
    }
    [DefaultMember("Item")]
    public partial class DataFileVideoCollectionBase : ObservableCollection<DataFileVideo>, IDisposable
    {
        internal unsafe DataFileVideoCollectionPtr* m_Ptr;
        internal unsafe ATL.DataFileVideoCollectionSink* m_Sink;
        private void ReleaseVideoCollection()
        {
            FreeVideoCollection();
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Same mapping as the property collection: the native item pointer is turned into its
        /// DataFileVideo wrapper and mirrored into this collection.
        /// </summary>
        internal unsafe void Changed(__MIDL___MIDL_itf_WinDarab_0000_0000_0001 action, DataFileVideoPtr* itemPtr)
        {
            DataFileVideo dataFileVideo = DataFileVideoBase.GetWrapper(*(IDataFileVideo**)itemPtr);
            try
            {
                if (action == __MIDL___MIDL_itf_WinDarab_0000_0000_0001.ItemAdded)
                {
                    Add(dataFileVideo);
                }
                else if (action == __MIDL___MIDL_itf_WinDarab_0000_0000_0001.ItemRemoved)
                {
                    Remove(dataFileVideo);
                }
            }
            catch (Exception ex)
            {
                // A null wrapper is logged as "<nullptr>"; errors from the add or remove are
                // logged and swallowed.
                string text = ((dataFileVideo == null) ? "<nullptr>" : ((object)dataFileVideo).GetType().Name);
                string text2 = ((action == __MIDL___MIDL_itf_WinDarab_0000_0000_0001.ItemAdded) ? "ItemAdded" : "ItemRemoved");
                Globals.LogException(string.Format("{0}.Changed {1} {2}", GetType().Name, text2, text), ex);
            }
            GC.KeepAlive(this);
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                ReleaseVideoCollection();
            }
            else
            {
                FreeVideoCollection();
            }
        }
        public void Dispose()
        {
            Dispose(A_0: true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
    public class DataFileVideoCollection : DataFileVideoCollectionBase
    {
        internal DataFileVideoCollection()
        {
        }
    }
    public static class Constants
    {
        /// <summary>
        /// A mutable static field, not a const. TimeLine copies it once when that type initializes,
        /// so assigning this field afterwards does not change TimeLine.TimestampEpsilon.
        /// </summary>
        public static double TimestampEpsilon = 1E-07;
    }
    public partial class TimeLineBase : IDisposable, INotifyPropertyChanged
    {
        private PropertyChangedEventHandler propertyChangedEventHandler;
        internal static Thread mainThread = Thread.CurrentThread;
        internal unsafe TimeLinePtr* m_Ptr;
        internal unsafe ATL.TimeLineSink* m_Sink;
        internal static ClassMap[] ClassMap = null;
        /// <summary>
        /// Same lazy sink attach and detach as DataFileVideoBase, using the time-line sink block.
        /// </summary>
        public virtual unsafe event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                if (propertyChangedEventHandler == null && m_Sink != null)
                {
                    unsafe
                    {
                        Thunks.bis((NativeBlock39*)m_Sink, *(long*)m_Ptr);
                    }
                }
                propertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler, value);
                GC.KeepAlive(this);
            }
            remove
            {
                PropertyChangedEventHandler propertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Remove(this.propertyChangedEventHandler, value);
                this.propertyChangedEventHandler = propertyChangedEventHandler;
                if (propertyChangedEventHandler == null && m_Sink != null)
                {
                    unsafe
                    {
                        Thunks.bir((NativeBlock39*)m_Sink);
                    }
                }
                GC.KeepAlive(this);
            }
        }
        [SpecialName]
        public virtual void raise_PropertyChanged(object @object, PropertyChangedEventArgs args)
        {
            try
            {
                if (propertyChangedEventHandler != null)
                {
                    propertyChangedEventHandler(@object, args);
                }
            }
            catch (Exception ex)
            {
                string propertyName = args.PropertyName;
                string name = GetType().Name;
                Globals.LogException(string.Format("{0}.PropertyChanged: {1}", name, propertyName), ex);
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Runs TimeLine.InitClassMap before any TimeLineBase member is first used.
        /// </summary>
        static TimeLineBase()
        {
            TimeLine.InitClassMap();
        }
        private void ReleaseTimeLine()
        {
            FreeTimeLine();
            GC.SuppressFinalize(this);
        }
        protected virtual void OnPropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Converts the native null-terminated name, or null, into a managed change notification.
        /// </summary>
        internal virtual unsafe void FirePropertyChanged(char* propertyName)
        {
            string propertyName2 = ((propertyName != null) ? new string(propertyName) : null);
            OnPropertyChanged(propertyName2);
            GC.KeepAlive(this);
        }
        internal unsafe ITimeLine* Interface
        {
            get
            {
                return (this == null) ? null : *(ITimeLine**)m_Ptr;
            }
            // Stores the block returned by Bind before deriving the sink slot from it and calling
            // the hook, which DiscreteTimeLineBase uses to cache its pointer.
            set { m_Ptr = (TimeLinePtr*)Thunks.Bind(this, m_Ptr, value); m_Sink = (ATL.TimeLineSink*)((long*)m_Ptr + 1); OnInterfaceChanged(); }
        }
        internal virtual void OnInterfaceChanged()
        {
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                FreeTimeLine();
                GC.SuppressFinalize(this);
            }
            else
            {
                FreeTimeLine();
            }
        }
        public void Dispose()
        {
            Dispose(A_0: true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Gives back the existing TimeLine wrapper for a native pointer, or null if none of that
        /// type is registered.
        /// </summary>
        internal static unsafe TimeLine LookupWrapper(ITimeLine* obj)
        {
            return ComWrapperMap.Lookup((IUnknown*)obj) as TimeLine;
        }
    }
    public partial class TimeLine : TimeLineBase
    {
        internal TimeLine()
        {
        }
        public unsafe double TimeBegin
        {
            get
            {
                // Each time-line value is fetched from native code on every access; none of them
                // is cached here.
                double cju = Thunks.cju(this != null ? *(long*)m_Ptr : 0L);
                GC.KeepAlive(this);
                return cju;
            }
        }
        public unsafe double TimeEnd
        {
            get
            {
                double cke = Thunks.cke(this != null ? *(long*)m_Ptr : 0L);
                GC.KeepAlive(this);
                return cke;
            }
        }
        public unsafe double TimeLast
        {
            get
            {
                double cjv = Thunks.cjv(this != null ? *(long*)m_Ptr : 0L);
                GC.KeepAlive(this);
                return cjv;
            }
        }
        public unsafe int TimeStampCount
        {
            get
            {
                int cjw = Thunks.cjw(this != null ? *(long*)m_Ptr : 0L);
                GC.KeepAlive(this);
                return cjw;
            }
        }
        /// <summary>
        /// The timestamp is passed as given; matching and not-found results are decided by the
        /// native side.
        /// </summary>
        public unsafe int IndexOf(double TimeStamp)
        {
            int cjx = Thunks.cjx(this != null ? *(long*)m_Ptr : 0L, TimeStamp);
            GC.KeepAlive(this);
            return cjx;
        }
        public unsafe TimeLineRasterKind RasterKind
        {
            get
            {
                TimeLineRasterKind cjy = (TimeLineRasterKind)Thunks.cjy(this != null ? *(long*)m_Ptr : 0L);
                GC.KeepAlive(this);
                return cjy;
            }
        }
        public unsafe double Raster
        {
            get
            {
                double cjz = Thunks.cjz(this != null ? *(long*)m_Ptr : 0L);
                GC.KeepAlive(this);
                return cjz;
            }
        }
        public unsafe double RasterUnderCondition
        {
            get
            {
                double cka = Thunks.cka(this != null ? *(long*)m_Ptr : 0L);
                GC.KeepAlive(this);
                return cka;
            }
        }
        public unsafe bool IsReady
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Any nonzero native result counts as ready.
                bool isReady = Thunks.ckc(this != null ? *(long*)m_Ptr : 0L) != 0;
                GC.KeepAlive(this);
                return isReady;
            }
        }
        public unsafe void Wait()
        {
            // Only forwards to native code; when it returns and what it waits for are decided
            // there.
            Thunks.ckd(this != null ? *(long*)m_Ptr : 0L);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Copied from Constants.TimestampEpsilon when TimeLine initializes; both fields are
        /// independent after that.
        /// </summary>
        public static double TimestampEpsilon = Constants.TimestampEpsilon;
    }
    internal partial class DiscreteTimeLinePtr
    {
        /// <summary>
        /// Raw discrete-time-line pointer, null until OnInterfaceChanged stores one.
        /// </summary>
        private unsafe IDiscreteTimeLine* m_Ptr;
        public unsafe DiscreteTimeLinePtr()
        {
            m_Ptr = null;
        }
        [SpecialName]
        public unsafe IDiscreteTimeLine* op_Implicit()
        {
            return m_Ptr;
        }
    }
    /// <summary>
    /// Derives from TimeLine but hides its m_Ptr and Interface with a typed holder; base.m_Ptr here
    /// means the TimeLinePtr* block of TimeLineBase.
    /// </summary>
    public class DiscreteTimeLineBase : TimeLine
    {
        internal override unsafe void OnInterfaceChanged()
        {
            // Runs after the TimeLine Interface setter and copies the rebound ITimeLine* into the
            // discrete holder as IUnknown*.
            m_Ptr.op_Assign((IUnknown*)((this == null) ? null : *(ITimeLine**)base.m_Ptr));
            GC.KeepAlive(this);
        }
        internal unsafe IDiscreteTimeLine* Interface
        {
            get
            {
                return m_Ptr.op_Implicit();
            }
        }
        public DiscreteTimeLineBase()
        {
            m_Ptr = new DiscreteTimeLinePtr();
        }
        internal readonly DiscreteTimeLinePtr m_Ptr;
        /// <summary>
        /// Uses the general time-line wrapper lookup; the as-cast gives null when the wrapper found
        /// is not a DiscreteTimeLine.
        /// </summary>
        internal unsafe static DiscreteTimeLine GetWrapper(IDiscreteTimeLine* iface)
        {
            return TimeLineBase.GetWrapper((ITimeLine*)iface) as DiscreteTimeLine;
        }
    }
    public class DiscreteTimeLine : DiscreteTimeLineBase
    {
        internal DiscreteTimeLine()
        {
        }
    }
    public partial class DataFileBase : IDisposable, INotifyPropertyChanged
    {
        private PropertyChangedEventHandler propertyChangedEventHandler;
        internal static Thread mainThread = Thread.CurrentThread;
        internal unsafe DataFilePtr* m_Ptr;
        internal unsafe ATL.DataFileSink* m_Sink;
        internal static ClassMap[] ClassMap = null;
        /// <summary>
        /// Attaches the data-file sink on the first subscription and detaches it after the last
        /// removal.
        /// </summary>
        public virtual unsafe event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                if (propertyChangedEventHandler == null && m_Sink != null)
                {
                    unsafe
                    {
                        Thunks.biw((NativeBlock17*)m_Sink, *(long*)m_Ptr);
                    }
                }
                propertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler, value);
                GC.KeepAlive(this);
            }
            remove
            {
                PropertyChangedEventHandler propertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Remove(this.propertyChangedEventHandler, value);
                this.propertyChangedEventHandler = propertyChangedEventHandler;
                if (propertyChangedEventHandler == null && m_Sink != null)
                {
                    unsafe
                    {
                        Thunks.biv((NativeBlock17*)m_Sink);
                    }
                }
                GC.KeepAlive(this);
            }
        }
        [SpecialName]
        public virtual void raise_PropertyChanged(object @object, PropertyChangedEventArgs args)
        {
            try
            {
                if (propertyChangedEventHandler != null)
                {
                    propertyChangedEventHandler(@object, args);
                }
            }
            catch (Exception ex)
            {
                string propertyName = args.PropertyName;
                string name = GetType().Name;
                Globals.LogException(string.Format("{0}.PropertyChanged: {1}", name, propertyName), ex);
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Ensures DataFile.InitClassMap has run before DataFileBase is used.
        /// </summary>
        static DataFileBase()
        {
            DataFile.InitClassMap();
        }
        private void ReleaseDataFile()
        {
            FreeDataFile();
            GC.SuppressFinalize(this);
        }
        protected virtual void OnPropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Turns the native property name into a string, with null passed through unchanged, and
        /// raises PropertyChanged.
        /// </summary>
        internal virtual unsafe void FirePropertyChanged(char* propertyName)
        {
            string propertyName2 = ((propertyName != null) ? new string(propertyName) : null);
            OnPropertyChanged(propertyName2);
            GC.KeepAlive(this);
        }
        internal unsafe IDataFile* Interface
        {
            get
            {
                return (this == null) ? null : *(IDataFile**)m_Ptr;
            }
            // The block is stored first, then the sink at the next 8-byte slot, then the hook
            // runs.
            set { m_Ptr = (DataFilePtr*)Thunks.Bind(this, m_Ptr, value); m_Sink = (ATL.DataFileSink*)((long*)m_Ptr + 1); OnInterfaceChanged(); }
        }
        internal virtual void OnInterfaceChanged()
        {
        }
        internal static unsafe DataFile LookupWrapper(IDataFile* obj)
        {
            return ComWrapperMap.Lookup((IUnknown*)obj) as DataFile;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                FreeDataFile();
                GC.SuppressFinalize(this);
            }
            else
            {
                FreeDataFile();
            }
        }
        public void Dispose()
        {
            Dispose(A_0: true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
    public partial class DataFile : DataFileBase
    {
        /// <summary>
        /// Managed collection wrappers held by this data file alongside the native object.
        /// </summary>
        private ChannelCollection m_Channels;
        private DataFilePropertyCollection m_DataFileProperties;
        private LapCollection m_Laps;
        private DataFileVideoCollection m_Videos;
        internal DataFile()
        {
        }
        public unsafe double TimeBegin
        {
            get
            {
                double chr = Thunks.chr(this != null ? *(long*)m_Ptr : 0L);
                GC.KeepAlive(this);
                return chr;
            }
            set
            {
                Thunks.chs(this != null ? *(long*)m_Ptr : 0L, value);
                GC.KeepAlive(this);
            }
        }
        public unsafe double TimeLast
        {
            get
            {
                double cht = Thunks.cht(this != null ? *(long*)m_Ptr : 0L);
                GC.KeepAlive(this);
                return cht;
            }
            set
            {
                Thunks.chu(this != null ? *(long*)m_Ptr : 0L, value);
                GC.KeepAlive(this);
            }
        }
        public unsafe void Close()
        {
            // Forwards to native code; the wrapper and its native block remain until Dispose frees
            // them.
            Thunks.chk(this != null ? *(long*)m_Ptr : 0L);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// A null channel is sent as a null interface pointer; otherwise the first slot of the
        /// channel's native block is passed.
        /// </summary>
        public unsafe void AddChannel(Channel channel)
        {
            Thunks.chl(this != null ? *(long*)m_Ptr : 0L, (channel == null) ? null : *(IChannel**)channel.m_Ptr);
            GC.KeepAlive(this);
        }
        public unsafe void RemoveChannel(Channel channel)
        {
            Thunks.chm(this != null ? *(long*)m_Ptr : 0L, (channel == null) ? null : *(IChannel**)channel.m_Ptr);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Handled like RemoveChannel: null becomes a null pointer and native code decides the
        /// outcome.
        /// </summary>
        public unsafe void RemoveDataFileProperty(DataFileProperty propertyObject)
        {
            Thunks.cho(this != null ? *(long*)m_Ptr : 0L, (propertyObject == null) ? null : *(IDataFileProperty**)propertyObject.m_Ptr);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// These overloads supply defaults and forward to fuller overloads; wait is always true
        /// unless it is given.
        /// </summary>
        public TimeLine GetPredefinedTimeLine(PredefinedTimelineId id)
        {
            return GetPredefinedTimeLine(id, wait: true);
        }
        public TimeLine GetPeriodicTimeLine(double timeStart, double timePeriod)
        {
            return GetPeriodicTimeLine(timeStart, timePeriod, wait: true);
        }
        /// <summary>
        /// The start time defaults to 0.0, so GetPeriodicTimeLine(0.01) becomes
        /// GetPeriodicTimeLine(0.0, 0.01, true).
        /// </summary>
        public TimeLine GetPeriodicTimeLine(double timePeriod)
        {
            return GetPeriodicTimeLine(0.0, timePeriod, wait: true);
        }
        /// <summary>
        /// Lets callers choose wait while still starting the period at 0.0.
        /// </summary>
        public TimeLine GetPeriodicTimeLine(double timePeriod, [MarshalAs(UnmanagedType.U1)] bool wait)
        {
            return GetPeriodicTimeLine(0.0, timePeriod, wait);
        }
        /// <summary>
        /// skipSamples and the time-line array are passed on unchanged, with wait set to true.
        /// </summary>
        public TimeLine GetMergedTimeLine(TimeLine[] timelines, int skipSamples)
        {
            return GetMergedTimeLine(timelines, skipSamples, wait: true);
        }
        public TimeLine GetFilteredTimeLine(TimeLine timeLine, string filterCondition)
        {
            return GetFilteredTimeLine(timeLine, filterCondition, wait: true);
        }
        /// <summary>
        /// Passes the crop range through as given; nothing here checks that timeStart is less than
        /// timeEnd.
        /// </summary>
        public TimeLine GetCroppedTimeLine(TimeLine timeLine, double timeStart, double timeEnd)
        {
            return GetCroppedTimeLine(timeLine, timeStart, timeEnd, wait: true);
        }
        public TimeLine GetShiftedTimeLine(TimeLine timeLine, double timeShift)
        {
            return GetShiftedTimeLine(timeLine, timeShift, wait: true);
        }
    }
}
