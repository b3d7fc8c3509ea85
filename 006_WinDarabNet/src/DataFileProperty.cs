/*
 * Wraps a native data file property and exposes its kind, value type and read-only flag. Each
 * getter reads the native interface pointer from the first slot of the m_Ptr block and calls the
 * matching NativeMethods function. It then converts the result and keeps the wrapper alive until
 * the call is over. DataFilePropertyBase supplies the pointer binding, notifications and disposal.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using WinDarab;

namespace WinDarabNet
{
    public class DataFileProperty : DataFilePropertyBase
    {
        /// <summary>
        /// Internal, so only this assembly creates instances.
        /// </summary>
        internal DataFileProperty()
        {
        }
        public unsafe DataFilePropertyKind PropertyKind
        {
            get
            {
                global::WinDarab.IDataFileProperty* nativeThis;
                if (this != null)
                {
                    nativeThis = *(global::WinDarab.IDataFileProperty**)m_Ptr;
                }
                else
                {
                    nativeThis = null;
                }
                global::WinDarab.__MIDL___MIDL_itf_WinDarab_0000_0020_0001 result;

                result = NativeMethods.GetDataFilePropertyKind((long)nativeThis);

                // Numeric cast from __MIDL___MIDL_itf_WinDarab_0000_0020_0001; an unmatched native
                // value becomes an undefined DataFilePropertyKind instead of failing.
                var result_wrapped_retval = (DataFilePropertyKind)result;
                GC.KeepAlive(this);
                return result_wrapped_retval;
            }
        }

        public unsafe DataFilePropertyType PropertyType
        {
            get
            {
                global::WinDarab.IDataFileProperty* nativeThis;
                if (this != null)
                {
                    nativeThis = *(global::WinDarab.IDataFileProperty**)m_Ptr;
                }
                else
                {
                    nativeThis = null;
                }
                global::WinDarab.__MIDL___MIDL_itf_WinDarab_0000_0020_0002 result;

                result = NativeMethods.GetDataFilePropertyType((long)nativeThis);

                // Same cast rule, here from __MIDL___MIDL_itf_WinDarab_0000_0020_0002.
                var result_wrapped_retval = (DataFilePropertyType)result;
                GC.KeepAlive(this);
                return result_wrapped_retval;
            }
        }

        public unsafe bool IsReadOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                global::WinDarab.IDataFileProperty* nativeThis;
                if (this != null)
                {
                    nativeThis = *(global::WinDarab.IDataFileProperty**)m_Ptr;
                }
                else
                {
                    nativeThis = null;
                }
                int result;

                result = NativeMethods.GetDataFilePropertyIsReadOnly((long)nativeThis);

                // Any nonzero native result counts as read-only.
                var result_wrapped_retval = result != 0;
                GC.KeepAlive(this);
                return result_wrapped_retval;
            }
        }
    }
}
