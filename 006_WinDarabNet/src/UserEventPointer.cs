/*
 * Holds a raw IUserEvent pointer, null until assigned, that converts implicitly to that type.
 */
namespace WinDarabNet
{
internal unsafe partial class UserEventPointer
{
    private WinDarab.IUserEvent* m_Ptr;

    public UserEventPointer()
    {
        m_Ptr = null;
    }

    public static implicit operator WinDarab.IUserEvent*(UserEventPointer pointer)
    {
        return pointer.m_Ptr;
    }
}
}
