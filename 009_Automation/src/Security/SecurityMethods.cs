using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Security
{
    /// <summary>Decrypts the text of legacy report files (Rijndael, the key also serving as IV, base64 input).</summary>
    internal class SecurityMethods
    {
        public string DecryptString(string cipherText, string key)
        {
            byte[] keyBytes = Encoding.UTF8.GetBytes(key);
            using (RijndaelManaged rijndael = new RijndaelManaged())
            using (ICryptoTransform transform = rijndael.CreateDecryptor(keyBytes, keyBytes))
            {
                byte[] data = Convert.FromBase64String(cipherText);
                return Encoding.UTF8.GetString(transform.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
