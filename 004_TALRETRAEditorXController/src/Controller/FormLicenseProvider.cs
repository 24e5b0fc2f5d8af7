/*
 * Licence provider of the editor's dialogs, with the same logic as CipherLicenseProvider (003):
 * GetLicense computes the licence status from disk. A refusal saved in the licence folder stands (a
 * saved grant is not taken, since nothing here can tell it from a hand-written one); otherwise no
 * licence file gives LicenseFileNotFound, and a licence file gives InvalidSignature, since the
 * vendor's key is not in the pieces and no file can be verified. Licensed, EvaluationMode and
 * LicenseFileNotFound are granted (the product's own gates and licence dialogs then decide); every
 * other status is refused.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;

namespace Licensing
{
    public class FormLicenseProvider : LicenseProvider
    {
        private static readonly object SyncRoot = new object();
        private static readonly string[] GrantedStatuses = { "Licensed", "EvaluationMode", "LicenseFileNotFound" };

        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            lock (SyncRoot)
            {
                string status = ReadStatusFromDisk(type);
                if (GrantedStatuses.Contains(status))
                {
                    return new GrantedLicense(status);
                }
                if (allowExceptions)
                {
                    throw new LicenseException(type, instance, status);
                }
                return null;
            }
        }

        /// <summary>The status the files on disk give: a saved refusal, else whether a licence file is found.</summary>
        private string ReadStatusFromDisk(Type type)
        {
            string licenseFileName = GetType().Assembly.GetName().Name + ".license";
            string licenseFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Licensing");
            string statusFile = Path.Combine(licenseFolder, licenseFileName + ".status");
            string saved = File.Exists(statusFile) ? File.ReadAllText(statusFile).Trim() : null;
            if (saved != null && !GrantedStatuses.Contains(saved))
            {
                return saved;
            }
            string[] folders =
            {
                type == null || type.Assembly.IsDynamic ? null : Path.GetDirectoryName(type.Assembly.Location),
                AppDomain.CurrentDomain.BaseDirectory,
                AppDomain.CurrentDomain.SetupInformation.PrivateBinPath,
                licenseFolder,
            };
            bool found = folders.Where(f => !string.IsNullOrEmpty(f)).Any(f => File.Exists(Path.Combine(f, licenseFileName)));
            return found ? "InvalidSignature" : "LicenseFileNotFound";
        }

        private class GrantedLicense : License
        {
            private readonly string key;

            public GrantedLicense(string status) { key = status; }

            public override string LicenseKey { get { return key; } }

            public override void Dispose() { }
        }
    }
}
