/*
 * Mirrors a native lap list as an ObservableCollection of Lap wrappers. Changed receives native
 * add and remove actions and applies them to the collection, so bound observers see each change.
 * Errors raised while applying a change are logged, not thrown. Dispose destroys the native list.
 */
using System;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using WinDarab;

namespace WinDarabNet
{
    [DefaultMember("Item")]
    public partial class LapListBase : ObservableCollection<Lap>, IDisposable
    {
        /// <summary>
        /// Address of the native lap list block this collection reflects.
        /// </summary>
        internal unsafe LapListNative* m_Ptr;
        internal unsafe ATL.LapListEventSink* m_Sink;

        private void ReleaseLapList()
        {
            DestroyLapList();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Finds the Lap wrapper from the address in the first slot of the item block, then adds or
        /// removes it; other actions do nothing.
        /// </summary>
        internal unsafe void Changed(WinDarab.__MIDL___MIDL_itf_WinDarab_0000_0000_0001 action, LapNative* itemPtr)
        {
            Lap wrapper = LapBase.GetWrapper(*(long*)itemPtr);
            // Exceptions from the collection update or its CollectionChanged handlers are caught
            // and logged with the class, action and wrapper type.
            try
            {
                switch (action)
                {
                    case __MIDL___MIDL_itf_WinDarab_0000_0000_0001.ItemAdded:
                        this.Add(wrapper);
                        break;
                    case __MIDL___MIDL_itf_WinDarab_0000_0000_0001.ItemRemoved:
                        this.Remove(wrapper);
                        break;
                }
            }
            catch(Exception e)
            {
                string param_wrapper;
                if (wrapper != null)
                {
                    param_wrapper = wrapper.GetType().Name;
                }
                else
                {
                    param_wrapper = "<nullptr>";
                }
                string param_action;
                switch (action)
                {
                    case __MIDL___MIDL_itf_WinDarab_0000_0000_0001.ItemAdded:
                        param_action = "ItemAdded";
                        break;
                    default:
                        // The default branch labels any non-add action as ItemRemoved in the log
                        // message.
                        param_action = "ItemRemoved";
                        break;
                }
                Globals.LogException(String.Format("{0}.Changed {1} {2}",
                    this.GetType().Name,
                    param_action,
                    param_wrapper),
                    e);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// true and false both destroy the native list; only true also suppresses finalization
        /// through ReleaseLapList.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0 != false)
            {
                ReleaseLapList();
            }
            else
            {
                this.DestroyLapList();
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
