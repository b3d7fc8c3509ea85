/*
 * Turns strings into Base64 AES ciphertext and back, with key and IV derived by PBKDF2 from a
 * fixed base key plus a salt argument. Both methods build the same cipher setup, so Decrypt only
 * recovers text that was encrypted with the same salt argument.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading.Tasks;
using System.Windows;

using Task = System.Threading.Tasks.Task;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Security.Cryptography;

namespace UploadTool
{
    public class Encryption
    {
        const string EncryptionKeyBase = "<encryption-key-placeholder>";
        public static string Encrypt(string clearText, string salt = "")
        {
            var key = EncryptionKeyBase + salt;
            // Text is encoded as UTF-16 (Encoding.Unicode), and Decrypt decodes with the same
            // encoding.
            var clearBytes = Encoding.Unicode.GetBytes(clearText);
            using (var encryptor = Aes.Create())
            {
                var pbkdf2 = new Rfc2898DeriveBytes(key, Encoding.ASCII.GetBytes("<salt-placeholder>"));
                // Key and IV come from consecutive bytes of one derivation: the first 32 bytes
                // form the AES-256 key and the next 16 the IV, so these two calls must stay in
                // this order in both methods.
                encryptor.Key = pbkdf2.GetBytes(32);
                encryptor.IV = pbkdf2.GetBytes(16);
                using (var ms = new MemoryStream())
                {
                    using (var cs = new CryptoStream(ms, encryptor.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(clearBytes, 0, clearBytes.Length);
                        // Closing the CryptoStream flushes the final padded block into ms before
                        // ToArray reads it.
                        cs.Close();
                    }
                    clearText = Convert.ToBase64String(ms.ToArray());
                }
            }
            return clearText;
        }

        public static string Decrypt(string cipherText, string salt = "")
        {
            var key = EncryptionKeyBase + salt;
            // Throws FormatException if the input is not valid Base64.
            var cipherBytes = Convert.FromBase64String(cipherText);
            using (var encryptor = Aes.Create())
            {
                var pbkdf2 = new Rfc2898DeriveBytes(key, Encoding.ASCII.GetBytes("<salt-placeholder>"));
                encryptor.Key = pbkdf2.GetBytes(32);
                encryptor.IV = pbkdf2.GetBytes(16);
                using (var ms = new MemoryStream())
                {
                    using (var cs = new CryptoStream(ms, encryptor.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(cipherBytes, 0, cipherBytes.Length);
                        cs.Close();
                    }
                    cipherText = Encoding.Unicode.GetString(ms.ToArray());
                }
            }
            return cipherText;
        }
    }
}
