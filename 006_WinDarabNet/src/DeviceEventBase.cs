/*
 * Keeps a separate typed pointer for a device event, hiding the inherited m_Ptr and Interface.
 */
using System;

namespace WinDarabNet
{
    public unsafe class DeviceEventBase : DataFileEvent
    {

    internal override void OnInterfaceChanged()
    {
         // Copies the newly bound interface pointer from the base block into this pointer object.
         this.m_Ptr.op_Assign(this == null ? null : (WinDarab.IDataFileEvent*)*(long*)base.m_Ptr);
        GC.KeepAlive(this);
    }

    internal WinDarab.IDataFileEvent* Interface { get { return this.m_Ptr; } }
    public DeviceEventBase()
    {
        m_Ptr = new DataFileEventPointer();
    }

    internal readonly DataFileEventPointer m_Ptr;
}
}
