/*
 * Keeps per-user settings, an app id and proxy settings, in an XML file under the app's data
 * folder, loaded once into Default. When the file is missing or unreadable, Load falls back to
 * fresh defaults and saves them at once. A successful Save makes the saved instance the new
 * Default.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace DumpUtil
{
	public class UserSettings
	{
		public static UserSettings Default { get; private set; } = Load();
		/// <summary>
		/// A new id is made only for fresh settings. Load saves it right away, so later runs read
		/// the same id.
		/// </summary>
		public Guid AppId { get; set; } = Guid.NewGuid();
		public DumpUtil.Settings.ProxySettings Proxy { get; set; } = new DumpUtil.Settings.ProxySettings();

		private static string UserSettingsFile => App.GetFullPathData(Path.Combine("Updater", "UserSettings.config"));

		public static UserSettings Load()
		{
			/* User settings present? */
			try
			{
				var filename = UserSettingsFile;
				if (File.Exists(filename))
				{
					var serializer = new XmlSerializer(typeof(UserSettings));
					using (var sr = new StreamReader(filename))
					{
						return serializer.Deserialize(sr) as UserSettings;
					}
				}
			}
			catch (Exception)
			{
				/* Ignore, returning a fresh copy */
			}

			var instance = new UserSettings();
			instance.Save();

			return instance;
		}

		public bool Save()
		{
			try
			{
				Directory.CreateDirectory(Path.GetDirectoryName(UserSettingsFile));
				using (var sw = new StreamWriter(UserSettingsFile))
				{
					var serializer = new XmlSerializer(typeof(UserSettings));
					serializer.Serialize(sw, this);
				}

				UserSettings.Default = this;
				return true;
			}
			catch (Exception)
			{
				/* Can't do much :| */
			}

			return false;
		}
	}
}
