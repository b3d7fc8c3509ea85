/*
 * Wraps a native data accessor configuration. Each accessor reads the native interface pointer
 * kept in the first slot of the wrapper's m_Ptr block and hands it, with any argument's own
 * pointer, to one Thunks entry point. It then keeps the wrapper alive until that native call has
 * returned.
 */
using System;
using System.Runtime.InteropServices;

namespace WinDarabNet
{
    public unsafe class DataAccessorConfig : DataAccessorConfigBase
    {

    internal DataAccessorConfig()
    {
    }





    public DataFile DataFile
    {
        set
        {
            // A null DataFile is sent as a null pointer. Otherwise the DataFile wrapper's native
            // interface pointer is read from the first slot of its own block.
            Thunks.col(this == null ? null : (WinDarab.IDataAccessorConfig*)*(long*)m_Ptr, value == null ? null : (WinDarab.IDataFile*)*(long*)(value.m_Ptr));
            GC.KeepAlive(this);
        }
    }
    public Overlay Overlay
    {
        set
        {
            Thunks.con(this == null ? null : (WinDarab.IDataAccessorConfig*)*(long*)m_Ptr, value == null ? null : (WinDarab.IOverlay*)*(long*)(value.m_Ptr));
            GC.KeepAlive(this);
        }
    }
    public TimeLine TimeLine
    {
        set
        {
            Thunks.cor(this == null ? null : (WinDarab.IDataAccessorConfig*)*(long*)m_Ptr, value == null ? null : (WinDarab.ITimeLine*)*(long*)(value.m_Ptr));
            GC.KeepAlive(this);
        }
    }
    public SignalKind[] SignalKinds
    {
        get
        {
            return null;
        }
        set
        {
        }
    }
    public bool InternalValues
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get       {
            bool ret /* return value or output */ = Thunks.cos(this == null ? null : (WinDarab.IDataAccessorConfig*)*(long*)m_Ptr) != 0; // BOOL to Boolean
            GC.KeepAlive(this);
            return ret;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
             // Builds the short flag by bit inversion. True keeps 0xffff, which narrows to -1.
             // False gives ~0xffff = 0xffff0000, whose low 16 bits are 0.
             var tmp = 0xffff;
        if (!value)
            tmp = ~tmp;
         short tmp_ = (short)tmp;
            Thunks.cot(this == null ? null : (WinDarab.IDataAccessorConfig*)*(long*)m_Ptr, tmp_);
            GC.KeepAlive(this);
        }
    }

}
}
