using System.IO;
using System.Security.Cryptography;

namespace TALRETRA.Main
{
    /// <summary>
    /// The MD5 checksum of a file, as the control room computes it for the files it keeps.
    /// </summary>
    public class CheckSum
    {
        public byte[] ComputeHash(Stream stream)
        {
            using (MD5 md5 = MD5.Create())
            {
                return md5.ComputeHash(stream);
            }
        }
    }
}
