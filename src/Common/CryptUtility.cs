using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Common
{
    /// <summary>
    /// Encrypts the stored database password: AES with a key made from the given text by SHA-256,
    /// a new IV each time written before the cipher text, all in Base64.
    /// </summary>
    public static class CryptUtility
    {
        public static string Encrypt(string sText, string sKey)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = MakeKey(sKey);
                using (MemoryStream ms = new MemoryStream())
                {
                    ms.Write(aes.IV, 0, aes.IV.Length);
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] data = Encoding.UTF8.GetBytes(sText);
                        cs.Write(data, 0, data.Length);
                    }
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        /// <summary>
        /// Nothing stored, or a value that does not decrypt with this key, gives "".
        /// </summary>
        public static string Decrypt(string sText, string sKey)
        {
            try
            {
                byte[] data = Convert.FromBase64String(sText);
                using (Aes aes = Aes.Create())
                {
                    byte[] iv = new byte[aes.BlockSize / 8];
                    Array.Copy(data, iv, iv.Length);
                    using (ICryptoTransform dec = aes.CreateDecryptor(MakeKey(sKey), iv))
                    {
                        return Encoding.UTF8.GetString(dec.TransformFinalBlock(data, iv.Length, data.Length - iv.Length));
                    }
                }
            }
            catch (Exception)
            {
                return "";
            }
        }

        private static byte[] MakeKey(string sKey)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return sha.ComputeHash(Encoding.UTF8.GetBytes(sKey));
            }
        }
    }
}
