using System;
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text;

namespace Brivevan.Common.Utilities.Encryption
{
    /// <summary>
    /// The secret, salt and initialisation vector of one AES-128 key.
    /// </summary>
    public class AESKeySet
    {
        public readonly string Key;
        public readonly string Salt;
        public readonly string Iv;

        public AESKeySet(string key, string salt, string iv)
        {
            Key = key;
            Salt = salt;
            Iv = iv;
        }
    }

    /// <summary>
    /// AES-128 the way Java's standard recipe does it, so both sides read each other's values:
    /// the key is PBKDF2WithHmacSHA1(secret, salt, 65536 rounds, 128 bits), the cipher is
    /// AES/CBC/PKCS5Padding with the UTF-8 IV (zero padded to 16 bytes), and the text is Base64.
    /// Derived keys are cached, since the derivation is slow on purpose.
    /// </summary>
    public static class CryptoCacher
    {
        private static readonly ConcurrentDictionary<string, byte[]> DerivedKeys = new ConcurrentDictionary<string, byte[]>();

        public static string JavaAes128Encrypt(AESKeySet keySet, string plainText)
        {
            using (var aes = CreateAes(keySet))
            using (var encryptor = aes.CreateEncryptor())
            {
                var bytes = Encoding.UTF8.GetBytes(plainText ?? string.Empty);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }

        public static string JavaAes128Decrypt(AESKeySet keySet, string encryptedText)
        {
            using (var aes = CreateAes(keySet))
            using (var decryptor = aes.CreateDecryptor())
            {
                var bytes = Convert.FromBase64String(encryptedText);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }

        private static Aes CreateAes(AESKeySet keySet)
        {
            var aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            aes.Key = DerivedKeys.GetOrAdd(keySet.Key + "\0" + keySet.Salt, _ =>
            {
                using (var pbkdf2 = new Rfc2898DeriveBytes(keySet.Key, Encoding.UTF8.GetBytes(keySet.Salt), 65536))
                {
                    return pbkdf2.GetBytes(16);
                }
            });
            var iv = new byte[16];
            var ivBytes = Encoding.UTF8.GetBytes(keySet.Iv);
            Array.Copy(ivBytes, iv, Math.Min(ivBytes.Length, iv.Length));
            aes.IV = iv;
            return aes;
        }
    }
}
