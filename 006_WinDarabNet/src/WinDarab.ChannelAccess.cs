/*
 * Managed wrappers around native WinDarab interfaces: a channel accessor, a quantisation, a unit
 * converter, a virtual channel and a data accessor. Each Base class keeps m_Ptr, a native block
 * whose first 64-bit slot holds the interface pointer, and m_Sink, the address of the block's
 * second slot. The Interface setter rebinds that block. The PropertyChanged accessors call into
 * native code only when the handler list goes from empty to non-empty and back. Native
 * notifications flow back through FirePropertyChanged, OnPropertyChanged and
 * raise_PropertyChanged. The derived classes read the interface pointer, pass it to a Thunks
 * function, keep the wrapper alive across that call and, on disposal, release their own native
 * object before the base class runs its cleanup.
 */
namespace WinDarabNet
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Threading;

    public partial class ChannelAccessorBase : IDisposable, INotifyPropertyChanged
    {
        /// <summary>
        /// Holds the managed subscribers; its change from null to non-null, and back to null, is
        /// what triggers the native sink calls in the PropertyChanged accessors.
        /// </summary>
        private PropertyChangedEventHandler propertyChangedEventHandler;

        /// <summary>
        /// Assigned by the static constructor, so it records the thread that first touched
        /// ChannelAccessorBase; each wrapper base class keeps its own separate copy.
        /// </summary>
        internal static Thread mainThread;

        /// <summary>
        /// Read as an array of 64-bit slots: every call reads the interface pointer from the first
        /// slot through *(long*)m_Ptr, and the Interface setter takes the second slot's address as
        /// m_Sink.
        /// </summary>
        internal unsafe cx* m_Ptr;

        /// <summary>
        /// Stays null until the Interface setter runs; while it is null, the event accessors skip
        /// the native calls and only update the managed handler list.
        /// </summary>
        internal unsafe ATL.hv* m_Sink;

        internal static ClassMap[] ClassMap;

        public virtual unsafe event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Only the first handler reaches Thunks.bsr, with the sink and the current
                // interface pointer. Adding A and then B makes one native call, and adding the
                // same delegate twice also makes one, because the field is already non-null the
                // second time.
                if (this.propertyChangedEventHandler == null && this.m_Sink != null)
                {
                    Thunks.bsr((NativeBlock12*)this.m_Sink, *(long*)this.m_Ptr);
                }
                this.propertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Combine(this.propertyChangedEventHandler, value);
                // Keeps the wrapper reachable until this point, so it cannot be finalized, and its
                // native block released, while a call that used m_Ptr or m_Sink is still running.
                GC.KeepAlive(this);
            }
            remove
            {
                // Delegate.Remove drops the last occurrence of the delegate. With A added twice,
                // one removal still leaves A subscribed, and bsq is not called.
                this.propertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Remove(this.propertyChangedEventHandler, value);
                PropertyChangedEventHandler eventHandler = this.propertyChangedEventHandler;
                // Thunks.bsq runs only when the list has just become empty and a sink exists,
                // mirroring the single bsr call made for the first handler.
                if (eventHandler == null && this.m_Sink != null)
                {
                    Thunks.bsq((NativeBlock12*)this.m_Sink);
                }
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        public virtual void raise_PropertyChanged(object @object, PropertyChangedEventArgs args)
        {
            string typeName;
            string propertyName;
            // An exception from any handler is caught, logged and not rethrown, so it never
            // reaches the code that raised the notification. A multicast delegate stops at the
            // first handler that throws, so later subscribers miss that one notification.
            try
            {
                if (this.propertyChangedEventHandler != null)
                {
                    this.propertyChangedEventHandler(@object, args);
                }
            }
            catch (Exception exception)
            {
                propertyName = args.PropertyName;
                typeName = base.GetType().Name;
                // For a ChannelAccessor instance and the property name "Samples", GetType().Name
                // gives the runtime type, and the logged message reads
                // "ChannelAccessor.PropertyChanged: Samples".
                Globals.LogException(string.Format("{0}.PropertyChanged: {1}", typeName, propertyName), exception);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Runs once, before the type is first used, on whichever thread touches it first.
        /// </summary>
        static ChannelAccessorBase()
        {
            mainThread = Thread.CurrentThread;
        }

        internal static void InitClassMap()
        {
        }

        /// <summary>
        /// Calls deu and then suppresses finalization, so the runtime does not later finalize an
        /// object whose unmanaged part is already released.
        /// </summary>
        private void ReleaseUnmanaged()
        {
            this.deu();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Override point for notifications; the default sends this object as the sender to
        /// raise_PropertyChanged.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Receives a null-terminated UTF-16 name from native code and turns it into a managed
        /// notification.
        /// </summary>
        internal unsafe virtual void FirePropertyChanged(char* propertyName)
        {
            string str;
            // A null pointer becomes a null PropertyName, which under the INotifyPropertyChanged
            // convention tells listeners that all properties may have changed.
            if (propertyName == null)
            {
                str = null;
            }
            else
            {
                // new string(char*) copies characters up to the first null character, so the
                // native buffer only has to stay valid for the length of this call.
                str = new string(propertyName);
            }
            this.OnPropertyChanged(str);
            GC.KeepAlive(this);
        }

        internal unsafe WinDarab.IChannelAccessor* Interface
        {
            get
            {
                if (this == null)
                {
                    return null;
                }
                // Returns the interface pointer stored in the first slot of the native block.
                return (WinDarab.IChannelAccessor*)*(long*)this.m_Ptr;
            }
            // Thunks.Bind gets the wrapper, the old block and the new interface, and returns the
            // block to use. m_Sink is then re-derived as that block's second slot, and
            // OnInterfaceChanged runs last so an override sees both fields already updated.
            set { m_Ptr = (cx*)Thunks.Bind(this, m_Ptr, value); m_Sink = (ATL.hv*)((long*)m_Ptr + 1); OnInterfaceChanged(); }
        }

        /// <summary>
        /// Hook that the Interface setter calls after rebinding; it does nothing here.
        /// </summary>
        internal virtual void OnInterfaceChanged()
        {
        }

        internal unsafe static ChannelAccessor LookupWrapper(WinDarab.IChannelAccessor* obj)
        {
            // Looks up the registered wrapper by IUnknown pointer. The as cast yields null both
            // when nothing is registered and when the registered wrapper is not a ChannelAccessor.
            return ComWrapperMap.Lookup((IUnknown*)obj) as ChannelAccessor;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            // Both paths call deu. Only the disposing path suppresses finalization, because on the
            // other path the object is already being finalized.
            if (A_0)
            {
                this.deu();
                GC.SuppressFinalize(this);
            }
            else
            {
                this.deu();
            }
        }

        public void Dispose()
        {
            // The call is virtual, so a derived override first releases its own native object and
            // then reaches the Dispose(bool) of this class through base.Dispose.
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    public class ChannelAccessor : ChannelAccessorBase, IDisposable
    {
        /// <summary>
        /// Internal, so code outside this assembly cannot construct a ChannelAccessor directly.
        /// </summary>
        internal ChannelAccessor()
        {
        }

        /// <summary>
        /// Disposing-path release: passes the interface pointer to Thunks.cnr, then suppresses
        /// finalization so the object is not released a second time.
        /// </summary>
        private unsafe void ReleaseOnDispose()
        {
            long mPtr;
            if (this == null)
            {
                mPtr = 0;
            }
            else
            {
                mPtr = *(long*)this.m_Ptr;
            }
            Thunks.cnr(mPtr);
            GC.KeepAlive(this);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Finalizer-path counterpart of ReleaseOnDispose: the same cnr call, but without
        /// SuppressFinalize.
        /// </summary>
        private unsafe void ReleaseOnFinalize()
        {
            long mPtr;
            if (this == null)
            {
                mPtr = 0;
            }
            else
            {
                mPtr = *(long*)this.m_Ptr;
            }
            Thunks.cnr(mPtr);
            GC.KeepAlive(this);
        }

        /// <summary>Stellt die Zahl der in diesem Datenkanal enthaltenen
        /// Datenpunkte ab.</summary>
        public unsafe long Samples
        {
            get
            {
                long mPtr;
                if (this == null)
                {
                    mPtr = 0;
                }
                else
                {
                    mPtr = *(long*)this.m_Ptr;
                }
                // No value is cached, so every read of Samples calls cnu again.
                long num = Thunks.cnu(mPtr);
                GC.KeepAlive(this);
                return num;
            }
        }

        /// <summary>Liefert die Physikalischen Wert eines Kanals, der durch seine
        /// Datenpunktposition spezifiziert wird.</summary>
        /// <param name="SampleIndex">LONGLONG - Index des Datensatzes.</param>
        public unsafe double GetIndexedPhysicalValue(long SampleIndex)
        {
            long mPtr;
            if (this == null)
            {
                mPtr = 0;
            }
            else
            {
                mPtr = *(long*)this.m_Ptr;
            }
            // SampleIndex is passed unchanged to cnv; no range check is made in this method.
            double num = Thunks.cnv(mPtr, SampleIndex);
            GC.KeepAlive(this);
            return num;
        }

        /// <summary>Liefert den Eigenzeitstempel eines Datenpunktes (Datensatzes)
        /// eines Kanals.</summary>
        /// <param name="SampleIndex">LONGLONG - Index des Datensatzes.</param>
        public unsafe double GetIndexedTimestamp(long SampleIndex)
        {
            long mPtr;
            if (this == null)
            {
                mPtr = 0;
            }
            else
            {
                mPtr = *(long*)this.m_Ptr;
            }
            // Uses the same unchecked index as GetIndexedPhysicalValue, but goes through cnw, so
            // the timestamp and the value for one index come from separate native calls.
            double num = Thunks.cnw(mPtr, SampleIndex);
            GC.KeepAlive(this);
            return num;
        }

        /// <summary>Liefert den physikalischen Wert zu einem Zeitpunkt des Kanals.</summary>
        /// <param name="TimeStamp">Double - Zeitstempel.</param>
        public unsafe double GetPhysicalValue(double TimeStamp, SignalKind SignalKind)
        {
            long mPtr;
            if (this == null)
            {
                mPtr = 0;
            }
            else
            {
                mPtr = *(long*)this.m_Ptr;
            }
            // The cast converts SignalKind by its numeric value. Each SignalKind member must
            // therefore keep the same underlying number as its interop counterpart, or a different
            // kind reaches cnx.
            double num = Thunks.cnx(mPtr, TimeStamp, (WinDarab.__MIDL___MIDL_itf_WinDarab_0000_0025_0003)SignalKind);
            GC.KeepAlive(this);
            return num;
        }

        /// <summary>Liefert den Zeitpunkt des ersten Überstrichs des angegebenen
        /// physikalischen Wertes im Kanal (NaN, wenn er nie überstrichen wird).</summary>
        /// <param name="Value">Double - physikalischer Wert.</param>
        public unsafe double GetTimestampAt(double Value)
        {
            long mPtr;
            if (this == null)
            {
                mPtr = 0;
            }
            else
            {
                mPtr = *(long*)this.m_Ptr;
            }
            // The result is returned unchanged. Test a NaN result with double.IsNaN, because NaN
            // == NaN is false.
            double num = Thunks.cny(mPtr, Value);
            GC.KeepAlive(this);
            return num;
        }

        /// <summary>Liefert die Zahl der in einer angegebenen Zeit im Datenkanal
        /// enthaltenen Datensätze.</summary>
        /// <param name="Value">Double - Zeit.</param>
        public unsafe long GetSampleBehind(double Value)
        {
            long mPtr;
            if (this == null)
            {
                mPtr = 0;
            }
            else
            {
                mPtr = *(long*)this.m_Ptr;
            }
            // Returns cnz's count unchanged, with no conversion on the managed side.
            long num = Thunks.cnz(mPtr, Value);
            GC.KeepAlive(this);
            return num;
        }

        /// <summary>Liefert den letzten Datensatz im Kanal, der den angegebenen
        /// Wert nach oben überstreicht.</summary>
        /// <param name="Value">Double - Zeit.</param>
        public unsafe long GetSampleBehindAt(double Value)
        {
            long mPtr;
            if (this == null)
            {
                mPtr = 0;
            }
            else
            {
                mPtr = *(long*)this.m_Ptr;
            }
            // Goes through coa, a different thunk from GetSampleBehind, even though both take a
            // double Value.
            long num = Thunks.coa(mPtr, Value);
            GC.KeepAlive(this);
            return num;
        }

        /// <summary>Liefert die Zahl der in einer angegebenen Zeit im Datenkanal
        /// enthaltenen Datensätze.</summary>
        /// <param name="Value">Double - Zeit.</param>
        public unsafe long GetSampleBefore(double Value)
        {
            long mPtr;
            if (this == null)
            {
                mPtr = 0;
            }
            else
            {
                mPtr = *(long*)this.m_Ptr;
            }
            // Calls cob; the only difference from GetSampleBehind here is which thunk is called.
            long num = Thunks.cob(mPtr, Value);
            GC.KeepAlive(this);
            return num;
        }

        /// <summary>Liefert den ersten Datensatz im Kanal, der den angegebenen Wert
        /// nach oben überstreicht.</summary>
        /// <param name="Value">Double - Zeit.</param>
        public unsafe long GetSampleBeforeAt(double Value)
        {
            long mPtr;
            if (this == null)
            {
                mPtr = 0;
            }
            else
            {
                mPtr = *(long*)this.m_Ptr;
            }
            // Calls coc with the value unchanged and returns the index as a long.
            long num = Thunks.coc(mPtr, Value);
            GC.KeepAlive(this);
            return num;
        }

        /// <summary>Wandelt einen internen Wert eines Kanals in physikalische
        /// Einheiten um.</summary>
        /// <param name="InternalValue">Double - Interner Wert.</param>
        public unsafe double PhysicalFromInternal(double InternalValue)
        {
            long mPtr;
            if (this == null)
            {
                mPtr = 0;
            }
            else
            {
                mPtr = *(long*)this.m_Ptr;
            }
            // The internal value goes to cof, and the result comes back unchanged.
            double num = Thunks.cof(mPtr, InternalValue);
            GC.KeepAlive(this);
            return num;
        }

        /// <summary>Wandelt einen physikalischen Wert in einen internen Wert
        /// eines Kanals um.</summary>
        /// <param name="PhysicalValue">Double - Physikalischer Wert.</param>
        public unsafe double PhysicalToInternal(double PhysicalValue)
        {
            long mPtr;
            if (this == null)
            {
                mPtr = 0;
            }
            else
            {
                mPtr = *(long*)this.m_Ptr;
            }
            // Calls cog, the counterpart of the cof call in PhysicalFromInternal.
            double num = Thunks.cog(mPtr, PhysicalValue);
            GC.KeepAlive(this);
            return num;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            // This class's native object is released first. The finally block makes base.Dispose
            // still run deu even if that release throws. Both paths keep this order.
            if (A_0)
            {
                try
                {
                    this.ReleaseOnDispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    this.ReleaseOnFinalize();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

    }

    public partial class QuantisationBase : IDisposable, INotifyPropertyChanged
    {
        private PropertyChangedEventHandler propertyChangedEventHandler;

        internal static Thread mainThread;

        /// <summary>
        /// Same layout as in the other bases: the first slot holds the IQuantisation pointer, and
        /// the second slot becomes m_Sink.
        /// </summary>
        internal unsafe de* m_Ptr;

        /// <summary>
        /// Null before binding, which keeps the event accessors from calling bsv or bsu.
        /// </summary>
        internal unsafe ATL.hw* m_Sink;

        internal static ClassMap[] ClassMap;

        public virtual unsafe event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                if (this.propertyChangedEventHandler == null && this.m_Sink != null)
                {
                    // Native subscription happens once, on the first handler, with the sink cast
                    // to NativeBlock36.
                    Thunks.bsv((NativeBlock36*)this.m_Sink, *(long*)this.m_Ptr);
                }
                this.propertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Combine(this.propertyChangedEventHandler, value);
                GC.KeepAlive(this);
            }
            remove
            {
                this.propertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Remove(this.propertyChangedEventHandler, value);
                PropertyChangedEventHandler eventHandler = this.propertyChangedEventHandler;
                // Unsubscribes through bsu only after the last handler is gone.
                if (eventHandler == null && this.m_Sink != null)
                {
                    Thunks.bsu((NativeBlock36*)this.m_Sink);
                }
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        public virtual void raise_PropertyChanged(object @object, PropertyChangedEventArgs args)
        {
            string typeName;
            string propertyName;
            try
            {
                // Handler exceptions are logged under the runtime type name and are not rethrown.
                if (this.propertyChangedEventHandler != null)
                {
                    this.propertyChangedEventHandler(@object, args);
                }
            }
            catch (Exception exception)
            {
                propertyName = args.PropertyName;
                typeName = base.GetType().Name;
                Globals.LogException(string.Format("{0}.PropertyChanged: {1}", typeName, propertyName), exception);
            }
            GC.KeepAlive(this);
        }

        static QuantisationBase()
        {
            // Records the thread that first touched QuantisationBase; it is independent of the
            // other bases' mainThread fields.
            mainThread = Thread.CurrentThread;
        }

        internal static void InitClassMap()
        {
        }

        private void ReleaseUnmanaged()
        {
            // Calls dey and then suppresses finalization.
            this.dey();
            GC.SuppressFinalize(this);
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        internal unsafe virtual void FirePropertyChanged(char* propertyName)
        {
            string str;
            // A null name becomes a null PropertyName, meaning all properties may have changed.
            if (propertyName == null)
            {
                str = null;
            }
            else
            {
                str = new string(propertyName);
            }
            this.OnPropertyChanged(str);
            GC.KeepAlive(this);
        }

        internal unsafe WinDarab.IQuantisation* Interface
        {
            get
            {
                if (this == null)
                {
                    return null;
                }
                return (WinDarab.IQuantisation*)*(long*)this.m_Ptr;
            }
            // Rebinds the block through Thunks.Bind, recomputes m_Sink from the new block, and
            // then calls the hook.
            set { m_Ptr = (de*)Thunks.Bind(this, m_Ptr, value); m_Sink = (ATL.hw*)((long*)m_Ptr + 1); OnInterfaceChanged(); }
        }

        internal virtual void OnInterfaceChanged()
        {
        }

        internal unsafe static Quantisation LookupWrapper(WinDarab.IQuantisation* obj)
        {
            // Yields null when no wrapper is registered or the registered one is not a
            // Quantisation.
            return ComWrapperMap.Lookup((IUnknown*)obj) as Quantisation;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            // dey runs on both paths; finalization is suppressed only when disposing.
            if (A_0)
            {
                this.dey();
                GC.SuppressFinalize(this);
            }
            else
            {
                this.dey();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    public class Quantisation : QuantisationBase
    {
        internal Quantisation()
        {
        }

        public unsafe QuantisationKind Kind
        {
            get
            {
                long mPtr;
                if (this == null)
                {
                    mPtr = 0;
                }
                else
                {
                    mPtr = *(long*)this.m_Ptr;
                }
                // The interop enum value becomes QuantisationKind by number, so the two enums must
                // keep matching underlying values.
                WinDarab.__MIDL___MIDL_itf_WinDarab_0000_0023_0001 kind = Thunks.cmv(mPtr);
                GC.KeepAlive(this);
                return (QuantisationKind)kind;
            }
        }

        public unsafe double RawToPhysical(double rawValue)
        {
            long mPtr;
            if (this == null)
            {
                mPtr = 0;
            }
            else
            {
                mPtr = *(long*)this.m_Ptr;
            }
            // The raw value goes to cmw, and its result is returned unchanged.
            double num = Thunks.cmw(mPtr, rawValue);
            GC.KeepAlive(this);
            return num;
        }

        public unsafe double RawFromPhysical(double physicalValue)
        {
            long mPtr;
            if (this == null)
            {
                mPtr = 0;
            }
            else
            {
                mPtr = *(long*)this.m_Ptr;
            }
            // Calls cmx for the reverse direction of RawToPhysical.
            double num = Thunks.cmx(mPtr, physicalValue);
            GC.KeepAlive(this);
            return num;
        }

    }

    public partial class UnitConverterBase : IDisposable, INotifyPropertyChanged
    {
        private PropertyChangedEventHandler propertyChangedEventHandler;

        internal static Thread mainThread;

        /// <summary>
        /// First slot holds the IUnitConverter pointer, and the second slot becomes m_Sink.
        /// </summary>
        internal unsafe dd* m_Ptr;

        internal unsafe ATL.hx* m_Sink;

        internal static ClassMap[] ClassMap;

        public virtual unsafe event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // bsz subscribes on the first handler only, with the current interface pointer.
                if (this.propertyChangedEventHandler == null && this.m_Sink != null)
                {
                    Thunks.bsz((NativeBlock40*)this.m_Sink, *(long*)this.m_Ptr);
                }
                this.propertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Combine(this.propertyChangedEventHandler, value);
                GC.KeepAlive(this);
            }
            remove
            {
                this.propertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Remove(this.propertyChangedEventHandler, value);
                PropertyChangedEventHandler eventHandler = this.propertyChangedEventHandler;
                // bsy runs when the handler list empties and a sink exists.
                if (eventHandler == null && this.m_Sink != null)
                {
                    Thunks.bsy((NativeBlock40*)this.m_Sink);
                }
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        public virtual void raise_PropertyChanged(object @object, PropertyChangedEventArgs args)
        {
            string typeName;
            string propertyName;
            try
            {
                // A throwing handler is logged, not rethrown, and it ends delivery to the handlers
                // after it.
                if (this.propertyChangedEventHandler != null)
                {
                    this.propertyChangedEventHandler(@object, args);
                }
            }
            catch (Exception exception)
            {
                propertyName = args.PropertyName;
                typeName = base.GetType().Name;
                Globals.LogException(string.Format("{0}.PropertyChanged: {1}", typeName, propertyName), exception);
            }
            GC.KeepAlive(this);
        }

        static UnitConverterBase()
        {
            // Captures the thread that first touched UnitConverterBase.
            mainThread = Thread.CurrentThread;
        }

        internal static void InitClassMap()
        {
        }

        private void ReleaseUnmanaged()
        {
            // Calls dfa and then suppresses finalization.
            this.dfa();
            GC.SuppressFinalize(this);
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        internal unsafe virtual void FirePropertyChanged(char* propertyName)
        {
            string str;
            if (propertyName == null)
            {
                str = null;
            }
            else
            {
                // Copies the native name up to its null terminator.
                str = new string(propertyName);
            }
            this.OnPropertyChanged(str);
            GC.KeepAlive(this);
        }

        internal unsafe WinDarab.IUnitConverter* Interface
        {
            get
            {
                if (this == null)
                {
                    return null;
                }
                return (WinDarab.IUnitConverter*)*(long*)this.m_Ptr;
            }
            // Same binding order as the other bases: block, then sink, then hook.
            set { m_Ptr = (dd*)Thunks.Bind(this, m_Ptr, value); m_Sink = (ATL.hx*)((long*)m_Ptr + 1); OnInterfaceChanged(); }
        }

        internal virtual void OnInterfaceChanged()
        {
        }

        internal unsafe static UnitConverter LookupWrapper(WinDarab.IUnitConverter* obj)
        {
            // Null when nothing is registered or the registered wrapper is not a UnitConverter.
            return ComWrapperMap.Lookup((IUnknown*)obj) as UnitConverter;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            // Both paths call dfa; only the disposing path suppresses finalization.
            if (A_0)
            {
                this.dfa();
                GC.SuppressFinalize(this);
            }
            else
            {
                this.dfa();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    public class UnitConverter : UnitConverterBase
    {
        internal UnitConverter()
        {
        }

        public unsafe double ToPhysical(double internalValue)
        {
            long mPtr;
            if (this == null)
            {
                mPtr = 0;
            }
            else
            {
                mPtr = *(long*)this.m_Ptr;
            }
            // Forwards the internal value to cna.
            double num = Thunks.cna(mPtr, internalValue);
            GC.KeepAlive(this);
            return num;
        }

        public unsafe double ToInternal(double physicalValue)
        {
            long mPtr;
            if (this == null)
            {
                mPtr = 0;
            }
            else
            {
                mPtr = *(long*)this.m_Ptr;
            }
            // Forwards the physical value to cnb, the reverse of ToPhysical.
            double num = Thunks.cnb(mPtr, physicalValue);
            GC.KeepAlive(this);
            return num;
        }

    }

    public partial class VirtualChannel : VirtualChannelBase
    {
        /// <summary>
        /// Managed Calculate subscribers; the first one added triggers the native subscription.
        /// </summary>
        private EventHandler<CalculateEventArgs> calculate;

        /// <summary>
        /// Passed to cbr and cbq when the Calculate handler list starts or becomes empty.
        /// </summary>
        internal unsafe CVirtualChannelEventsSink* m_CalculateEventSink;

        /// <summary>
        /// Stored only on the managed side and never passed to native code.
        /// </summary>
        internal object m_Tag;

        /// <summary>Dieses Event wird ausgelöst, damit der App den kompletten
        /// Satz von Datensätzen eines virtuellen Kanals berechnen kann.
        /// </summary>
        public unsafe event EventHandler<CalculateEventArgs> Calculate
        {
            add
            {
                // On the first handler, cbr gets the sink and the IVirtualChannel pointer from the
                // handle. Later handlers are only combined into the list.
                if (this.calculate == null)
                {
                    CVirtualChannelEventsSink* mCalculateEventSink = this.m_CalculateEventSink;
                    WinDarab.IVirtualChannel* mPtr = this.m_Ptr.op_Implicit();
                    Thunks.cbr((NativeBlock41*)mCalculateEventSink, (IUnknown*)mPtr);
                }
                this.calculate = (EventHandler<CalculateEventArgs>)Delegate.Combine(this.calculate, value);
                GC.KeepAlive(this);
            }
            remove
            {
                this.calculate = (EventHandler<CalculateEventArgs>)Delegate.Remove(this.calculate, value);
                EventHandler<CalculateEventArgs> eventHandler = this.calculate;
                // When no handlers remain and m_Sink is non-null, cbq is called with
                // m_CalculateEventSink.
                if (eventHandler == null && this.m_Sink != null)
                {
                    Thunks.cbq((NativeBlock41*)this.m_CalculateEventSink);
                }
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        public void raise_Calculate(object @object, CalculateEventArgs args)
        {
            string name;
            try
            {
                // Exceptions are logged with the channel's Name and swallowed, so a failing
                // calculation does not reach the caller.
                if (this.calculate != null)
                {
                    this.calculate(@object, args);
                }
            }
            catch (Exception exception)
            {
                name = base.Name;
                Globals.LogException(string.Format("VirtualChannel.Calculate '{0}'", name), exception);
            }
            GC.KeepAlive(this);
        }

        internal void FireCalculate(int sampleIndex)
        {
            // Unlike raise_Calculate, this method does not catch handler exceptions, so they
            // propagate to whoever called FireCalculate.
            if (this.calculate != null)
            {
                // Copying to a local means that removing the last handler on another thread after
                // the null check cannot make the call go through null.
                EventHandler<CalculateEventArgs> eventHandler = this.calculate;
                CalculateEventArgs calculateEventArg = new CalculateEventArgs(sampleIndex);
                eventHandler(this, calculateEventArg);
            }
        }

        /// <summary>Tag des virtuellen Kanals</summary>
        public object Tag
        {
            get
            {
                return this.m_Tag;
            }
            set
            {
                this.m_Tag = value;
            }
        }

        /// <summary>Stellt die Persistenz des virtuellen Kanals ein bzw.
        /// fragt sie ab.</summary>
        public unsafe bool IsPersistent
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                int num;
                // Any nonzero result from cno counts as persistent; num is only ever 0 or 1, so
                // the byte cast does not change it.
                if (Thunks.cno(this.m_Ptr.op_Implicit()) == 0)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
                GC.KeepAlive(this);
                return (byte)num != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // The flag travels as a short, with 1 for true and 0 for false.
                Thunks.cnp(this.m_Ptr.op_Implicit(), (short)(value ? 1 : 0));
                GC.KeepAlive(this);
            }
        }

        /// <summary>Zahl der Datenpunkte im virtuellen Kanal.</summary>
        public unsafe int Samples
        {
            get
            {
                // Reads the count through the IChannel interface, cast from the IVirtualChannel
                // pointer held by the handle.
                int num = Thunks.cjh((WinDarab.IChannel*)this.m_Ptr.op_Implicit());
                GC.KeepAlive(this);
                return num;
            }
            set
            {
                // Sets the sample count through cni, using the same IChannel cast as the getter.
                Thunks.cni((WinDarab.IChannel*)this.m_Ptr.op_Implicit(), value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>Überträgt die jetzt aktuellen Daten des virtuellen Kanals
        /// an den Server.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Publish()
        {
            int num;
            // Returns true for any nonzero result of cnq.
            if (Thunks.cnq(this.m_Ptr.op_Implicit()) == 0)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            GC.KeepAlive(this);
            return (byte)num != 0;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                // dfb runs first, and base.Dispose(true) follows in finally even if dfb throws. On
                // the finalizer path, only the base cleanup runs.
                try
                {
                    this.dfb();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }

    public partial class DataAccessorBase : IDisposable, INotifyPropertyChanged
    {
        private PropertyChangedEventHandler propertyChangedEventHandler;

        internal static Thread mainThread;

        /// <summary>
        /// First slot holds the IDataAccessor pointer, and the second slot becomes m_Sink.
        /// </summary>
        internal unsafe cu* m_Ptr;

        internal unsafe ATL.iq* m_Sink;

        internal static ClassMap[] ClassMap;

        public virtual unsafe event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                if (this.propertyChangedEventHandler == null && this.m_Sink != null)
                {
                    // bup subscribes once, on the first handler.
                    Thunks.bup((NativeBlock14*)this.m_Sink, *(long*)this.m_Ptr);
                }
                this.propertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Combine(this.propertyChangedEventHandler, value);
                GC.KeepAlive(this);
            }
            remove
            {
                this.propertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Remove(this.propertyChangedEventHandler, value);
                PropertyChangedEventHandler eventHandler = this.propertyChangedEventHandler;
                // buo unsubscribes when the list empties and a sink exists.
                if (eventHandler == null && this.m_Sink != null)
                {
                    Thunks.buo((NativeBlock14*)this.m_Sink);
                }
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        public virtual void raise_PropertyChanged(object @object, PropertyChangedEventArgs args)
        {
            string typeName;
            string propertyName;
            try
            {
                // Handler exceptions are logged under the runtime type name and swallowed.
                if (this.propertyChangedEventHandler != null)
                {
                    this.propertyChangedEventHandler(@object, args);
                }
            }
            catch (Exception exception)
            {
                propertyName = args.PropertyName;
                typeName = base.GetType().Name;
                Globals.LogException(string.Format("{0}.PropertyChanged: {1}", typeName, propertyName), exception);
            }
            GC.KeepAlive(this);
        }

        static DataAccessorBase()
        {
            // Records the thread that first touched DataAccessorBase.
            mainThread = Thread.CurrentThread;
        }

        internal static void InitClassMap()
        {
        }

        private void ReleaseUnmanaged()
        {
            // Calls dfx and then suppresses finalization.
            this.dfx();
            GC.SuppressFinalize(this);
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        internal unsafe virtual void FirePropertyChanged(char* propertyName)
        {
            string str;
            // A null pointer gives a null PropertyName; otherwise the name is copied up to its
            // terminator.
            if (propertyName == null)
            {
                str = null;
            }
            else
            {
                str = new string(propertyName);
            }
            this.OnPropertyChanged(str);
            GC.KeepAlive(this);
        }

        internal unsafe WinDarab.IDataAccessor* Interface
        {
            get
            {
                if (this == null)
                {
                    return null;
                }
                return (WinDarab.IDataAccessor*)*(long*)this.m_Ptr;
            }
            // Rebinds the block, recomputes the sink, and then calls OnInterfaceChanged.
            set { m_Ptr = (cu*)Thunks.Bind(this, m_Ptr, value); m_Sink = (ATL.iq*)((long*)m_Ptr + 1); OnInterfaceChanged(); }
        }

        internal virtual void OnInterfaceChanged()
        {
        }

        internal unsafe static DataAccessor LookupWrapper(WinDarab.IDataAccessor* obj)
        {
            // Null when no wrapper is registered or the registered one is not a DataAccessor.
            return ComWrapperMap.Lookup((IUnknown*)obj) as DataAccessor;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            // dfx runs on both paths; only the disposing path suppresses finalization.
            if (A_0)
            {
                this.dfx();
                GC.SuppressFinalize(this);
            }
            else
            {
                this.dfx();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    public class DataAccessor : DataAccessorBase
    {
        internal DataAccessor()
        {
        }

        private unsafe void ReleaseOnDispose()
        {
            long mPtr;
            if (this == null)
            {
                mPtr = 0;
            }
            else
            {
                mPtr = *(long*)this.m_Ptr;
            }
            Thunks.coy(mPtr);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Finalizer-path release: passes the interface pointer to coy.
        /// </summary>
        private unsafe void ReleaseOnFinalize()
        {
            long mPtr;
            if (this == null)
            {
                mPtr = 0;
            }
            else
            {
                mPtr = *(long*)this.m_Ptr;
            }
            Thunks.coy(mPtr);
            GC.KeepAlive(this);
        }

        /// <summary>Programmiert die Grenzen des Datenbereiches, der für den
        /// Datenabruf zur Verfügung steht, neu auf der Basis von Zeitstempeln.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool ResetTimeRange(double timeStart, double timeEnd)
        {
            long mPtr;
            if (this == null)
            {
                mPtr = 0;
            }
            else
            {
                mPtr = *(long*)this.m_Ptr;
            }
            int num;
            // Any nonzero result from cov means true. The start and end times are passed
            // unchanged, with no ordering check here.
            if (Thunks.cov(mPtr, timeStart, timeEnd) == 0)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            GC.KeepAlive(this);
            return (byte)num != 0;
        }

        /// <summary>Programmiert die Grenzen des Datenbereiches, der für den
        /// Datenabruf zur Verfügung steht, neu.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool ResetSampleRange(int sampleFrom, int sampleTo)
        {
            long mPtr;
            if (this == null)
            {
                mPtr = 0;
            }
            else
            {
                mPtr = *(long*)this.m_Ptr;
            }
            int num;
            // sampleFrom and sampleTo go unchanged to cow, and a nonzero result means true.
            if (Thunks.cow(mPtr, sampleFrom, sampleTo) == 0)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            GC.KeepAlive(this);
            return (byte)num != 0;
        }

        /// <summary>Holt einen Puffer voller Rohdaten ab.</summary>
        /// <param name="sampleCount">Anzahl der Datensätze.</param>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Fetch(int sampleCount)
        {
            long mPtr;
            if (this == null)
            {
                mPtr = 0;
            }
            else
            {
                mPtr = *(long*)this.m_Ptr;
            }
            int num;
            // The buffer size is passed straight to cox. A zero result gives false, and callers
            // should check it before using fetched data.
            if (Thunks.cox(mPtr, sampleCount) == 0)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            GC.KeepAlive(this);
            return (byte)num != 0;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                try
                {
                    long mPtr;
                    if (this == null)
                    {
                        mPtr = 0;
                    }
                    else
                    {
                        mPtr = *(long*)this.m_Ptr;
                    }
                    // On the disposing path, the same coy release is made inline. finally then
                    // runs base.Dispose(true), so dfx runs even if coy throws.
                    Thunks.coy(mPtr);
                    GC.KeepAlive(this);
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    // On the finalizer path, coy runs through ReleaseOnFinalize and is followed by
                    // base.Dispose(false).
                    this.ReleaseOnFinalize();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }

    public class CalculateEventArgs : EventArgs
    {
        /// <summary>
        /// Readonly and set once by the internal constructor; FireCalculate fills it from the
        /// sampleIndex it receives.
        /// </summary>
        public readonly int SampleIndex;

        internal CalculateEventArgs(int sampleIndex)
        {
            this.SampleIndex = sampleIndex;
        }
    }


    internal partial class VirtualChannelHandle
    {
        /// <summary>
        /// Starts as null, and op_Implicit returns whatever this field holds.
        /// </summary>
        private unsafe WinDarab.IVirtualChannel* m_Ptr;

        public unsafe VirtualChannelHandle()
        {
            this.m_Ptr = null;
        }

        [SpecialName]
        public unsafe WinDarab.IVirtualChannel* op_Implicit()
        {
            return this.m_Ptr;
        }
    }

    public class VirtualChannelBase : Channel
    {
        /// <summary>
        /// Copies the pointer from the first slot of the inherited m_Ptr into this class's handle,
        /// so that Interface and the VirtualChannel calls use the same native object.
        /// </summary>
        internal unsafe override void OnInterfaceChanged()
        {
            WinDarab.IChannel* mPtr;
            if (this == null)
            {
                mPtr = null;
            }
            else
            {
                mPtr = (WinDarab.IChannel*)*(long*)base.m_Ptr;
            }
            // The IChannel pointer is passed to op_Assign as an IUnknown pointer.
            this.m_Ptr.op_Assign((IUnknown*)mPtr);
            GC.KeepAlive(this);
        }

        internal unsafe WinDarab.IVirtualChannel* Interface
        {
            get
            {
                // Returns the handle's pointer, which is null until OnInterfaceChanged has stored
                // one.
                return this.m_Ptr.op_Implicit();
            }
        }

        public VirtualChannelBase() : base()
        {
            // The handle must exist before OnInterfaceChanged or any VirtualChannel member uses
            // it, so it is created here.
            this.m_Ptr = new VirtualChannelHandle();
        }

        /// <summary>
        /// Declared with the same name as the inherited pointer, so inside this class m_Ptr means
        /// the handle, and base.m_Ptr reaches the inherited block.
        /// </summary>
        internal readonly VirtualChannelHandle m_Ptr;

        internal static unsafe VirtualChannel GetWrapper(WinDarab.IVirtualChannel* iface)
        {
            // Uses the Channel wrapper lookup. The as cast returns null when the found wrapper is
            // not a VirtualChannel.
            return ChannelBase.GetWrapper((WinDarab.IChannel*)iface) as VirtualChannel;
        }
    }
}
