/*
 * Presents a native lap as a .NET object: its time span, lap and outing numbers, fuel use and
 * flags. Each accessor fetches the native ILap pointer from the first slot of the m_Ptr block and
 * calls a NativeMethods function. It converts ints to bool or LapFlags as needed and keeps the
 * wrapper alive across the call. FirePropertyChanged renames the native "range" notification.
 * Delete asks the native side to delete the lap and reports the result.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using WinDarab;

namespace WinDarabNet
{
    public class Lap : LapBase
    {
        /// <summary>
        /// Internal, so laps are created only inside this assembly.
        /// </summary>
        internal Lap()
        {
        }

        /// <summary>
        /// Maps the native "range" notification onto "Begin" and "End" and forwards any other name
        /// to LapBase unchanged.
        /// </summary>
        internal unsafe override void FirePropertyChanged(char* propertyName)
        {
            String param_propertyName;
            if (propertyName != null)
            {
                // Copies the null-terminated UTF-16 name into a managed string for the comparison
                // below.
                param_propertyName = new string(propertyName);
            }
            else
            {
                param_propertyName = null;
            }
            // A null name is passed on to the base class.
            if (string.Equals(param_propertyName, "range"))
            {
                OnPropertyChanged("Begin");
                OnPropertyChanged("End");
            }
            else
            {
                // The raw pointer is forwarded, so LapBase converts the name again itself.
                base.FirePropertyChanged(propertyName);
            }
        }

        /// <summary>
        /// Start of the lap as held by the native object; TimeEnd gives its end. Both are read on
        /// each access.
        /// </summary>
        public unsafe double TimeBegin
        {
            get
            {
                global::WinDarab.ILap* nativeThis;
                if (this != null)
                {
                    nativeThis = *(global::WinDarab.ILap**)m_Ptr;
                }
                else
                {
                    nativeThis = null;
                }
                double result;

                result = NativeMethods.GetLapTimeBegin((long)nativeThis);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe double TimeEnd
        {
            get
            {
                global::WinDarab.ILap* nativeThis;
                if (this != null)
                {
                    nativeThis = *(global::WinDarab.ILap**)m_Ptr;
                }
                else
                {
                    nativeThis = null;
                }
                double result;

                result = NativeMethods.GetLapTimeEnd((long)nativeThis);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Read directly from the native object, not derived from TimeBegin and TimeEnd in this
        /// class.
        /// </summary>
        public unsafe double LapTime
        {
            get
            {
                global::WinDarab.ILap* nativeThis;
                if (this != null)
                {
                    nativeThis = *(global::WinDarab.ILap**)m_Ptr;
                }
                else
                {
                    nativeThis = null;
                }
                double result;

                result = NativeMethods.GetLapLapTime((long)nativeThis);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// The setter forwards the value without checks, so a negative or repeated number is passed
        /// as is.
        /// </summary>
        public unsafe int LapNumber
        {
            get
            {
                global::WinDarab.ILap* nativeThis;
                if (this != null)
                {
                    nativeThis = *(global::WinDarab.ILap**)m_Ptr;
                }
                else
                {
                    nativeThis = null;
                }
                int result;

                result = NativeMethods.GetLapNumber((long)nativeThis);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                global::WinDarab.ILap* nativeThis;
                if (this != null)
                {
                    nativeThis = *(global::WinDarab.ILap**)m_Ptr;
                }
                else
                {
                    nativeThis = null;
                }
                int nativeValue = value;

                NativeMethods.SetLapNumber((long)nativeThis, nativeValue);
				GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Same pattern as LapNumber: read on each access, and written without validation.
        /// </summary>
        public unsafe int OutingNumber
        {
            get
            {
                global::WinDarab.ILap* nativeThis;
                if (this != null)
                {
                    nativeThis = *(global::WinDarab.ILap**)m_Ptr;
                }
                else
                {
                    nativeThis = null;
                }
                int result;

                result = NativeMethods.GetLapOutingNumber((long)nativeThis);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                global::WinDarab.ILap* nativeThis;
                if (this != null)
                {
                    nativeThis = *(global::WinDarab.ILap**)m_Ptr;
                }
                else
                {
                    nativeThis = null;
                }
                int nativeValue = value;

                NativeMethods.SetLapOutingNumber((long)nativeThis, nativeValue);
				GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Read-only position reported by the native object.
        /// </summary>
        public unsafe int Index
        {
            get
            {
                global::WinDarab.ILap* nativeThis;
                if (this != null)
                {
                    nativeThis = *(global::WinDarab.ILap**)m_Ptr;
                }
                else
                {
                    nativeThis = null;
                }
                int result;

                result = NativeMethods.GetLapIndex((long)nativeThis);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe double FuelConsumption
        {
            get
            {
                global::WinDarab.ILap* nativeThis;
                if (this != null)
                {
                    nativeThis = *(global::WinDarab.ILap**)m_Ptr;
                }
                else
                {
                    nativeThis = null;
                }
                double result;

                result = NativeMethods.GetLapFuelConsumption((long)nativeThis);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// The native int is cast to LapFlags, so several bits may be set at once; for example, 5
        /// reads as FastestLap | InLap. Bits outside the declared members are kept in the result.
        /// </summary>
        public unsafe LapFlags Flags
        {
            get
            {
                global::WinDarab.ILap* nativeThis;
                if (this != null)
                {
                    nativeThis = *(global::WinDarab.ILap**)m_Ptr;
                }
                else
                {
                    nativeThis = null;
                }
                int result;

                result = NativeMethods.GetLapFlags((long)nativeThis);

                var result_wrapped_retval = (LapFlags)result;
                GC.KeepAlive(this);
                return result_wrapped_retval;
            }
        }

        /// <summary>
        /// Returns true when the native call reports a nonzero result. This method does not dispose
        /// the wrapper.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Delete()
        {
            global::WinDarab.ILap* nativeThis;
            if (this != null)
            {
                nativeThis = *(global::WinDarab.ILap**)m_Ptr;
            }
            else
            {
                nativeThis = null;
            }
            int result;

            result = NativeMethods.DeleteLap((long)nativeThis);

            bool result_wrapped_retval = result != 0;
            GC.KeepAlive(this);
            return result_wrapped_retval;
        }

        /// <summary>
        /// Each member is a distinct power of two so they combine with |; None (0) means no bit is
        /// set.
        /// </summary>
        [Flags]
        public enum LapFlags : int
        {
            None = 0,
            FastestLap = 1,
            NormalizedLap = 2,
            InLap = 4,
            OutLap = 8,
            UserLap = 16,
            IgnoreAsFastestLap = 32,
        }
    }
}
