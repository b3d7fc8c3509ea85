using System;
using System.Runtime.InteropServices;

namespace WinDarabNet
{
    public unsafe partial class DataFileExport : DataFileExportBase
    {

    internal DataFileExport()
    {
    }





    /// <summary>
    /// Start of the export time range. It goes straight to the native object, and this code does
    /// not check it against TimeEnd.
    /// </summary>
    public double TimeBegin
    {
        get
        {
            double ret /* return value or output */ = Module1.cpp(this == null ? null : (WinDarab.IDataFileExport*)*(long*)m_Ptr);
            GC.KeepAlive(this);
            return ret;
        }
        set
        {
            Module1.cpq(this == null ? null : (WinDarab.IDataFileExport*)*(long*)m_Ptr, value);
            GC.KeepAlive(this);
        }
    }
    public double TimeEnd
    {
        get
        {
            double ret /* return value or output */ = Module1.cpr(this == null ? null : (WinDarab.IDataFileExport*)*(long*)m_Ptr);
            GC.KeepAlive(this);
            return ret;
        }
        set
        {
            Module1.cps(this == null ? null : (WinDarab.IDataFileExport*)*(long*)m_Ptr, value);
            GC.KeepAlive(this);
        }
    }
    public bool ChangePassword
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get       {
            bool ret /* return value or output */ = Module1.cpt(this == null ? null : (WinDarab.IDataFileExport*)*(long*)m_Ptr) != 0; // BOOL to Boolean
            GC.KeepAlive(this);
            return ret;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            // Sends 1 or 0 to the native side. The VARIANT_BOOL setter in DataAccessorConfig sends
            // -1 instead.
            Module1.cpu(this == null ? null : (WinDarab.IDataFileExport*)*(long*)m_Ptr, (short)(value ? 1 : 0)); // Boolean to BOOL
            GC.KeepAlive(this);
        }
    }
    public bool RemovePassword
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get       {
            bool ret /* return value or output */ = Module1.cpv(this == null ? null : (WinDarab.IDataFileExport*)*(long*)m_Ptr) != 0; // BOOL to Boolean
            GC.KeepAlive(this);
            return ret;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            Module1.cpw(this == null ? null : (WinDarab.IDataFileExport*)*(long*)m_Ptr, (short)(value ? 1 : 0)); // Boolean to BOOL
            GC.KeepAlive(this);
        }
    }
    /// <summary>
    /// The native getter reports through a BOOL, and any non-zero value reads as true.
    /// </summary>
    public bool NewPasswordIsProtected
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get       {
            bool ret /* return value or output */ = Module1.cqb(this == null ? null : (WinDarab.IDataFileExport*)*(long*)m_Ptr) != 0; // BOOL to Boolean
            GC.KeepAlive(this);
            return ret;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            Module1.cqc(this == null ? null : (WinDarab.IDataFileExport*)*(long*)m_Ptr, (short)(value ? 1 : 0)); // Boolean to BOOL
            GC.KeepAlive(this);
        }
    }

}
}
