/*
 * Holds the upload tool's settings and stores them as JSON in AppSettings.json next to the
 * assembly. Load reads a fresh copy and falls back to defaults on any failure; Save writes this
 * instance and then reloads the shared Default copy. The file holds the password only in encrypted
 * form, with Username as extra key material, so Password reads back only while Username is the
 * same as when it was set.
 */
using System;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace UploadTool
{
    public class AppSettings
	{
        const string DefaultPassword = "";

        internal static AppSettings Default { get; private set; }
        public string ServiceUri { get; set; }
        public string Username { get; set; }
        [JsonIgnore]
        public string Password
        {
            get => EncryptedPassword == DefaultPassword ? EncryptedPassword : Encryption.Decrypt(EncryptedPassword, Username);
            set => EncryptedPassword = value == DefaultPassword ? value : Encryption.Encrypt(value, Username);
        }

        /// <summary>
        /// Serialized under the JSON name Password, so the file's Password field holds the Base64
        /// ciphertext, while the clear-text Password property is skipped by JsonIgnore.
        /// </summary>
        [JsonPropertyName(nameof(Password))]
        public string EncryptedPassword { get; set; } = DefaultPassword;
        [Range(0, 30, ErrorMessage = "The value range for Keep Files is 0..30 days.")]
        public int KeepFiles { get; set; } = 3;
        public ProxySettings Proxy { get; set; } = new ProxySettings();

        // The exe folder (App.AppFolder) taken from this assembly, so settings load without the WPF App type.
        static string AppSettingsPath => Path.Combine(Path.GetDirectoryName(typeof(AppSettings).Assembly.Location), "AppSettings.json");

        internal static void LoadDefault()
        {
            Default = Load();
        }

        internal static AppSettings Load()
        {
            try
            {
                return JsonSerializer.Deserialize<AppSettings>(File.ReadAllText(AppSettingsPath));
            }
            catch
            {
                return new AppSettings();
            }
        }

        internal void Save()
        {
            try
            {
                File.WriteAllText(AppSettingsPath, JsonSerializer.Serialize(this));
                LoadDefault();
            }
            catch
            { }
        }
    }
}
