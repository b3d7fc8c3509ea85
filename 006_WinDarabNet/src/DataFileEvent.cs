/*
 * Read-only view of a native data file event. Each getter fetches one value through its own Thunks
 * call on the interface pointer at the start of m_Ptr. It keeps the wrapper alive until that call
 * returns.
 */
using System;
using System.Runtime.InteropServices;

namespace WinDarabNet
{
    public unsafe partial class DataFileEvent : DataFileEventBase
    {

    internal DataFileEvent()
    {
    }





    public bool IsPersistent
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get       {
            // Any nonzero native flag reads as true.
            bool ret /* return value or output */ = Thunks.cqk(this == null ? null : (WinDarab.IDataFileEvent*)*(long*)m_Ptr) != 0; // BOOL to Boolean
            GC.KeepAlive(this);
            return ret;
        }
    }
    public EventSeverity Severity
    {
        get       {
            // The native severity is cast straight to EventSeverity, so a value with no matching
            // member comes through as a plain number.
            EventSeverity ret /* return value */ = (EventSeverity)Thunks.cqm(this == null ? null : (WinDarab.IDataFileEvent*)*(long*)m_Ptr) /* enum WinDarab.eDataFileEventSeverity */;
            GC.KeepAlive(this);
            return ret;
        }
    }
    public double Timestamp
    {
        get
        {
            double ret /* return value or output */ = Thunks.cqo(this == null ? null : (WinDarab.IDataFileEvent*)*(long*)m_Ptr);
            GC.KeepAlive(this);
            return ret;
        }
    }
    public double Duration
    {
        get
        {
            double ret /* return value or output */ = Thunks.cqq(this == null ? null : (WinDarab.IDataFileEvent*)*(long*)m_Ptr);
            GC.KeepAlive(this);
            return ret;
        }
    }

}
}
