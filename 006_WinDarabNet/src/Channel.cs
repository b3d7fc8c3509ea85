/*
 * Exposes a native channel's settings and measurements as .NET properties and methods. Every
 * member follows the same path. It reads the native interface pointer from the first slot of the
 * block at m_Ptr and passes it as a long to the matching NativeMethods function. It casts enum
 * results between the WinDarab enums and the public ones, turns int flags into bool by testing for
 * nonzero, and ends with GC.KeepAlive. FirePropertyChanged turns notifications for combined native
 * properties into the separate .NET property names that depend on them.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using WinDarab;

namespace WinDarabNet
{
    public partial class Channel : ChannelBase
    {
        /// <summary>
        /// Internal, so only code in this assembly can create a Channel.
        /// </summary>
        internal Channel()
        {
        }
        /// <summary>
        /// Fans out native names that cover several .NET properties and forwards every other name
        /// unchanged. For example, a native "Format" change raises PropertyChanged three times, for
        /// NumberLength, NumberDecimals and NumberFormat, and never for "Format" itself.
        /// </summary>
        internal unsafe override void FirePropertyChanged(char* propertyName)
        {
            String param_propertyName;
            if (propertyName != null)
            {
                // Copies the null-terminated UTF-16 text into a managed string so it can be
                // compared with string.Equals.
                param_propertyName = new string(propertyName);
            }
            else
            {
                param_propertyName = null;
            }
            // A null name is passed on to the base class.
            if (string.Equals(param_propertyName, "Format"))
            {
                OnPropertyChanged("NumberLength");
                OnPropertyChanged("NumberDecimals");
                OnPropertyChanged("NumberFormat");
            }
            else if (string.Equals(param_propertyName, "ViewRange"))
            {
                // ViewRange is reported as its two readable halves, which SetViewRange sets as one
                // pair.
                OnPropertyChanged("ViewMin");
                OnPropertyChanged("ViewMax");
            }
            else
            {
                // Passes the raw pointer rather than param_propertyName, so the base class
                // converts the text a second time.
                base.FirePropertyChanged(propertyName);
            }
        }

        /// <summary>
        /// Write-only: there is no getter, so the linked data file cannot be read back through this
        /// class. A null value reaches the native call as a null IDataFile pointer.
        /// </summary>
        public unsafe DataFile DataFile
        {
            set
            {
                global::WinDarab.IChannel* nativeThis;
                if (this != null)
                {
                    // m_Ptr points at a block whose first slot holds the native interface pointer;
                    // the dereference fetches that pointer, not the block itself.
                    nativeThis = *(global::WinDarab.IChannel**)m_Ptr;
                }
                else
                {
                    nativeThis = null;
                }
                global::WinDarab.IDataFile* nativeValue;
                if (value != null)
                {
                    // Reads the other wrapper's native pointer the same way, from the first slot
                    // of its own m_Ptr block.
                    nativeValue = *(global::WinDarab.IDataFile**)value.m_Ptr;
                }
                else
                {
                    nativeValue = null;
                }
                // The NativeMethods entry points take the object address as an integer, hence the
                // cast to long.
                NativeMethods.SetChannelDataFile((long)nativeThis, nativeValue);
				// Keeps this wrapper reachable until the native call returns, so the garbage
				// collector cannot treat it as dead while the raw pointer taken from it is still
				// in use.
				GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Round-trips through __MIDL___MIDL_itf_WinDarab_0000_0025_0001 by plain numeric casts, so
        /// the two enums must keep the same underlying values. A native value with no matching
        /// member comes back as an undefined DataType rather than an error.
        /// </summary>
        public unsafe DataType DataType
        {
            get
            {
                global::WinDarab.IChannel* nativeThis;
                if (this != null)
                {
                    nativeThis = *(global::WinDarab.IChannel**)m_Ptr;
                }
                else
                {
                    nativeThis = null;
                }
                global::WinDarab.__MIDL___MIDL_itf_WinDarab_0000_0025_0001 result;

                result = NativeMethods.GetChannelDataType((long)nativeThis);

                var result_wrapped_retval = (DataType)result;
                GC.KeepAlive(this);
                return result_wrapped_retval;
            }
            set
            {
                global::WinDarab.IChannel* nativeThis;
                if (this != null)
                {
                    nativeThis = *(global::WinDarab.IChannel**)m_Ptr;
                }
                else
                {
                    nativeThis = null;
                }
                global::WinDarab.__MIDL___MIDL_itf_WinDarab_0000_0025_0001 nativeValue = (global::WinDarab.__MIDL___MIDL_itf_WinDarab_0000_0025_0001)value;

                NativeMethods.SetChannelDataType((long)nativeThis, nativeValue);
				GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Passed through unchanged in both directions; no range check is made on this side.
        /// </summary>
        public unsafe int DataBits
        {
            get
            {
                global::WinDarab.IChannel* nativeThis;
                if (this != null)
                {
                    nativeThis = *(global::WinDarab.IChannel**)m_Ptr;
                }
                else
                {
                    nativeThis = null;
                }
                int result;

                result = NativeMethods.GetChannelDataBits((long)nativeThis);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                global::WinDarab.IChannel* nativeThis;
                if (this != null)
                {
                    nativeThis = *(global::WinDarab.IChannel**)m_Ptr;
                }
                else
                {
                    nativeThis = null;
                }
                int nativeValue = value;

                NativeMethods.SetChannelDataBits((long)nativeThis, nativeValue);
				GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Read-only here. Nothing is cached, so each read makes a native call.
        /// </summary>
        public unsafe double NullOffset
        {
            get
            {
                global::WinDarab.IChannel* nativeThis;
                if (this != null)
                {
                    nativeThis = *(global::WinDarab.IChannel**)m_Ptr;
                }
                else
                {
                    nativeThis = null;
                }
                double result;

                result = NativeMethods.GetChannelNullOffset((long)nativeThis);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// The MarshalAs(U1) attribute marks the bool result as a one-byte value for interop
        /// callers.
        /// </summary>
        public unsafe bool NullOffsetIsPermanent
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                global::WinDarab.IChannel* nativeThis;
                if (this != null)
                {
                    nativeThis = *(global::WinDarab.IChannel**)m_Ptr;
                }
                else
                {
                    nativeThis = null;
                }
                int result;

                result = NativeMethods.GetChannelNullOffsetIsPermanent((long)nativeThis);

                // Any nonzero native int counts as true, not only 1.
                var result_wrapped_retval = result != 0;
                GC.KeepAlive(this);
                return result_wrapped_retval;
            }
        }

        /// <summary>
        /// NumberLength, NumberDecimals and NumberFormat have no setters; they are changed together
        /// through SetNumberFormat, and a native "Format" notification refreshes all three.
        /// </summary>
        public unsafe int NumberLength
        {
            get
            {
                global::WinDarab.IChannel* nativeThis;
                if (this != null)
                {
                    nativeThis = *(global::WinDarab.IChannel**)m_Ptr;
                }
                else
                {
                    nativeThis = null;
                }
                int result;

                result = NativeMethods.GetChannelNumberLength((long)nativeThis);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe int NumberDecimals
        {
            get
            {
                global::WinDarab.IChannel* nativeThis;
                if (this != null)
                {
                    nativeThis = *(global::WinDarab.IChannel**)m_Ptr;
                }
                else
                {
                    nativeThis = null;
                }
                int result;

                result = NativeMethods.GetChannelNumberDecimals((long)nativeThis);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe NumberFormatKind NumberFormat
        {
            get
            {
                global::WinDarab.IChannel* nativeThis;
                if (this != null)
                {
                    nativeThis = *(global::WinDarab.IChannel**)m_Ptr;
                }
                else
                {
                    nativeThis = null;
                }
                global::WinDarab.__MIDL___MIDL_itf_WinDarab_0000_0025_0002 result;

                result = NativeMethods.GetChannelNumberFormat((long)nativeThis);

                // Same numeric-cast rule as DataType: the public enum and
                // __MIDL___MIDL_itf_WinDarab_0000_0025_0002 must share their values.
                var result_wrapped_retval = (NumberFormatKind)result;
                GC.KeepAlive(this);
                return result_wrapped_retval;
            }
        }

        /// <summary>
        /// Lower bound of the view range. It cannot be set alone; SetViewRange changes both bounds
        /// in one call.
        /// </summary>
        public unsafe double ViewMin
        {
            get
            {
                global::WinDarab.IChannel* nativeThis;
                if (this != null)
                {
                    nativeThis = *(global::WinDarab.IChannel**)m_Ptr;
                }
                else
                {
                    nativeThis = null;
                }
                double result;

                result = NativeMethods.GetChannelViewMin((long)nativeThis);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe double ViewMax
        {
            get
            {
                global::WinDarab.IChannel* nativeThis;
                if (this != null)
                {
                    nativeThis = *(global::WinDarab.IChannel**)m_Ptr;
                }
                else
                {
                    nativeThis = null;
                }
                double result;

                result = NativeMethods.GetChannelViewMax((long)nativeThis);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Converted by numeric cast to and from __MIDL___MIDL_itf_WinDarab_0000_0025_0003, so a
        /// value outside the declared SignalKind members passes through without complaint.
        /// </summary>
        public unsafe SignalKind SignalKind
        {
            get
            {
                global::WinDarab.IChannel* nativeThis;
                if (this != null)
                {
                    nativeThis = *(global::WinDarab.IChannel**)m_Ptr;
                }
                else
                {
                    nativeThis = null;
                }
                global::WinDarab.__MIDL___MIDL_itf_WinDarab_0000_0025_0003 result;

                result = NativeMethods.GetChannelSignalKind((long)nativeThis);

                var result_wrapped_retval = (SignalKind)result;
                GC.KeepAlive(this);
                return result_wrapped_retval;
            }
            set
            {
                global::WinDarab.IChannel* nativeThis;
                if (this != null)
                {
                    nativeThis = *(global::WinDarab.IChannel**)m_Ptr;
                }
                else
                {
                    nativeThis = null;
                }
                global::WinDarab.__MIDL___MIDL_itf_WinDarab_0000_0025_0003 nativeValue = (global::WinDarab.__MIDL___MIDL_itf_WinDarab_0000_0025_0003)value;

                NativeMethods.SetChannelSignalKind((long)nativeThis, nativeValue);
				GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Write-only, built like the DataFile setter: a null TimeLine is sent as a null ITimeLine
        /// pointer.
        /// </summary>
        public unsafe TimeLine TimeLine
        {
            set
            {
                global::WinDarab.IChannel* nativeThis;
                if (this != null)
                {
                    nativeThis = *(global::WinDarab.IChannel**)m_Ptr;
                }
                else
                {
                    nativeThis = null;
                }
                global::WinDarab.ITimeLine* nativeValue;
                if (value != null)
                {
                    nativeValue = *(global::WinDarab.ITimeLine**)value.m_Ptr;
                }
                else
                {
                    nativeValue = null;
                }
                NativeMethods.SetChannelTimeLine((long)nativeThis, nativeValue);
				GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Like IsInternal and IsCalculated below, reads a native int flag and reports any nonzero
        /// value as true.
        /// </summary>
        public unsafe bool IsAvailable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                global::WinDarab.IChannel* nativeThis;
                if (this != null)
                {
                    nativeThis = *(global::WinDarab.IChannel**)m_Ptr;
                }
                else
                {
                    nativeThis = null;
                }
                int result;

                result = NativeMethods.GetChannelIsAvailable((long)nativeThis);

                var result_wrapped_retval = result != 0;
                GC.KeepAlive(this);
                return result_wrapped_retval;
            }
        }

        public unsafe bool IsInternal
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                global::WinDarab.IChannel* nativeThis;
                if (this != null)
                {
                    nativeThis = *(global::WinDarab.IChannel**)m_Ptr;
                }
                else
                {
                    nativeThis = null;
                }
                int result;

                result = NativeMethods.GetChannelIsInternal((long)nativeThis);

                var result_wrapped_retval = result != 0;
                GC.KeepAlive(this);
                return result_wrapped_retval;
            }
        }

        public unsafe bool IsCalculated
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                global::WinDarab.IChannel* nativeThis;
                if (this != null)
                {
                    nativeThis = *(global::WinDarab.IChannel**)m_Ptr;
                }
                else
                {
                    nativeThis = null;
                }
                int result;

                result = NativeMethods.GetChannelIsCalculated((long)nativeThis);

                var result_wrapped_retval = result != 0;
                GC.KeepAlive(this);
                return result_wrapped_retval;
            }
        }

        /// <summary>
        /// TimeBegin, TimeLast and TimeEnd each fetch a fresh value from the native object. Nothing
        /// is cached on this side, so consecutive reads reflect whatever the native channel holds
        /// at that moment.
        /// </summary>
        public unsafe double TimeBegin
        {
            get
            {
                global::WinDarab.IChannel* nativeThis;
                if (this != null)
                {
                    nativeThis = *(global::WinDarab.IChannel**)m_Ptr;
                }
                else
                {
                    nativeThis = null;
                }
                double result;

                result = NativeMethods.GetChannelTimeBegin((long)nativeThis);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe double TimeLast
        {
            get
            {
                global::WinDarab.IChannel* nativeThis;
                if (this != null)
                {
                    nativeThis = *(global::WinDarab.IChannel**)m_Ptr;
                }
                else
                {
                    nativeThis = null;
                }
                double result;

                result = NativeMethods.GetChannelTimeLast((long)nativeThis);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe double TimeEnd
        {
            get
            {
                global::WinDarab.IChannel* nativeThis;
                if (this != null)
                {
                    nativeThis = *(global::WinDarab.IChannel**)m_Ptr;
                }
                else
                {
                    nativeThis = null;
                }
                double result;

                result = NativeMethods.GetChannelTimeEnd((long)nativeThis);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Returned as a 32-bit int, so a count above int.MaxValue cannot be represented by this
        /// property.
        /// </summary>
        public unsafe int Samples
        {
            get
            {
                global::WinDarab.IChannel* nativeThis;
                if (this != null)
                {
                    nativeThis = *(global::WinDarab.IChannel**)m_Ptr;
                }
                else
                {
                    nativeThis = null;
                }
                int result;

                result = NativeMethods.GetChannelSamples((long)nativeThis);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Sets kind, length and decimals in one native call, with no validation here; for example,
        /// (kind, 8, 2) is forwarded as is. If the native side reports the change as "Format",
        /// FirePropertyChanged turns it into three notifications.
        /// </summary>
        public unsafe void SetNumberFormat(NumberFormatKind kind, int length, int decimals)
        {
            global::WinDarab.IChannel* nativeThis;
            if (this != null)
            {
                nativeThis = *(global::WinDarab.IChannel**)m_Ptr;
            }
            else
            {
                nativeThis = null;
            }
            global::WinDarab.__MIDL___MIDL_itf_WinDarab_0000_0025_0002 nativeKind = (global::WinDarab.__MIDL___MIDL_itf_WinDarab_0000_0025_0002)kind;
            int nativeLength = length;
            int nativeDecimals = decimals;

            NativeMethods.SetChannelNumberFormat((long)nativeThis, nativeKind, nativeLength, nativeDecimals);
			GC.KeepAlive(this);
        }

        /// <summary>
        /// Sends both bounds in one call. min and max are neither compared nor swapped, so
        /// SetViewRange(10, 0) reaches the native side unchanged.
        /// </summary>
        public unsafe void SetViewRange(double min, double max)
        {
            global::WinDarab.IChannel* nativeThis;
            if (this != null)
            {
                nativeThis = *(global::WinDarab.IChannel**)m_Ptr;
            }
            else
            {
                nativeThis = null;
            }
            double nativeMin = min;
            double nativeMax = max;

            NativeMethods.SetChannelViewRange((long)nativeThis, nativeMin, nativeMax);
			GC.KeepAlive(this);
        }

        /// <summary>
        /// Converts a raw stored value to its physical value using the native channel's conversion;
        /// PhysicalToInternal goes the other way. This class applies no scaling of its own.
        /// </summary>
        public unsafe double PhysicalFromInternal(double internalValue)
        {
            global::WinDarab.IChannel* nativeThis;
            if (this != null)
            {
                nativeThis = *(global::WinDarab.IChannel**)m_Ptr;
            }
            else
            {
                nativeThis = null;
            }
            double nativeInternalValue = internalValue;
            double result;

            result = NativeMethods.ChannelPhysicalFromInternal((long)nativeThis, nativeInternalValue);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe double PhysicalToInternal(double physicalValue)
        {
            global::WinDarab.IChannel* nativeThis;
            if (this != null)
            {
                nativeThis = *(global::WinDarab.IChannel**)m_Ptr;
            }
            else
            {
                nativeThis = null;
            }
            double nativePhysicalValue = physicalValue;
            double result;

            result = NativeMethods.ChannelPhysicalToInternal((long)nativeThis, nativePhysicalValue);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Cast from eTimeLineRasterKind by value, so the two enums must stay aligned.
        /// </summary>
        public unsafe TimeLineRasterKind RasterKind
        {
            get
            {
                global::WinDarab.IChannel* nativeThis;
                if (this != null)
                {
                    nativeThis = *(global::WinDarab.IChannel**)m_Ptr;
                }
                else
                {
                    nativeThis = null;
                }
                global::WinDarab.eTimeLineRasterKind result;

                result = NativeMethods.GetChannelRasterKind((long)nativeThis);

                var result_wrapped_retval = (TimeLineRasterKind)result;
                GC.KeepAlive(this);
                return result_wrapped_retval;
            }
        }

        public unsafe double Raster
        {
            get
            {
                global::WinDarab.IChannel* nativeThis;
                if (this != null)
                {
                    nativeThis = *(global::WinDarab.IChannel**)m_Ptr;
                }
                else
                {
                    nativeThis = null;
                }
                double result;

                result = NativeMethods.GetChannelRaster((long)nativeThis);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Read on each access like Raster; nothing here relates the two values.
        /// </summary>
        public unsafe double RasterUnderCondition
        {
            get
            {
                global::WinDarab.IChannel* nativeThis;
                if (this != null)
                {
                    nativeThis = *(global::WinDarab.IChannel**)m_Ptr;
                }
                else
                {
                    nativeThis = null;
                }
                double result;

                result = NativeMethods.GetChannelRasterUnderCondition((long)nativeThis);
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
