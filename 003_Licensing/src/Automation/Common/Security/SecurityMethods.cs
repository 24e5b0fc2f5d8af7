using System;
using System.Security.Cryptography;
using System.Text;

namespace Automation.Common.Security
{
    /// <summary>
    /// Encrypts the secrets the client keeps (option passwords, exported task packages) with AES (Rijndael, 128-bit blocks); the key and IV
    /// are derived from the pass phrase the caller names.
    /// </summary>
    public class SecurityMethods
    {
        public byte[] EncryptBytes(byte[] data, string passPhrase)
        {
            using (RijndaelManaged aes = Create(passPhrase))
            using (ICryptoTransform transform = aes.CreateEncryptor())
                return transform.TransformFinalBlock(data, 0, data.Length);
        }

        public byte[] DecryptBytes(byte[] data, string passPhrase)
        {
            using (RijndaelManaged aes = Create(passPhrase))
            using (ICryptoTransform transform = aes.CreateDecryptor())
                return transform.TransformFinalBlock(data, 0, data.Length);
        }

        public string EncryptString(string text, string passPhrase)
        {
            return Convert.ToBase64String(EncryptBytes(Encoding.UTF8.GetBytes(text ?? string.Empty), passPhrase));
        }

        public string DecryptString(string cipherText, string passPhrase)
        {
            if (string.IsNullOrEmpty(cipherText))
                return string.Empty;
            return Encoding.UTF8.GetString(DecryptBytes(Convert.FromBase64String(cipherText), passPhrase));
        }

        private static RijndaelManaged Create(string passPhrase)
        {
            byte[] phrase = Encoding.UTF8.GetBytes(passPhrase ?? string.Empty);
            RijndaelManaged aes = new RijndaelManaged();
            using (SHA256 sha = SHA256.Create())
                aes.Key = sha.ComputeHash(phrase);
            using (MD5 md5 = MD5.Create())
                aes.IV = md5.ComputeHash(phrase);
            return aes;
        }
    }
}
