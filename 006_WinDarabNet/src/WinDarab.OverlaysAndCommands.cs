/*
 * Wraps native list, overlay, data-domain and plugin-command objects as .NET objects that raise
 * change notifications. Each wrapper keeps a pointer to a native block whose first slot holds the
 * interface pointer; every property and method reads that slot and forwards the call through
 * Thunks. Native subscriptions are only set up while a .NET handler is attached: the first
 * subscriber advises a native sink and the last one to leave unadvises it. Incoming native
 * notifications come through Changed, FirePropertyChanged or FireAction. Handler exceptions are
 * caught and sent to Globals.LogException, so one failing subscriber does not break the call that
 * raised the event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using WinDarab;

namespace WinDarabNet
{
	[DefaultMember("Item")]
	public partial class
DataFileObservableList : System.Collections.ObjectModel.ObservableCollection<DataFile>,
System.IDisposable
    {
        /// <summary>
        /// Native block for this list. The Free and Release methods below release it through
        /// FreeDataFileListNative.
        /// </summary>
        internal unsafe DataFileListNative* m_Ptr;
        internal unsafe ATL.DataFileListSink* m_Sink;

        private void ReleaseDataFileListNative()
        {
            FreeDataFileListNative();

            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Applies one change from the native list to this collection: ItemAdded appends the
        /// wrapper and ItemRemoved removes it, which raises CollectionChanged. Any other action
        /// value is ignored.
        /// </summary>
        internal unsafe void Changed(WinDarab.__MIDL___MIDL_itf_WinDarab_0000_0000_0001 action, DataFileNativeItem* itemPtr)
        {
            // The first 8 bytes at itemPtr are read as a 64-bit value and handed to
            // DataFileBase.GetWrapper to get the managed wrapper. This happens outside the try, so
            // a failure here is not logged by the catch below.
            var item = DataFileBase.GetWrapper(*(long*)itemPtr);
            try
            {
                switch (action)
                {
                case __MIDL___MIDL_itf_WinDarab_0000_0000_0001.ItemAdded:
                    Add(item);
                    break;

                case __MIDL___MIDL_itf_WinDarab_0000_0000_0001.ItemRemoved:
                    Remove(item);
                    break;

                default:
                    break;
                }
            }
            catch (Exception exception)
            {
                // The log text names the class, the action and the item's runtime type, for
                // example "DataFileCollection.Changed ItemAdded DataFile". A null item is shown as
                // "<nullptr>".
                string itemName;

                if (item == null)
                    itemName = "<nullptr>";
                else
                    itemName = item.GetType().Name;

                string actionName;
                // Any action that is not ItemAdded is labelled ItemRemoved. Only the two handled
                // cases can reach this catch.
                if (action == WinDarab.__MIDL___MIDL_itf_WinDarab_0000_0000_0001.ItemAdded)
                    actionName = "ItemAdded";
                else
                    actionName = "ItemRemoved";

                string className = GetType().Name;
                Globals.LogException(String.Format("{0}.Changed {1} {2}", className, actionName, itemName), exception);
            }

            // Keeps this wrapper reachable until the end of the method, while its native pointers
            // may still be in use.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// With true, the native list is freed and finalization is suppressed. With false, the
        /// native list is only freed.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool A_0)
        {
            if (A_0)
            {
                ReleaseDataFileListNative();
            }
            else
            {
                FreeDataFileListNative();
            }
        }

        /// <summary>
        /// Calls Dispose(true), which already suppresses finalization through
        /// ReleaseDataFileListNative. The second SuppressFinalize call does no further work.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
	[DefaultMember("Item")]
	public class
DataFileCollection : DataFileObservableList
	{
        /// <summary>
        /// The constructor is internal, so only this assembly creates instances.
        /// </summary>
        internal DataFileCollection() { }
	}

	public partial class
OverlayBase : System.IDisposable,
System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Holds the combined subscriber list. Whether it is null decides when the native sink gets
		/// advised and unadvised.
		/// </summary>
		private System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler = null;
		/// <summary>
		/// Set to the thread that first initialises this type.
		/// </summary>
		internal static System.Threading.Thread mainThread;
		internal unsafe OverlayNative* m_Ptr;
		/// <summary>
		/// Points at the slot just after the interface pointer in the native block; see the
		/// Interface setter.
		/// </summary>
		internal unsafe ATL.OverlaySink* m_Sink;
		internal static ClassMap[] ClassMap;

		/// <summary>
		/// Native notifications are only connected while at least one handler is attached.
		/// </summary>
		public virtual unsafe event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				// The null check runs before the handler is combined, so only the first subscriber
				// advises the sink. If m_Sink is not set yet, no native advise happens and the
				// handler is only stored.
				if (propertyChangedEventHandler is null && m_Sink != null)
					Thunks.AdviseOverlaySink((NativeBlock32*)m_Sink, *(long*)m_Ptr);
				propertyChangedEventHandler = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(propertyChangedEventHandler, value);
				GC.KeepAlive(this);
			}
			remove
			{
				var newHandler = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(propertyChangedEventHandler, value);
				propertyChangedEventHandler = newHandler;
				// The sink is unadvised only after the last handler has been removed. Removing a
				// handler that was never added leaves the list unchanged and does not unadvise.
				if (newHandler is null && m_Sink != null)
					Thunks.UnadviseOverlaySink((NativeBlock32*)m_Sink);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Invokes all subscribers. An exception from any of them is caught and logged as
		/// "ClassName.PropertyChanged: PropertyName", and handlers after the failing one in the
		/// invocation list do not run.
		/// </summary>
		[SpecialName]
		public virtual void raise_PropertyChanged(object @object, System.ComponentModel.PropertyChangedEventArgs args)
		{
			try
			{
				if (!(propertyChangedEventHandler is null))
				{
					propertyChangedEventHandler(@object, args);
				}
			}
			catch (Exception exception)
			{
				string propertyName = args.PropertyName;
				string className = GetType().Name;
				Globals.LogException(String.Format("{0}.PropertyChanged: {1}", className, propertyName), exception);
			}

			GC.KeepAlive(this);
		}
		static
		OverlayBase()
		{
			// Records whichever thread first touches OverlayBase.
			mainThread = System.Threading.Thread.CurrentThread;
		}

		internal static void InitClassMap()
		{
		}

		/// <summary>
		/// Frees the native block and then suppresses finalization, because nothing is left for a
		/// finalizer to release.
		/// </summary>
		private void ReleaseOverlayNative()
		{
			FreeOverlayNative();

			System.GC.SuppressFinalize(this);
		}

		protected virtual void OnPropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Converts the zero-terminated UTF-16 property name into a string. A null pointer becomes
		/// a null name, which is still raised.
		/// </summary>
		internal virtual unsafe void FirePropertyChanged(char* propertyName)
		{
			string name;
			if (propertyName == null)
				name = null;
			else
				name = new string(propertyName);
			OnPropertyChanged(name);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Rebinding this property also moves m_Sink and calls OnInterfaceChanged, which subclasses
		/// use to refresh state tied to the interface.
		/// </summary>
		internal unsafe WinDarab.IOverlay* Interface
		{
			get
			{
				if (this == null)
					return null;
				// The interface pointer is the first 64-bit slot of the native block.
				return (WinDarab.IOverlay*)*(long*)m_Ptr;
			}
		    // Thunks.Bind returns the native block to use from now on. The sink sits 8 bytes
		    // further on: if m_Ptr is at address A, m_Sink is at A+8. OnInterfaceChanged runs only
		    // after both fields are updated.
		    set { m_Ptr = (OverlayNative*)Thunks.Bind(this, m_Ptr, value); m_Sink = (ATL.OverlaySink*)((long*)m_Ptr + 1); OnInterfaceChanged(); }
		}

		/// <summary>
		/// Hook for subclasses. It is empty here.
		/// </summary>
		internal virtual void OnInterfaceChanged()
		{
		}

		/// <summary>
		/// Finds the managed wrapper registered for a native interface pointer. The result is null
		/// if the mapped object is not an Overlay.
		/// </summary>
		internal static unsafe Overlay LookupWrapper(WinDarab.IOverlay* obj)
		{
			return ComWrapperMap.Lookup((IUnknown*)obj) as Overlay;
		}

		/// <summary>
		/// Both branches free the native block. Only the disposing branch also suppresses
		/// finalization.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool A_0)
		{
			if (A_0)
			{
				FreeOverlayNative();

				System.GC.SuppressFinalize(this);
			}
			else
			{
				FreeOverlayNative();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
			System.GC.KeepAlive(this);
		}
	}
	public class
Overlay : OverlayBase
{
        internal Overlay() : base() { }

		/// <summary>
		/// Each range notification is expanded into two names, start first and range second. For
		/// example, a native "VisibleRange" reaches subscribers as "VisibleStart" followed by
		/// "VisibleRange". These cases return early, so the base method is not called and no third
		/// event is raised. Any other name goes to the base method unchanged.
		/// </summary>
		internal override unsafe void FirePropertyChanged(char* propertyName)
		{
			string name;
			if (propertyName == null)
				name = null;
			else
				name = new string(propertyName);

			if ("VisibleRange".Equals(name)) {
				OnPropertyChanged("VisibleStart");
				OnPropertyChanged("VisibleRange");
				return;
			}

			if ("AllRange".Equals(name)) {
				OnPropertyChanged("AllStart");
				OnPropertyChanged("AllRange");
				return;
			}

			if ("SelectedRange".Equals(name)) {
				OnPropertyChanged("SelectedStart");
				OnPropertyChanged("SelectedRange");
				return;
			}

			base.FirePropertyChanged(propertyName);
		}

		/// <summary>
		/// Write-only. A null value passes a zero interface pointer; otherwise it passes the first
		/// slot of the value's native block.
		/// </summary>
		public unsafe DataFile DataFile {
			set {
				Thunks.OverlayPutDataFile((this==null) ? 0 : *(long*)m_Ptr, (WinDarab.IDataFile*)((value==null) ? (long)0 : *(long*)value.m_Ptr));
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Each property below reads the interface pointer from the first slot of m_Ptr and
		/// forwards it to the matching Thunks getter or setter. GC.KeepAlive holds the wrapper
		/// until the native call has returned.
		/// </summary>
		public unsafe double CurrentPosition {
			get {
				var ReturnValue = Thunks.OverlayGetCurrentPosition((this==null) ? 0 : *(long*)m_Ptr);
				GC.KeepAlive(this);
				return ReturnValue;
			}
			set {
				Thunks.OverlayPutCurrentPosition((this==null) ? 0 : *(long*)m_Ptr, value);
				GC.KeepAlive(this);
			}
		}
		public unsafe double VisibleStart {
			get {
				var ReturnValue = Thunks.OverlayGetVisibleStart((this==null) ? 0 : *(long*)m_Ptr);
				GC.KeepAlive(this);
				return ReturnValue;
			}
			set {
				Thunks.OverlayPutVisibleStart((this==null) ? 0 : *(long*)m_Ptr, value);
				GC.KeepAlive(this);
			}
		}
		public unsafe double VisibleRange {
			get {
				var ReturnValue = Thunks.OverlayGetVisibleRange((this==null) ? 0 : *(long*)m_Ptr);
				GC.KeepAlive(this);
				return ReturnValue;
			}
			set {
				Thunks.OverlayPutVisibleRange((this==null) ? 0 : *(long*)m_Ptr, value);
				GC.KeepAlive(this);
			}
		}
		public unsafe double SelectedStart {
			get {
				var ReturnValue = Thunks.OverlayGetSelectedStart((this==null) ? 0 : *(long*)m_Ptr);
				GC.KeepAlive(this);
				return ReturnValue;
			}
			set {
				Thunks.OverlayPutSelectedStart((this==null) ? 0 : *(long*)m_Ptr, value);
				GC.KeepAlive(this);
			}
		}
		public unsafe double SelectedRange {
			get {
				var ReturnValue = Thunks.OverlayGetSelectedRange((this==null) ? 0 : *(long*)m_Ptr);
				GC.KeepAlive(this);
				return ReturnValue;
			}
			set {
				Thunks.OverlayPutSelectedRange((this==null) ? 0 : *(long*)m_Ptr, value);
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// AllStart and AllRange are read-only; they have no setter here.
		/// </summary>
		public unsafe double AllStart {
			get {
				var ReturnValue = Thunks.OverlayGetAllStart((this==null) ? 0 : *(long*)m_Ptr);
				GC.KeepAlive(this);
				return ReturnValue;
			}
		}
		public unsafe double AllRange {
			get {
				var ReturnValue = Thunks.OverlayGetAllRange((this==null) ? 0 : *(long*)m_Ptr);
				GC.KeepAlive(this);
				return ReturnValue;
			}
		}
		public unsafe double xAxisShift {
			get {
				var ReturnValue = Thunks.OverlayGetXAxisShift((this==null) ? 0 : *(long*)m_Ptr);
				GC.KeepAlive(this);
				return ReturnValue;
			}
			set {
				Thunks.OverlayPutXAxisShift((this==null) ? 0 : *(long*)m_Ptr, value);
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Read-only. The value comes straight from the native object.
		/// </summary>
		public unsafe int Index {
			get {
				var ReturnValue = Thunks.OverlayGetIndex((this==null) ? 0 : *(long*)m_Ptr);
				GC.KeepAlive(this);
				return ReturnValue;
			}
		}
		/// <summary>
		/// Write-only, and built the same way as the DataFile setter: a null lap is passed as a
		/// zero pointer.
		/// </summary>
		public unsafe Lap CurrentLap {
			set {
				Thunks.OverlayPutCurrentLap((this==null) ? 0 : *(long*)m_Ptr, (WinDarab.ILap*)((value==null) ? (long)0 : *(long*)value.m_Ptr));
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Sets start and range in one native call instead of through the two separate property
		/// setters.
		/// </summary>
		public unsafe void SetVisibleRange(double start, double range)
		{
			Thunks.OverlaySetVisibleRange((this == null) ? 0 : *(long*)m_Ptr, start, range);
			GC.KeepAlive(this);
		}

		public unsafe void SetSelectedRange(double start, double range)
		{
			Thunks.OverlaySetSelectedRange((this == null) ? 0 : *(long*)m_Ptr, start, range);
			GC.KeepAlive(this);
		}

		public unsafe double TagPosition {
			get {
				var ReturnValue = Thunks.OverlayGetTagPosition((this==null) ? 0 : *(long*)m_Ptr);
				GC.KeepAlive(this);
				return ReturnValue;
			}
			set {
				Thunks.OverlayPutTagPosition((this==null) ? 0 : *(long*)m_Ptr, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Asks the native object to drop its tag; HasTag reports whether one is set.
		/// </summary>
		public unsafe void ClearTag()
		{
			Thunks.OverlayClearTag((this == null) ? 0 : *(long*)m_Ptr);
			GC.KeepAlive(this);
		}

		public unsafe bool HasTag
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				var ReturnValue = Thunks.OverlayGetHasTag((this==null) ? 0 : *(long*)m_Ptr);
				GC.KeepAlive(this);
				// The native flag is a number, and any nonzero value counts as true.
				return ReturnValue != 0;
			}
		}
	}
	[DefaultMember("Item")]
	public partial class
OverlayObservableList : System.Collections.ObjectModel.ObservableCollection<Overlay>,
System.IDisposable
    {
        /// <summary>
        /// Native block and sink for the overlay list, used in the same way as in
        /// DataFileObservableList.
        /// </summary>
        internal unsafe OverlayListNative* m_Ptr;
        internal unsafe ATL.OverlayListSink* m_Sink;

        private void ReleaseOverlayListNative()
        {
            FreeOverlayListNative();

            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Same add and remove handling as DataFileObservableList.Changed, but it resolves the item
        /// through OverlayBase.GetWrapper.
        /// </summary>
        internal unsafe void Changed(WinDarab.__MIDL___MIDL_itf_WinDarab_0000_0000_0001 action, OverlayNative* itemPtr)
        {
            var item = OverlayBase.GetWrapper(*(long*)itemPtr);
            try
            {
                switch (action)
                {
                case __MIDL___MIDL_itf_WinDarab_0000_0000_0001.ItemAdded:
                    Add(item);
                    break;

                case __MIDL___MIDL_itf_WinDarab_0000_0000_0001.ItemRemoved:
                    Remove(item);
                    break;

                default:
                    break;
                }
            }
            catch (Exception exception)
            {
                string itemName;

                if (item == null)
                    itemName = "<nullptr>";
                else
                    itemName = item.GetType().Name;

                string actionName;
                if (action == WinDarab.__MIDL___MIDL_itf_WinDarab_0000_0000_0001.ItemAdded)
                    actionName = "ItemAdded";
                else
                    actionName = "ItemRemoved";

                string className = GetType().Name;
                // Logged text has the form "ClassName.Changed Action TypeName".
                Globals.LogException(String.Format("{0}.Changed {1} {2}", className, actionName, itemName), exception);
            }

            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool A_0)
        {
            if (A_0)
            {
                ReleaseOverlayListNative();
            }
            else
            {
                FreeOverlayListNative();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
	[DefaultMember("Item")]
	public class
OverlayCollection : OverlayObservableList
	{
        /// <summary>
        /// Internal, so only this assembly can construct the collection.
        /// </summary>
        internal OverlayCollection() { }
	}

	public partial class
DataDomainBase : System.IDisposable,
System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// DataDomainBase repeats the OverlayBase pattern: subscribe-driven sink advising, logged
		/// handler failures and a rebinding Interface property, but for the data-domain interface.
		/// </summary>
		private System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler = null;
		internal static System.Threading.Thread mainThread;
		internal unsafe DataDomainNative* m_Ptr;
		internal unsafe ATL.DataDomainSink* m_Sink;
		internal static ClassMap[] ClassMap;

		public virtual unsafe event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				// Only the first subscriber advises the data-domain sink, and only when m_Sink has
				// been set.
				if (propertyChangedEventHandler is null && m_Sink != null)
					Thunks.AdviseDataDomainSink((NativeBlock16*)m_Sink, *(long*)m_Ptr);
				propertyChangedEventHandler = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(propertyChangedEventHandler, value);
				GC.KeepAlive(this);
			}
			remove
			{
				var newHandler = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(propertyChangedEventHandler, value);
				propertyChangedEventHandler = newHandler;
				// The sink is unadvised once the last handler is gone.
				if (newHandler is null && m_Sink != null)
					Thunks.UnadviseDataDomainSink((NativeBlock16*)m_Sink);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		public virtual void raise_PropertyChanged(object @object, System.ComponentModel.PropertyChangedEventArgs args)
		{
			try
			{
				if (!(propertyChangedEventHandler is null))
				{
					propertyChangedEventHandler(@object, args);
				}
			}
			catch (Exception exception)
			{
				string propertyName = args.PropertyName;
				string className = GetType().Name;
				Globals.LogException(String.Format("{0}.PropertyChanged: {1}", className, propertyName), exception);
			}

			GC.KeepAlive(this);
		}
		static
		DataDomainBase()
		{
			// Records the thread that first initialises DataDomainBase.
			mainThread = System.Threading.Thread.CurrentThread;
		}

		internal static void InitClassMap()
		{
		}

		private void ReleaseDataDomainNative()
		{
			FreeDataDomainNative();

			System.GC.SuppressFinalize(this);
		}

		protected virtual void OnPropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}

		internal virtual unsafe void FirePropertyChanged(char* propertyName)
		{
			string name;
			if (propertyName == null)
				name = null;
			else
				name = new string(propertyName);
			OnPropertyChanged(name);
			GC.KeepAlive(this);
		}

		internal unsafe WinDarab.IDataDomain* Interface
		{
			get
			{
				if (this == null)
					return null;
				return (WinDarab.IDataDomain*)*(long*)m_Ptr;
			}
		    // The sink is again taken 8 bytes past the start of the newly bound native block, and
		    // then OnInterfaceChanged runs.
		    set { m_Ptr = (DataDomainNative*)Thunks.Bind(this, m_Ptr, value); m_Sink = (ATL.DataDomainSink*)((long*)m_Ptr + 1); OnInterfaceChanged(); }
		}

		internal virtual void OnInterfaceChanged()
		{
		}

		/// <summary>
		/// Returns null when the wrapper mapped to the pointer is not a DataDomain.
		/// </summary>
		internal static unsafe DataDomain LookupWrapper(WinDarab.IDataDomain* obj)
		{
			return ComWrapperMap.Lookup((IUnknown*)obj) as DataDomain;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool A_0)
		{
			if (A_0)
			{
				FreeDataDomainNative();

				System.GC.SuppressFinalize(this);
			}
			else
			{
				FreeDataDomainNative();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
			System.GC.KeepAlive(this);
		}
	}
	public class
DataDomain : DataDomainBase
{
        internal DataDomain() : base() { }

		/// <summary>
		/// Expands range names in the same way as Overlay, so start and range notifications always
		/// arrive as a pair. Other names go to the base method.
		/// </summary>
		internal override unsafe void FirePropertyChanged(char* propertyName)
		{
			string name;
			if (propertyName == null)
				name = null;
			else
				name = new string(propertyName);

			if ("VisibleRange".Equals(name)) {
				OnPropertyChanged("VisibleStart");
				OnPropertyChanged("VisibleRange");
				return;
			}

			if ("AllRange".Equals(name)) {
				OnPropertyChanged("AllStart");
				OnPropertyChanged("AllRange");
				return;
			}

			if ("SelectedRange".Equals(name)) {
				OnPropertyChanged("SelectedStart");
				OnPropertyChanged("SelectedRange");
				return;
			}

			base.FirePropertyChanged(propertyName);
		}

		/// <summary>
		/// Write-only. A null overlay passes a zero interface pointer.
		/// </summary>
		public unsafe Overlay CurrentOverlay {
			set {
				Thunks.DataDomainPutCurrentOverlay((this==null) ? 0 : *(long*)m_Ptr, (WinDarab.IOverlay*)((value==null) ? (long)0 : *(long*)value.m_Ptr));
				GC.KeepAlive(this);
			}
		}
		public unsafe double CurrentPosition {
			get {
				var ReturnValue = Thunks.DataDomainGetCurrentPosition((this==null) ? 0 : *(long*)m_Ptr);
				GC.KeepAlive(this);
				return ReturnValue;
			}
			set {
				Thunks.DataDomainPutCurrentPosition((this==null) ? 0 : *(long*)m_Ptr, value);
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// AllRange and AllStart are read-only. The other range properties can be read and written.
		/// </summary>
		public unsafe double AllRange {
			get {
				var ReturnValue = Thunks.DataDomainGetAllRange((this==null) ? 0 : *(long*)m_Ptr);
				GC.KeepAlive(this);
				return ReturnValue;
			}
		}
		public unsafe double AllStart {
			get {
				var ReturnValue = Thunks.DataDomainGetAllStart((this==null) ? 0 : *(long*)m_Ptr);
				GC.KeepAlive(this);
				return ReturnValue;
			}
		}
		public unsafe double SelectedRange {
			get {
				var ReturnValue = Thunks.DataDomainGetSelectedRange((this==null) ? 0 : *(long*)m_Ptr);
				GC.KeepAlive(this);
				return ReturnValue;
			}
			set {
				Thunks.DataDomainPutSelectedRange((this==null) ? 0 : *(long*)m_Ptr, value);
				GC.KeepAlive(this);
			}
		}
		public unsafe double SelectedStart {
			get {
				var ReturnValue = Thunks.DataDomainGetSelectedStart((this==null) ? 0 : *(long*)m_Ptr);
				GC.KeepAlive(this);
				return ReturnValue;
			}
			set {
				Thunks.DataDomainPutSelectedStart((this==null) ? 0 : *(long*)m_Ptr, value);
				GC.KeepAlive(this);
			}
		}
		public unsafe double VisibleRange {
			get {
				var ReturnValue = Thunks.DataDomainGetVisibleRange((this==null) ? 0 : *(long*)m_Ptr);
				GC.KeepAlive(this);
				return ReturnValue;
			}
			set {
				Thunks.DataDomainPutVisibleRange((this==null) ? 0 : *(long*)m_Ptr, value);
				GC.KeepAlive(this);
			}
		}
		public unsafe double VisibleStart {
			get {
				var ReturnValue = Thunks.DataDomainGetVisibleStart((this==null) ? 0 : *(long*)m_Ptr);
				GC.KeepAlive(this);
				return ReturnValue;
			}
			set {
				Thunks.DataDomainPutVisibleStart((this==null) ? 0 : *(long*)m_Ptr, value);
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// The getter treats any nonzero native value as true.
		/// </summary>
		public unsafe bool ReplayEnabled {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				var ReturnValue = Thunks.DataDomainGetReplayEnabled((this==null) ? 0 : *(long*)m_Ptr);
				GC.KeepAlive(this);
				return ReturnValue != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				// True is sent as -1 and false as 0, the COM VARIANT_BOOL values.
				Thunks.DataDomainPutReplayEnabled((this==null) ? 0 : *(long*)m_Ptr, (value) ? (short)(-1) : (short)0);
				GC.KeepAlive(this);
			}
		}
		public unsafe double TagPosition {
			get {
				var ReturnValue = Thunks.DataDomainGetTagPosition((this==null) ? 0 : *(long*)m_Ptr);
				GC.KeepAlive(this);
				return ReturnValue;
			}
			set {
				Thunks.DataDomainPutTagPosition((this==null) ? 0 : *(long*)m_Ptr, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Clears the native tag; HasTag then reports the native state.
		/// </summary>
		public unsafe void ClearTag()
		{
			Thunks.DataDomainClearTag((this == null) ? 0 : *(long*)m_Ptr);
			GC.KeepAlive(this);
		}

		public unsafe bool HasTag
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				var ReturnValue = Thunks.DataDomainGetHasTag((this==null) ? 0 : *(long*)m_Ptr);
				GC.KeepAlive(this);
				return ReturnValue != 0;
			}
		}
	}
	public partial class
PluginCommandBase : System.IDisposable,
System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// PluginCommandBase follows the same wrapper pattern for the plugin-command interface.
		/// </summary>
		private System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler = null;
		internal static System.Threading.Thread mainThread;
		internal unsafe PluginCommandNative* m_Ptr;
		internal unsafe ATL.PluginCommandSink* m_Sink;
		internal static ClassMap[] ClassMap;

		public virtual unsafe event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				// The sink is advised only for the first subscriber and only when m_Sink is set.
				if (propertyChangedEventHandler is null && m_Sink != null)
					Thunks.AdvisePluginCommandSink((NativeBlock34*)m_Sink, *(long*)m_Ptr);
				propertyChangedEventHandler = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(propertyChangedEventHandler, value);
				GC.KeepAlive(this);
			}
			remove
			{
				var newHandler = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(propertyChangedEventHandler, value);
				propertyChangedEventHandler = newHandler;
				if (newHandler is null && m_Sink != null)
					Thunks.UnadvisePluginCommandSink((NativeBlock34*)m_Sink);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		public virtual void raise_PropertyChanged(object @object, System.ComponentModel.PropertyChangedEventArgs args)
		{
			try
			{
				if (!(propertyChangedEventHandler is null))
				{
					propertyChangedEventHandler(@object, args);
				}
			}
			catch (Exception exception)
			{
				string propertyName = args.PropertyName;
				string className = GetType().Name;
				Globals.LogException(String.Format("{0}.PropertyChanged: {1}", className, propertyName), exception);
			}

			GC.KeepAlive(this);
		}
		static
		PluginCommandBase()
		{
			// Records the first-touching thread and then runs PluginCommand.InitClassMap, once per
			// process, before any PluginCommandBase member is used.
			mainThread = System.Threading.Thread.CurrentThread;
			WinDarabNet.PluginCommand.InitClassMap();
		}

		private void ReleasePluginCommandNative()
		{
			FreePluginCommandNative();

			System.GC.SuppressFinalize(this);
		}

		protected virtual void OnPropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}

		internal virtual unsafe void FirePropertyChanged(char* propertyName)
		{
			string name;
			if (propertyName == null)
				name = null;
			else
				name = new string(propertyName);
			OnPropertyChanged(name);
			GC.KeepAlive(this);
		}

		internal unsafe WinDarab.IPluginCommand* Interface
		{
			get
			{
				if (this == null)
					return null;
				return (WinDarab.IPluginCommand*)*(long*)m_Ptr;
			}
		    // After rebinding, OnInterfaceChanged runs; PluginCommandWithButton relies on it to
		    // refresh its button pointer.
		    set { m_Ptr = (PluginCommandNative*)Thunks.Bind(this, m_Ptr, value); m_Sink = (ATL.PluginCommandSink*)((long*)m_Ptr + 1); OnInterfaceChanged(); }
		}

		internal virtual void OnInterfaceChanged()
		{
		}

		/// <summary>
		/// Returns null if the mapped wrapper is not a PluginCommand.
		/// </summary>
		internal static unsafe PluginCommand LookupWrapper(WinDarab.IPluginCommand* obj)
		{
			return ComWrapperMap.Lookup((IUnknown*)obj) as PluginCommand;
		}

		/// <summary>
		/// Both branches free the native block. Only the disposing branch suppresses finalization.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool A_0)
		{
			if (A_0)
			{
				FreePluginCommandNative();

				System.GC.SuppressFinalize(this);
			}
			else
			{
				FreePluginCommandNative();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
			System.GC.KeepAlive(this);
		}
	}
	public partial class
PluginCommand : PluginCommandBase
{
	/// <summary>
	/// A separate native sink for the Action event, independent of the property-change sink in
	/// m_Sink.
	/// </summary>
	internal unsafe CPluginCommandEventsSink* m_ActionEventSink;
	internal EventHandler<System.EventArgs> action;

	/// <summary>
	/// Raises Action with null event arguments.
	/// </summary>
	internal void FireAction()
	{
		raise_Action(this, null);
	}

	public unsafe event EventHandler<System.EventArgs> Action {
		add {
			// Advised only when there are no handlers yet, so the native action sink is connected
			// once no matter how many handlers are added.
			if (action is null)
				Thunks.AdviseActionSink((NativeBlock35*)m_ActionEventSink, *(long*)m_Ptr);
			action = (EventHandler<System.EventArgs>)Delegate.Combine(action, value);
			GC.KeepAlive(this);
		}
		remove {
			// Once the last handler is removed, the action sink is unadvised, provided it exists.
			var newHandler = (EventHandler<System.EventArgs>)Delegate.Remove(action, value);
			action = newHandler;
			if (newHandler is null && m_ActionEventSink != null)
				Thunks.UnadviseActionSink((NativeBlock35*)m_ActionEventSink);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Runs the Action handlers. An exception is logged with the command's text, as
	/// "PluginCommand.Fire 'text'", and is not rethrown.
	/// </summary>
	[SpecialName]
	public void raise_Action(object @object, System.EventArgs args)
	{
		try
		{
			if (!(action is null))
			{
				action(@object, args);
			}
		}
		catch (Exception exception)
		{
			string name = CommandText;
			Globals.LogException(String.Format("PluginCommand.Fire '{0}'", name), exception);
		}

		GC.KeepAlive(this);
	}

	/// <summary>
	/// With true, the action sink is freed first, and the finally block still frees the base native
	/// block even if that throws. With false, only the base path runs and FreeActionEventSink is
	/// not called.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool A_0)
	{
		if (A_0) {
			try {
				FreeActionEventSink();
			}
			finally {
				base.Dispose(true);
			}

			return;
		}

		base.Dispose(false);
	}
}
	internal partial class
PluginCommandButtonHandle
	{
        /// <summary>
        /// Starts null. It is read through op_Implicit.
        /// </summary>
        private unsafe WinDarab.IPluginCommandButton* m_Ptr;

        public unsafe PluginCommandButtonHandle()
        {
            m_Ptr = null;
        }

        /// <summary>
        /// Returns the stored button interface pointer without any conversion or check.
        /// </summary>
        [SpecialName]
        public unsafe WinDarab.IPluginCommandButton* op_Implicit()
        {
            return m_Ptr;
        }
    }

	/// <summary>
	/// A plugin command that also tracks the button interface of the same native object.
	/// </summary>
	public class
PluginCommandWithButton : PluginCommand
{
		/// <summary>
		/// Runs each time the base Interface is rebound, so the button handle always follows the
		/// current native command.
		/// </summary>
		internal override unsafe void OnInterfaceChanged()
		{
			// base.m_Ptr is named explicitly because the field below hides it. The base interface
			// pointer is read from its first slot and passed to the handle's op_Assign.
			m_Ptr.op_Assign((IUnknown*)((this==null) ? 0 : *(long*)base.m_Ptr));
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Hides the inherited m_Ptr within this class. Field initialisers run before the base
		/// constructor, so the handle already exists if OnInterfaceChanged is called during
		/// construction.
		/// </summary>
		internal readonly PluginCommandButtonHandle m_Ptr = new PluginCommandButtonHandle();
		
		/// <summary>
		/// Hides the base Interface property and returns the button pointer held by the handle
		/// rather than the command interface.
		/// </summary>
		internal unsafe WinDarab.IPluginCommandButton* Interface
		{
			get { return m_Ptr.op_Implicit(); }
		}
}
}
