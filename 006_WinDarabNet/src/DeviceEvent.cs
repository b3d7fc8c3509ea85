/*
 * Concrete device event wrapper, created internally, with no members beyond DeviceEventBase.
 */
namespace WinDarabNet
{
    public unsafe class DeviceEvent : DeviceEventBase
    {

    internal DeviceEvent()
    {
    }





}
}
