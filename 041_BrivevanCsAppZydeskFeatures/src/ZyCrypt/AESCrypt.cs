using System;
using System.Security.Cryptography;
using System.Text;

namespace Brivevan.Cs.Lib.ZyCrypt
{
    /// <summary>
    /// An AES-128 key and IV derived from a pass phrase, a salt and a base IV (PBKDF2 with SHA-1,
    /// the usual Java PBKDF2WithHmacSHA1 derivation).
    /// </summary>
    public class AESKeySet
    {
        public readonly byte[] Key;
        public readonly byte[] IV;

        public AESKeySet(string passPhrase, string salt, string baseIV)
        {
            using (var derive = new Rfc2898DeriveBytes(passPhrase, Encoding.UTF8.GetBytes(salt), 1000))
            {
                Key = derive.GetBytes(16);
            }
            IV = new byte[16];
            byte[] iv = Encoding.UTF8.GetBytes(baseIV);
            Array.Copy(iv, IV, Math.Min(iv.Length, IV.Length));
        }
    }

    /// <summary>
    /// AES-128 in CBC mode with PKCS#5 padding ("AES/CBC/PKCS5Padding" in Java terms); the
    /// ciphertext is carried as Base64.
    /// </summary>
    public static class AESCrypt
    {
        public static string javaAES128Encrypt(string plain, AESKeySet key)
        {
            using (Aes aes = Create(key))
            using (ICryptoTransform t = aes.CreateEncryptor())
            {
                byte[] b = Encoding.UTF8.GetBytes(plain);
                return Convert.ToBase64String(t.TransformFinalBlock(b, 0, b.Length));
            }
        }

        public static string javaAES128Decrypt(string cipher, AESKeySet key)
        {
            using (Aes aes = Create(key))
            using (ICryptoTransform t = aes.CreateDecryptor())
            {
                byte[] b = Convert.FromBase64String(cipher);
                return Encoding.UTF8.GetString(t.TransformFinalBlock(b, 0, b.Length));
            }
        }

        private static Aes Create(AESKeySet key)
        {
            Aes aes = Aes.Create();
            aes.KeySize = 128;
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            aes.Key = key.Key;
            aes.IV = key.IV;
            return aes;
        }
    }
}
