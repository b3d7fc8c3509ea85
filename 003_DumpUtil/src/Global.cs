/*
 * Reads the proxy settings from whatever UserSettings.Default currently holds.
 */
namespace DumpUtil
{
	class Global
	{
		public static DumpUtil.Settings.ProxySettings Proxy => UserSettings.Default.Proxy;
	}
}
