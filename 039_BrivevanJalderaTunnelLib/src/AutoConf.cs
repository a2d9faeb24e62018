/*
 * Retrieves an RSA public key for a user from an HTTPS autoconfiguration service. GetRsaParameters
 * fetches the XML at the URI built by the constructor and tries to read a publicKey element from
 * it. If that fails, it reads a zymo element's serverUrl, requests that URL with an auth.getKey
 * query and reads the key from the second document. GetXmlDocument does every fetch synchronously.
 * Before the second fetch, a static framework setting for header parsing is switched on through
 * reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Numerics;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace Brivevan.Jaldera.TunnelLib
{
    public class AutoConf
    {
        /// <summary>
        /// Built once by either constructor; every GetRsaParameters call fetches from it again.
        /// </summary>
        private Uri autoconfUri;
        public AutoConf(System.Net.IPEndPoint serverEndPoint, string username)
        {
            autoconfUri = new UriBuilder("https", serverEndPoint.Address.ToString(), serverEndPoint.Port, "Autoconf/zymo", "username=" + username).Uri;
        }
        public AutoConf(string host, int port, string username)
        {
            autoconfUri = new UriBuilder("https", host, port, "Autoconf/zymo", "?username=" + username).Uri;
        }

        /// <summary>
        /// The result holds only Modulus and Exponent, so it can import a public key only. Errors
        /// from the first fetch propagate directly, and errors in the fallback stage are rethrown.
        /// </summary>
        public RSAParameters GetRsaParameters()
        {
            XDocument xDocument = GetXmlDocument(autoconfUri);
            try
            {
                // Any exception here sends control to the fallback below, for example First()
                // throwing when no publicKey element has a modulus attribute.
                return ExtractRSAParms(xDocument);
            }
            catch (Exception x)
            {
            }
            try
            {
                string autoconf2Uri = ExtractUri(xDocument);
                if (!autoconf2Uri.EndsWith("/"))
                    autoconf2Uri = autoconf2Uri + "/";
                autoconf2Uri = autoconf2Uri + "?auth.getKey";
                // Runs before the second request; its bool result is ignored. The flag is set on a
                // static settings instance, so it stays set for later requests as well.
                SetAllowUnsafeHeaderParsing();
                xDocument = GetXmlDocument(autoconf2Uri);
                return ExtractRSAParms(xDocument);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        private XDocument GetXmlDocument(Uri uri)
        {
            return GetXmlDocument(uri.ToString());
        }

        /// <summary>
        /// Blocks until the whole response body is copied, then decodes it as UTF-8 whatever
        /// charset the response declares; XDocument.Parse throws on malformed XML.
        /// </summary>
        private XDocument GetXmlDocument(string uri)
        {
            HttpWebRequest webRequest = (HttpWebRequest)HttpWebRequest.Create(uri);
            HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();
            Stream respStream = webResponse.GetResponseStream();

            byte[] buffer;
            using (MemoryStream content = new MemoryStream())
            {
                respStream.CopyTo(content);
                buffer = content.ToArray();
            }
            string s = Encoding.UTF8.GetString(buffer);
            return XDocument.Parse(s);
        }

        /// <summary>
        /// Reads the first modulus and publicExponent attributes found under any publicKey element,
        /// parsed as decimal integers.
        /// </summary>
        private RSAParameters ExtractRSAParms(XDocument xDocument)
        {
            RSAParameters rsaParameters = new RSAParameters();
            var Modulus = BigInteger.Parse(xDocument.Descendants("publicKey").Attributes("modulus").First().Value);
            var PublicExponent = BigInteger.Parse(xDocument.Descendants("publicKey").Attributes("publicExponent").First().Value);
            // ToByteArray is little-endian two's complement, so reversing gives big-endian order.
            // The first byte is then dropped: for a 2048-bit modulus, the top bit is set,
            // BigInteger adds a 0x00 sign byte, and 257 bytes shrink to 256.
            byte[] modulusBytes = Modulus.ToByteArray().Reverse().ToArray(); // C# donâ€™t like too big bytearrays, and needs signbit so we remove + & -1
            rsaParameters.Modulus = new byte[modulusBytes.Length - 1];
            // The exponent is not trimmed: 65537 gives bytes 01 00 01 in either order.
            rsaParameters.Exponent = PublicExponent.ToByteArray().Reverse().ToArray();
            Buffer.BlockCopy(modulusBytes, 1, rsaParameters.Modulus, 0, modulusBytes.Length - 1);
            return rsaParameters;
        }

        private string ExtractUri(XDocument xDocument)
        {
            // Throws InvalidOperationException when no zymo element carries a serverUrl attribute.
            return xDocument.Descendants("zymo").Attributes("serverUrl").First().Value;
        }

        /// <summary>
        /// Returns true only when the assembly, the internal type, its static Section instance and
        /// the private field were all found and the field was set; otherwise it returns false and
        /// changes nothing.
        /// </summary>
        static bool SetAllowUnsafeHeaderParsing()
        {
            //Get the assembly that contains the internal class
            Assembly aNetAssembly = Assembly.GetAssembly(typeof(System.Net.Configuration.SettingsSection));
            if (aNetAssembly != null)
            {                //Use the assembly in order to get the internal type for the internal class
                Type aSettingsType = aNetAssembly.GetType("System.Net.Configuration.SettingsSectionInternal");
                if (aSettingsType != null)
                {    //Use the internal static property to get an instance of the internal settings class.
                     //If the static instance isn't created allready the property will create it for us.
                    object anInstance = aSettingsType.InvokeMember("Section", BindingFlags.Static | BindingFlags.GetProperty | BindingFlags.NonPublic, null, null, new object[] { });
                    if (anInstance != null)
                    {            //Locate the private bool field that tells the framework is unsafe header parsing is allowed
                        FieldInfo aUseUnsafeHeaderParsing = aSettingsType.GetField("useUnsafeHeaderParsing", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (aUseUnsafeHeaderParsing != null)
                        {
                            aUseUnsafeHeaderParsing.SetValue(anInstance, true);
                            return true;
                        }
                    }
                }
            }
            return false;
        }
    }
}
