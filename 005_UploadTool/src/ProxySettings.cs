/*
 * Holds the user's proxy settings, which are serialized to XML attributes, and builds HTTP clients
 * and requests that use them. The password is kept only in encrypted form, and the Password
 * property encrypts or decrypts it on access. From the settings, a private lazily built IWebProxy
 * is made: the system default proxy, or one built from Url and the bypass list. Changing
 * UseSystemProxy, Url or BypassLocal clears it so the next use rebuilds it. GetProxy asks that
 * proxy which proxy applies to a given address. It maps ws and wss addresses to http and https
 * first, and returns null when the request should go direct.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace UploadTool
{
    [XmlType]
    public class ProxySettings
    {
        [XmlAttribute, DefaultValue("")]
        public string Username { get; set; } = "";

        /// <summary>
        /// Only the encrypted text is written to XML, and it is still named "Password" there.
        /// </summary>
        [XmlAttribute("Password"), DefaultValue("")]
        public string EncryptedPassword { get; set; } = "";

        [JsonIgnore, XmlIgnore]
        public string Password
        {
            get
            {
                // Empty or null passes through unchanged, so decryption is never attempted on an
                // empty value.
                if (string.IsNullOrEmpty(EncryptedPassword))
                    return EncryptedPassword;

                // Encrypt and Decrypt both receive the Username held at the moment of the call.
                return Encryption.Decrypt(EncryptedPassword, Username);
            }
            set
            {
                EncryptedPassword = string.IsNullOrEmpty(value)
                    ? value
                    : Encryption.Encrypt(value, Username);
            }
        }

        private bool _UseSystemProxy = true;
        [XmlAttribute, DefaultValue(true)]
        public bool UseSystemProxy
        {
            get => _UseSystemProxy;
            // Clearing the cache makes the next WebProxy read rebuild the proxy with the new
            // setting.
            set { _UseSystemProxy = value; _WebProxy = null; }
        }

        private string _Url = null;
        [XmlAttribute, DefaultValue("")]
        public string Url
        {
            get => _Url;
            set { _Url = value; _WebProxy = null; }
        }

        private bool _BypassLocal = true;
        [XmlAttribute, DefaultValue(true)]
        public bool BypassLocal
        {
            get => _BypassLocal;
            set { _BypassLocal = value; _WebProxy = null; }
        }

        [XmlElement] public string[] Bypass { get; set; } = null;
        private IWebProxy _WebProxy;

        [JsonIgnore, XmlIgnore]
        private IWebProxy WebProxy
        {
            get
            {
                if (_WebProxy == null)
                {
                    // Explicit credentials are used only when a user name is set; otherwise the
                    // process's default credentials are sent to the proxy.
                    var cred = (!string.IsNullOrEmpty(Username) && Password != null) ? new NetworkCredential(Username, Password) : (ICredentials)CredentialCache.DefaultCredentials;

                    if (UseSystemProxy)
                    {
                        // Uses the process-wide default proxy instance and assigns these
                        // credentials to it.
                        _WebProxy = WebRequest.DefaultWebProxy;
                        _WebProxy.Credentials = cred;
                    }
                    else try
                    {
                        // A null or malformed Url makes construction throw; the catch leaves the
                        // cache null, so no proxy is used and the build is retried on the next
                        // access.
                        _WebProxy = new WebProxy(new Uri(Url), _BypassLocal, Bypass?.ToArray(), cred);
                    }
                    catch { }
                }
                return _WebProxy;
            }
        }

        public HttpClient CreateHttpClient(string url)
        {
            // Proxy null alone means the system's default proxy, so UseProxy says whether there is one.
            var proxy = GetProxy(url);
            // The second argument makes the client dispose the handler along with itself.
            return new HttpClient(new HttpClientHandler() 
                {   Proxy = proxy, UseProxy = proxy != null
                },
                true);
        }
        public WebClient CreateWebClient(string url)
        {
            return new WebClient() { Proxy = GetProxy(url) };
        }
        public WebRequest CreateFileWebRequest(string url)
        {
            var req = WebRequest.Create(url);
            req.Proxy = GetProxy(url);
            return req;
        }

        public IWebProxy GetProxy(string url)
        {
            // A url that IsNullOrEmpty reports as empty yields no proxy; anything else must parse
            // as a Uri or the constructor throws.
            if (!url.IsNullOrEmpty())
                return GetProxy(new Uri(url));

            return null;
        }
        public IWebProxy GetProxy(Uri uri)
        {
            var builder = new UriBuilder(uri);
            // A scheme not in the table gives the default struct, whose Schema is null, and the
            // address is left unchanged.
            var scheme = AllowedSchemes.FirstOrDefault(s => string.Compare(s.Schema, uri.Scheme, true) == 0);
            if (scheme.Schema != null)
                builder.Scheme = scheme.IsHttps ? "https" : "http";

            var proxyUri = WebProxy?.GetProxy(builder.Uri);
            // A proxy that hands back the address itself means a direct connection, so null is
            // returned; otherwise a new proxy is built with the cached proxy's credentials and no
            // local bypass.
            return (proxyUri == null || proxyUri.AbsoluteUri == builder.Uri.AbsoluteUri) ? null : new WebProxy(proxyUri, false, null, WebProxy.Credentials);
        }
        private struct sSchema
        {
            public string Schema;
            public bool IsHttps;
        }

        /// <summary>
        /// Each scheme here is compared case-insensitively with the request's scheme.
        /// </summary>
        private static sSchema[] AllowedSchemes = new[]
        {
            new sSchema() { Schema="https", IsHttps = true },
            new sSchema() { Schema="http", IsHttps = false },
            new sSchema() { Schema="wss", IsHttps = true },
            new sSchema() { Schema="ws", IsHttps = false }
        };
    }
}
