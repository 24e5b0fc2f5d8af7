/*
 * Returns a fingerprint string from CipherLicenseProvider while holding the provider's shared
 * InstanceLock, so concurrent callers run GetFingerprint one at a time.
 */
using System.Threading;

namespace Synchronization
{
    internal class KeyBuilder
    {
        public static string BuildSynchronizedKey(bool first, bool second, bool third, bool fourth, bool fifth, bool sixth)
        {
            bool lockTaken = false;
            string result;
            object lockObject = null;
            try
            {
                Monitor.Enter(lockObject = Licensing.CipherLicenseProvider.InstanceLock, ref lockTaken);
                // The arguments are reordered: second moves to the fourth slot, and third and
                // fourth each move up one.
                result = Licensing.CipherLicenseProvider.GetFingerprint(first, third, fourth, second, fifth, sixth);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(lockObject);
                }
            }
            return result;
        }
    }
}
