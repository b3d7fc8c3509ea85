/*
 * Internally constructed collection of data file events, adding nothing to DataFileEventList.
 */
namespace WinDarabNet
{
    [System.Reflection.DefaultMember("Item")]
    public unsafe class DataFileEventCollection : DataFileEventList
    {
        internal DataFileEventCollection()
        {
        }
    }
}
