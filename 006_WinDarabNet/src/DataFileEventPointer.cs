/*
 * Holds a raw IDataFileEvent pointer, null until assigned, and converts implicitly to that pointer
 * type.
 */
namespace WinDarabNet
{
internal unsafe partial class DataFileEventPointer
{
    private WinDarab.IDataFileEvent* m_Ptr;

    public DataFileEventPointer()
    {
        m_Ptr = null;
    }

    public static implicit operator WinDarab.IDataFileEvent*(DataFileEventPointer pointer)
    {
        return pointer.m_Ptr;
    }
}
}
