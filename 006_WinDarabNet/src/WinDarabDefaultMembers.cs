/*
 * Declares the concrete channel and lap collections. Their internal constructors mean only this
 * assembly creates them, and DefaultMember("Item") names Item as the default member for reflection
 * callers.
 */
using System.Reflection;
using System.Runtime.ExceptionServices;
using WinDarab;
namespace WinDarabNet
{
	[DefaultMember("Item")]
	public class ChannelCollection : global::WinDarabNet.KeyedChannelListBase
	{
		internal ChannelCollection()
		{
		}
	}

	[DefaultMember("Item")]
	public class LapCollection : global::WinDarabNet.LapListBase
	{
		internal LapCollection()
		{
		}
	}
}
