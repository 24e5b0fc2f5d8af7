using System;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using IntelliLock.Licensing;

namespace CommandLicenseProvider
{
    /// <summary>
    /// Licence provider of the assembly's licensed classes. The licence is looked for as given (key or bytes), in the
    /// licence context and in the licence file; its status is computed from what is found. With no licence at all
    /// the status is LicenseFileNotFound and a licence carrying that status is granted, so that the product's own
    /// gates (certificate type, licence dialogs) decide. Licence data that cannot be verified (this build holds no
    /// verification key) is an invalid signature, and a deactivation request deactivates: both are refused.
    /// </summary>
    internal class LicenseKeyProvider : LicenseProvider
    {
        internal static readonly object SyncRoot = new object();

        internal static byte[] LicenseData;

        // Set from a verified licence only; no licence is verified in this build.
        internal static byte[] CipherKey;

        internal static byte[] CipherIV;

        internal static LicenseStatus Status = LicenseStatus.NotChecked;

        internal const string LicenseFileBaseName = "Automation";

        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            return ValidateLicense(context, type, instance, allowExceptions, false, false, false, "", "", null, false, false, false) as License;
        }

        internal object ValidateLicense(LicenseContext context, Type type, object instance, bool allowExceptions,
            bool activate, bool deactivate, bool reactivate, string hardwareIdOrCode, string licenseKey, byte[] licenseBytes,
            bool reserved, bool verifyBlock, bool processBlock)
        {
            lock (SyncRoot)
            {
                byte[] data = licenseBytes;
                if (data == null && !string.IsNullOrEmpty(licenseKey))
                {
                    data = DecodeKey(licenseKey);
                }
                if (data == null && context != null && type != null)
                {
                    string saved = context.GetSavedLicenseKey(type, null);
                    if (!string.IsNullOrEmpty(saved))
                    {
                        data = DecodeKey(saved);
                    }
                }
                if (data == null)
                {
                    string name = GetLicenseFileName(LicenseFileBaseName);
                    foreach (string path in new string[] { GetPrimaryPath(name), GetFallbackPath(name) })
                    {
                        if (File.Exists(path))
                        {
                            data = File.ReadAllBytes(path);
                            break;
                        }
                    }
                }

                if (deactivate)
                {
                    Status = LicenseStatus.Deactivated;
                }
                else if (data == null || data.Length == 0)
                {
                    Status = LicenseStatus.LicenseFileNotFound;
                }
                else
                {
                    Status = LicenseStatus.InvalidSignature;
                }

                if (Status == LicenseStatus.LicenseFileNotFound && !verifyBlock && !processBlock && !activate && !reactivate)
                {
                    return new KeyLicense(type == null ? "" : type.FullName, Status);
                }
                if (allowExceptions && type != null)
                {
                    throw new LicenseException(type, instance, Status.ToString());
                }
                return null;
            }
        }

        internal static byte[] DecodeKey(string key)
        {
            try
            {
                return Convert.FromBase64String(key.Trim());
            }
            catch (FormatException)
            {
                return null;
            }
        }

        internal static string GetLicenseFileName(string name)
        {
            return name + ".license";
        }

        internal static string GetPrimaryPath(string fileName)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
        }

        internal static string GetFallbackPath(string fileName)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), fileName);
        }

        internal static void WriteLicenseFile(string path, byte[] data)
        {
            File.WriteAllBytes(path, data);
        }

        internal static void ShowMessage(string text)
        {
            MessageBox.Show(text);
        }

        /// <summary>Hardware id: MD5 over the machine facts selected by the six flags.</summary>
        internal static string BuildHardwareId(bool machineName, bool userName, bool osVersion, bool processorCount, bool systemDirectory, bool clrVersion)
        {
            StringBuilder facts = new StringBuilder();
            if (machineName) facts.Append(Environment.MachineName);
            if (userName) facts.Append(Environment.UserName);
            if (osVersion) facts.Append(Environment.OSVersion.VersionString);
            if (processorCount) facts.Append(Environment.ProcessorCount);
            if (systemDirectory) facts.Append(Environment.SystemDirectory);
            if (clrVersion) facts.Append(Environment.Version);
            using (MD5 md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(facts.ToString()))).Replace("-", "");
            }
        }

        /// <summary>The hardware id in groups of four characters.</summary>
        internal static string FormatLabel(bool machineName, bool userName, bool osVersion, bool processorCount, bool systemDirectory, bool clrVersion)
        {
            string id = BuildHardwareId(machineName, userName, osVersion, processorCount, systemDirectory, clrVersion);
            StringBuilder label = new StringBuilder();
            for (int i = 0; i < id.Length; i += 4)
            {
                label.Append(i == 0 ? "" : "-").Append(id.Substring(i, 4));
            }
            return label.ToString();
        }

        internal class KeyLicense : License
        {
            private readonly string key;

            internal readonly LicenseStatus Status;

            internal KeyLicense(string key, LicenseStatus status)
            {
                this.key = key;
                Status = status;
            }

            public override string LicenseKey { get { return key; } }

            public override void Dispose() { }
        }

        internal class KeyedCipher
        {
            private readonly byte[] key;

            internal KeyedCipher(string key)
            {
                this.key = Encoding.UTF8.GetBytes(key);
            }

            internal byte[] ComputeHash(byte[] data)
            {
                using (HMACSHA256 hmac = new HMACSHA256(key))
                {
                    return hmac.ComputeHash(data);
                }
            }
        }
    }
}
