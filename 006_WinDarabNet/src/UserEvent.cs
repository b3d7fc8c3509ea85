/*
 * Editable user-created event. It re-declares the inherited event properties with new so that
 * several of them also get setters. Getters fall back to the inherited implementations. Setters,
 * Publish and Delete go through the IUserEvent pointer that UserEventBase keeps in its own m_Ptr,
 * which converts implicitly from the UserEventPointer object.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace WinDarabNet
{
    public unsafe class UserEvent : UserEventBase
    {

    internal UserEvent()
    {
    }





    public new DataFile DataFile
    {
        get
        {
            return base.DataFile;
        }
        set
        {
            // this.m_Ptr here is the UserEventPointer field, not the native block. Its implicit
            // conversion yields the IUserEvent pointer, which is then passed as an IDataFileEvent
            // pointer.
            Thunks.cqj((WinDarab.IDataFileEvent*)(WinDarab.IUserEvent*)(this.m_Ptr), value == null ? null : (WinDarab.IDataFile*)*(long*)(value.m_Ptr));
            GC.KeepAlive(this);
        }
    }
    public new bool IsPersistent
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return base.IsPersistent;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            // Written as short 1 or 0.
            Thunks.cql((WinDarab.IDataFileEvent*)(WinDarab.IUserEvent*)(this.m_Ptr), (short)(value ? 1 : 0)); // Boolean to BOOL
            GC.KeepAlive(this);
        }
    }
    public new EventSeverity Severity
    {
        get
        {
            return base.Severity;
        }
        set
        {
            // The managed severity is cast to the native enum by value, with no range check.
            Thunks.cqn((WinDarab.IDataFileEvent*)(WinDarab.IUserEvent*)(this.m_Ptr), ((WinDarab.eDataFileEventSeverity)(value)) /* enum WinDarab.eDataFileEventSeverity */);
            GC.KeepAlive(this);
        }
    }
    public new double Timestamp
    {
        get
        {
            return base.Timestamp;
        }
        set
        {
            Thunks.cqp((WinDarab.IDataFileEvent*)(WinDarab.IUserEvent*)(this.m_Ptr), value);
            GC.KeepAlive(this);
        }
    }
    public new double Duration
    {
        get
        {
            return base.Duration;
        }
        set
        {
            Thunks.cqr((WinDarab.IDataFileEvent*)(WinDarab.IUserEvent*)(this.m_Ptr), value);
            GC.KeepAlive(this);
        }
    }
    /// <summary>
    /// Name, Description, Username and Computername stay read-only here.
    /// </summary>
    public new string Name
    {
        get
        {
            return base.Name;
        }
    }
    public new string Description
    {
        get
        {
            return base.Description;
        }
    }
    public new EventCategory Category
    {
        get
        {
            return base.Category;
        }
        set
        {
            // A null category is sent as a null pointer. Otherwise the category's native interface
            // pointer is read from the first slot of its block.
            Thunks.cqy((WinDarab.IDataFileEvent*)(WinDarab.IUserEvent*)(this.m_Ptr), value == null ? null : (WinDarab.IEventCategory*)*(long*)(value.m_Ptr));
            GC.KeepAlive(this);
        }
    }
    public new string Username
    {
        get
        {
            return base.Username;
        }
    }
    public new string Computername
    {
        get
        {
            return base.Computername;
        }
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool Publish()
    {
        // A nonzero native result becomes true.
        bool ret /* output */ = Thunks.cre((WinDarab.IUserEvent*)(this.m_Ptr)) != 0; // BOOL to Boolean
        GC.KeepAlive(this);
        return ret;
    }

    public void Delete()
    {
        Thunks.crf((WinDarab.IUserEvent*)(this.m_Ptr));
        GC.KeepAlive(this);
    }

}
}
