/*
 * String hashing and symmetric encryption helpers. One gives the MD5 of UTF-8 text as lowercase
 * hex. The other does DES round trips that turn UTF-8 text into Base64 ciphertext and back again.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ALVOFEN.Utility
{
    public class EncryptToMD5
    {
        /// <summary>
        /// UTF8字节的MD5,32位小写十六进制
        /// </summary>
        public static string Encrypt(string str)
        {
            using (MD5 md5 = MD5.Create())
            {
                // BitConverter gives pairs such as "0A-1B". Removing the dashes and lowering the
                // case yields 32 hex characters.
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(str))).Replace("-", "").ToLower();
            }
        }
    }

    /// <summary>
    /// DES加解密(密钥取前8个字节,向量同密钥),密文为Base64
    /// </summary>
    public class EncryptToDES
    {
        public const string DefaultKey = "YOUR_DES_KEY";

        public static string Encrypt(string str)
        {
            return Encrypt(str, DefaultKey);
        }

        public static string Encrypt(string str, string key)
        {
            // A null input is encrypted as an empty string.
            byte[] data = Encoding.UTF8.GetBytes(str ?? string.Empty);
            return Convert.ToBase64String(Transform(data, key, true));
        }

        public static string Decrypt(string str)
        {
            // Null or empty ciphertext returns an empty string without calling DES.
            if (string.IsNullOrEmpty(str)) return string.Empty;
            return Encoding.UTF8.GetString(Transform(Convert.FromBase64String(str), DefaultKey, false));
        }

        private static byte[] Transform(byte[] data, string key, bool encrypt)
        {
            byte[] k = new byte[8];
            // Only the first eight UTF-8 bytes of the key are used, so keys that share those bytes
            // behave the same.
            Array.Copy(Encoding.UTF8.GetBytes(key), k, Math.Min(8, Encoding.UTF8.GetByteCount(key)));
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider { Key = k, IV = k })
            using (ICryptoTransform t = encrypt ? des.CreateEncryptor() : des.CreateDecryptor())
            {
                // TransformFinalBlock applies and removes the padding, so input of any length
                // works. Decrypting with a different key, or with damaged data, throws.
                return t.TransformFinalBlock(data, 0, data.Length);
            }
        }
    }
}
