/*
 * Adds no members to ChannelListBase; the protected constructor limits creation to derived types
 * such as ChannelCollection.
 */
namespace WinDarabNet
{
    public partial class KeyedChannelListBase : ChannelListBase
    {
        protected KeyedChannelListBase()
        {
        }
    }
}
