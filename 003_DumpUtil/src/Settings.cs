using System.Xml.Serialization;

namespace DumpUtil
{
	/// <summary>
	/// DumpUtil's settings: the application settings from app.config (<see cref="Default"/>) and the
	/// proxy settings kept in the user settings.
	/// </summary>
	public class Settings
	{
		internal static Properties.Settings Default => Properties.Settings.Default;

		/// <summary>
		/// The upload tool's proxy settings and their encryption (005_UploadTool/src/ProxySettings.cs,
		/// built in). Its own XML type name keeps it apart from the base type's "ProxySettings".
		/// </summary>
		[XmlType("DumpUtilProxySettings")]
		public class ProxySettings : UploadTool.ProxySettings { }
	}
}
