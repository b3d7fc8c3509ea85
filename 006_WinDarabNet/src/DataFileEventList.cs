/*
 * Observable collection of data file event wrappers that mirrors changes of a native event list.
 * Changed receives an action and a native item, applies it with Add or Remove, and so raises
 * CollectionChanged for listeners.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.ObjectModel;

namespace WinDarabNet
{
    [System.Reflection.DefaultMember("Item")]
    public unsafe partial class DataFileEventList : ObservableCollection<DataFileEvent>, IDisposable
    {
        internal NativeEventList* m_Ptr;
        internal ATL.jt* m_Sink;

        /* explicit Dispose and Finalizer methods */
        void ReleaseEventList()
        {
            dhb();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The item pointer is dereferenced to its IDataFileEvent pointer and resolved to a managed
        /// wrapper through DataFileEventBase.GetWrapper before the action is applied.
        /// </summary>
        internal unsafe void Changed(WinDarab.__MIDL___MIDL_itf_WinDarab_0000_0000_0001 action, NativeEventItem* itemPtr)
        {
            var item = DataFileEventBase.GetWrapper((WinDarab.IDataFileEvent*)*(long*)(itemPtr));

            try
            {
                switch (action)
                {
                    // Only ItemAdded and ItemRemoved are handled; any other action leaves the
                    // collection unchanged. Removing an item that is not present does nothing.
                    case WinDarab.__MIDL___MIDL_itf_WinDarab_0000_0000_0001.ItemAdded:
                        Add(item);
                        break;

                    case WinDarab.__MIDL___MIDL_itf_WinDarab_0000_0000_0001.ItemRemoved:
                        Remove(item);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including those from CollectionChanged handlers, are logged rather
                // than thrown back to the caller. Any action other than ItemAdded is labelled
                // ItemRemoved in the message.
                string name = item == null ? "<nullptr>" : item.GetType().Name;
                string action_name = action == WinDarab.__MIDL___MIDL_itf_WinDarab_0000_0000_0001.ItemAdded ? "ItemAdded" : "ItemRemoved";
                string cls = this.GetType().Name;
                Globals.LogException($"{cls}.Changed {action_name} {name}", ex);
            }

            GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing
    )
        {
            if (disposing)
            {
                ReleaseEventList();
            }
            else
            {
                dhb();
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
