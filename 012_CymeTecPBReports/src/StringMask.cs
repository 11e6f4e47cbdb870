using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace CymeTec.PBReports
{
    /// <summary>
    /// Encrypts the stored SQL Server password with a symmetric key. Key and IV are kept here and
    /// saved Base64-encoded beside the ciphertext; Encrypt makes them when none are set.
    /// </summary>
    public static class StringMask
    {
        public static byte[] Key;
        public static byte[] InitialValue;

        public static string Encrypt(string text)
        {
            using (Aes aes = Aes.Create())
            {
                if (Key == null || InitialValue == null)
                {
                    Key = aes.Key;
                    InitialValue = aes.IV;
                }
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(Key, InitialValue), CryptoStreamMode.Write))
                    {
                        byte[] data = Encoding.UTF8.GetBytes(text);
                        cs.Write(data, 0, data.Length);
                    }
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        public static string Decrypt(string text)
        {
            using (Aes aes = Aes.Create())
            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, aes.CreateDecryptor(Key, InitialValue), CryptoStreamMode.Write))
                {
                    byte[] data = Convert.FromBase64String(text);
                    cs.Write(data, 0, data.Length);
                }
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }
    }
}
