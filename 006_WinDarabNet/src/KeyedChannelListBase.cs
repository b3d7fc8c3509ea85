namespace WinDarabNet
{
    /// <summary>
    /// Adds nothing to ChannelListBase; the keyed behaviour lives elsewhere in its partial parts.
    /// </summary>
    public class KeyedChannelListBase : ChannelListBase
    {
        protected KeyedChannelListBase()
        {
        }
    }
}
