/*
 * Checks that a string made of a base64 payload, a colon and a base64 signature was signed with
 * the private key matching the public RSA key held in xmlKey. It returns the payload as text only
 * when the signature verifies. The key is loaded once, in the static constructor, into a shared
 * provider that every call uses.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Brivevan.Cs.Lib.Data
{
    public class RSAVerifier
    {
        private static string xmlKey = @"<RSAKeyValue><Modulus>zSGQ/ducBdQrGMFamQ+Bq5TFMaCmKRKvWqFeNC1aoN2g2OqSpGEf63IXMOfkFU1lgQbtGE0AmJbBYujiUrQw6oShLv3mvNXUJrVc4yVAdksr9GPiPQbh2Zk0ww6+F3JH3zP907TTAVWn/DWtx4Mx0nqLcvpGZiEsDgyLsge6mpsaH8TRHBoz8usAVQ2g/xy9L1AZOkIswWAlClmPFqBi8cV2hSb6UKZ3u9Ht+gTGKvLSbgtTqzdspEDnnU0F7fNa5es0G12Sa5DVEdc5ak/xC9s5YVnNIZDTQXjxtG6FuoUiiB+hrf8t89BV56iotkP+L2VUAARy8r0ZqxFmBTyRc/qb5bKNlNXi7obstEvU/WOcBztLQED/B6ZYWqrs8gQ/qt+1rJoCoCbWdvSZVL1c+dA5taFpcPyZj0UyPcz1IGW6dk6omQifi24JPcviTbngZYkTXDu8L6lIjkXPfzS29rkWKC8wHoI3GfLXL8t1XL3nubUAlSiKd3i1XacnJX57pjF0chPbvOIZdSmsw6FTTFdJFpNMW9X/bJN1PaWo/hDoCNhqkBOdEnMQe7WrLfVGv6Qn8+f2qS9AHer5DeMw/0M8Cvq+yCQ2H4omgbPcRCWARGb8GPj4/F9/QKBPMHdGN8JJOlZFKB1mk8ooy6zB4CrjWP6zCCavbSIrTtfjr4k=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
        private static RSACryptoServiceProvider rsa;

        static RSAVerifier()
        {
            rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(xmlKey);
        }

        public static string VerifyAndDecode(string fullString)
        {
            // Base64 has no ':' character, so exactly two parts are expected, and anything else
            // returns null unchecked. Malformed base64 in either part makes FromBase64String throw
            // a FormatException, which is not caught here.
            string[] parts = fullString.Split(new Char[] { ':' });
            if (parts.Length != 2)
            {
                return null;
            }

            byte[] encodedBytes = Convert.FromBase64String(parts[0]);
            byte[] signature = Convert.FromBase64String(parts[1]);

            // The signature must cover the raw payload bytes hashed with MD5. The payload is then
            // read as UTF-16 little-endian text.
            if (rsa.VerifyData(encodedBytes, "MD5", signature))
            {
                return Encoding.Unicode.GetString(encodedBytes);
            }

            Log.LogWarningLowLevel("License", "License signature could not be verified, falling back to Device licensing");
            return null;
        }
    }
}
