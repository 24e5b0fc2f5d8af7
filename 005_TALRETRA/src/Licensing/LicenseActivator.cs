using System;
using System.Net;

namespace Licensing
{
    /// <summary>
    /// Talks to the floating-licence server named by the key phrase (its address): SendRequest posts a
    /// request and returns the reply, or null when the server does not answer.
    /// </summary>
    internal class LicenseActivator
    {
        private readonly string keyPhrase;

        public LicenseActivator(string keyPhrase)
        {
            this.keyPhrase = keyPhrase;
        }

        public byte[] SendRequest(byte[] request)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    return client.UploadData(keyPhrase, (byte[])Encode(request));
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        public object Encode(byte[] data)
        {
            return System.Text.Encoding.ASCII.GetBytes(Convert.ToBase64String(data));
        }
    }
}
