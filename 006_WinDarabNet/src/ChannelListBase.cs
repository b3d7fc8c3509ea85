/*
 * Keeps an ObservableCollection of Channel wrappers in step with a native channel list. Changed
 * receives each native insertion or removal, maps the item's native address to its wrapper, and
 * adds or removes that wrapper, so collection observers get CollectionChanged events. Disposal
 * tears down the native list.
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
    public partial class ChannelListBase : ObservableCollection<Channel>, IDisposable
    {
        /// <summary>
        /// Address of the native list block this collection mirrors.
        /// </summary>
        internal unsafe ChannelListNative* m_Ptr;
        internal unsafe ATL.ChannelListEventSink* m_Sink;

        private void ReleaseChannelList()
        {
            DestroyChannelList();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Handles one native list change. The wrapper is found from the address stored in the
        /// first slot of the item block. Any action other than ItemAdded or ItemRemoved leaves the
        /// collection untouched.
        /// </summary>
        internal unsafe void Changed(WinDarab.__MIDL___MIDL_itf_WinDarab_0000_0000_0001 action, ChannelNative* itemPtr)
        {
            Channel wrapper = ChannelBase.GetWrapper(*(long*)itemPtr);
            // Exceptions from Add or Remove, including those thrown by CollectionChanged handlers,
            // are logged here rather than allowed to escape Changed.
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
                        // Any action that is not ItemAdded is labelled ItemRemoved in the log,
                        // even one the switch above ignored.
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
        /// Both branches destroy the native list. With true, finalization is also suppressed, and
        /// Dispose() suppresses it a second time.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0 != false)
            {
                ReleaseChannelList();
            }
            else
            {
                this.DestroyChannelList();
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
