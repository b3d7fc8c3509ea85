/*
 * Gives user events their own typed IUserEvent pointer, refreshed from the base block whenever the
 * interface changes.
 */
using System;

namespace WinDarabNet
{
    public unsafe class UserEventBase : DataFileEvent
    {

    internal override void OnInterfaceChanged()
    {
         this.m_Ptr.op_Assign((IUnknown*)((this == null ? null : (WinDarab.IDataFileEvent*)*(long*)base.m_Ptr)));
        GC.KeepAlive(this);
    }

    internal WinDarab.IUserEvent* Interface { get { return this.m_Ptr; } }
    public UserEventBase()
    {
        m_Ptr = new UserEventPointer();
    }

    internal readonly UserEventPointer m_Ptr;
    /// <summary>
    /// Resolves through the data file event lookup and yields null when the wrapper found is not a
    /// UserEvent.
    /// </summary>
    internal static UserEvent GetWrapper(WinDarab.IUserEvent* iface) => DataFileEventBase.GetWrapper((WinDarab.IDataFileEvent*)(iface)) as UserEvent;
}
}
