/*
 * Exposes the settings of a native data file export: a time range and three password flags. Every
 * accessor reads or writes one value through its own Thunks entry point on the interface pointer
 * stored at the start of m_Ptr. It then keeps the wrapper alive until the native call has
 * returned.
 */
using System;
using System.Runtime.InteropServices;

namespace WinDarabNet
{
    public unsafe partial class DataFileExport : DataFileExportBase
    {

    internal DataFileExport()
    {
    }





    public double TimeBegin
    {
        get
        {
            // The value passes to and from the native object unchanged. TimeBegin and TimeEnd are
            // set independently, so keeping them in order is left to the caller.
            double ret /* return value or output */ = Thunks.cpp(this == null ? null : (WinDarab.IDataFileExport*)*(long*)m_Ptr);
            GC.KeepAlive(this);
            return ret;
        }
        set
        {
            Thunks.cpq(this == null ? null : (WinDarab.IDataFileExport*)*(long*)m_Ptr, value);
            GC.KeepAlive(this);
        }
    }
    public double TimeEnd
    {
        get
        {
            double ret /* return value or output */ = Thunks.cpr(this == null ? null : (WinDarab.IDataFileExport*)*(long*)m_Ptr);
            GC.KeepAlive(this);
            return ret;
        }
        set
        {
            Thunks.cps(this == null ? null : (WinDarab.IDataFileExport*)*(long*)m_Ptr, value);
            GC.KeepAlive(this);
        }
    }
    public bool ChangePassword
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get       {
            // Nonzero from the native side maps to true.
            bool ret /* return value or output */ = Thunks.cpt(this == null ? null : (WinDarab.IDataFileExport*)*(long*)m_Ptr) != 0; // BOOL to Boolean
            GC.KeepAlive(this);
            return ret;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            // Flags are written as short 1 or 0, so setting true and reading back gives true
            // through the nonzero test in the getter.
            Thunks.cpu(this == null ? null : (WinDarab.IDataFileExport*)*(long*)m_Ptr, (short)(value ? 1 : 0)); // Boolean to BOOL
            GC.KeepAlive(this);
        }
    }
    public bool RemovePassword
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get       {
            bool ret /* return value or output */ = Thunks.cpv(this == null ? null : (WinDarab.IDataFileExport*)*(long*)m_Ptr) != 0; // BOOL to Boolean
            GC.KeepAlive(this);
            return ret;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            // RemovePassword is stored by its own call and is not tied to ChangePassword here, so
            // both can be set at once.
            Thunks.cpw(this == null ? null : (WinDarab.IDataFileExport*)*(long*)m_Ptr, (short)(value ? 1 : 0)); // Boolean to BOOL
            GC.KeepAlive(this);
        }
    }
    public bool NewPasswordIsProtected
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get       {
            bool ret /* return value or output */ = Thunks.cqb(this == null ? null : (WinDarab.IDataFileExport*)*(long*)m_Ptr) != 0; // BOOL to Boolean
            GC.KeepAlive(this);
            return ret;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            // Written the same 1-or-0 way as the other flags.
            Thunks.cqc(this == null ? null : (WinDarab.IDataFileExport*)*(long*)m_Ptr, (short)(value ? 1 : 0)); // Boolean to BOOL
            GC.KeepAlive(this);
        }
    }

}
}
