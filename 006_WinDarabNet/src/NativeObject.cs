/*
 * Wraps a native interface pointer held through a handle and relays property-change notifications
 * to .NET subscribers. Setting Interface rebinds the handle through Thunks.Bind, recomputes the
 * sink pointer and then calls OnInterfaceChanged so subclasses can refresh. The PropertyChanged
 * add and remove accessors attach the sink with Thunks.cag for the first subscriber and detach it
 * with Thunks.caf when the last one leaves. FirePropertyChanged turns a null-terminated native
 * character string into a property name and goes through OnPropertyChanged to
 * raise_PropertyChanged. Disposal in either mode calls dhy.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;
using System.Threading;

namespace WinDarabNet
{
	public partial class NativeObject : IDisposable, INotifyPropertyChanged
	{
		private PropertyChangedEventHandler propertyChangedEventHandler;

		public virtual unsafe event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				// Only an empty handler list triggers the attach, so later subscribers reuse the
				// same hookup; the call is skipped while no sink is bound.
				if (propertyChangedEventHandler == null && m_Sink != null)
				{
					Thunks.cag((NativeBlock37*)m_Sink, *(long*)m_Ptr);
				}
				propertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler, value);
				// Keeps this instance reachable until here, so the GC cannot collect it while its
				// native pointers are still in use.
				GC.KeepAlive(this);
			}
			remove
			{
				Delegate removeFromInvocationList = Delegate.Remove(propertyChangedEventHandler, value);
				propertyChangedEventHandler = (PropertyChangedEventHandler)removeFromInvocationList;
				// Detaches only once removal leaves no handlers, which mirrors the attach in add.
				if (removeFromInvocationList == null && m_Sink != null)
				{
					Thunks.caf((NativeBlock37*)m_Sink);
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
				// A handler exception is logged under the runtime type and property name, for
				// example "TextImport.PropertyChanged: Encoding", and is not rethrown.
				string propertyName = args.PropertyName;
				string name = this.GetType().Name;
				WinDarabNet.Globals.LogException(String.Format("{0}.PropertyChanged: {1}", name, propertyName), ex);
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Captured once, on whichever thread first initializes this type.
		/// </summary>
		internal static System.Threading.Thread mainThread = System.Threading.Thread.CurrentThread;

		internal unsafe NativeObjectHandle* m_Ptr;

		internal unsafe ATL.AtlSink* m_Sink;

		internal static ClassMap[] ClassMap;

		internal static void InitClassMap()
		{

		}

		private void DestroyInstance()
		{
			dhy();
			GC.SuppressFinalize(this);
		}

		protected virtual void OnPropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		internal virtual unsafe void FirePropertyChanged(char* propertyName)
		{
			string propertyName2;
			// A null pointer gives a null name, which by PropertyChangedEventArgs convention means
			// all properties changed.
			if (propertyName != null)
			{
				propertyName2 = new string(propertyName);
			}
			else
			{
				propertyName2 = null;
			}
			OnPropertyChanged(propertyName2);
			GC.KeepAlive(this);
		}

		internal unsafe WinDarab.ITextImport* Interface
		{
			get
			{
				long result;
				if (this == null)
				{
					result = 0L;
				}
				else
				{
					// The handle's first 8-byte slot holds the interface pointer.
					result = *(long*)m_Ptr;
				}
				return (WinDarab.ITextImport*)result;
			}
		    // Bind may return a different handle, so the sink pointer, which is the slot right
		    // after the interface pointer, is recomputed before subclasses are notified.
		    set { m_Ptr = (NativeObjectHandle*)Thunks.Bind(this, m_Ptr, value); m_Sink = (ATL.AtlSink*)((long*)m_Ptr + 1); OnInterfaceChanged(); }
		}

		internal virtual void OnInterfaceChanged()
		{
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Both modes release through dhy; only an explicit dispose also suppresses
			// finalization.
			if (disposing)
			{
				dhy();
				GC.SuppressFinalize(this);
			}
			else
			{
				dhy();
			}
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
