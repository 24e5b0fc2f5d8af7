/*
 * The parts of CipherLicenseProvider that the pieces call but do not hold; the same logic as
 * ActivatingLicenseProvider (005). GetLicense computes the licence status from disk: a refusal saved
 * there stands (a saved grant is not taken, since nothing here can tell it from a hand-written one);
 * otherwise no licence file gives LicenseFileNotFound, and a licence file gives InvalidSignature, since
 * the vendor's key (KeyBuffer, PayloadBytes) is not in the pieces and no file can be verified.
 * Licensed, EvaluationMode and LicenseFileNotFound are granted (the product's own gates and licence
 * dialogs then decide); every other status is refused.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Numerics;
using System.Security.Cryptography;
using System.Text;
using IntelliLock.Licensing;

namespace Licensing
{
    internal partial class CipherLicenseProvider
    {
        private static readonly string LicenseFileName = typeof(CipherLicenseProvider).Assembly.GetName().Name + ".license";
        private static readonly string LicenseFolder = Path.DirectorySeparatorChar + "Licensing" + Path.DirectorySeparatorChar;
        private static readonly LicenseStatus[] GrantedStatuses = { LicenseStatus.Licensed, LicenseStatus.EvaluationMode, LicenseStatus.LicenseFileNotFound };

        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            lock (SyncRoot)
            {
                eEh01SaIioco9XWS2j.LicenseHolder holder = (eEh01SaIioco9XWS2j.LicenseHolder)GetLicenseToken();
                SetLicenseStatus(holder, ReadStatusFromDisk(type));
                SetLicenseLocation(holder, LicenseLocation.HDD);
                return CheckLicense(holder, type, instance, allowExceptions);
            }
        }

        /// <summary>The status the files on disk give: a saved refusal, else whether a licence file is found.</summary>
        internal static LicenseStatus ReadStatusFromDisk(Type type)
        {
            LicenseStatus saved;
            string statusFile = eLiXOuoTep(LicenseFileName + ".status");
            if (File.Exists(statusFile) && Enum.TryParse(File.ReadAllText(statusFile).Trim(), out saved) && !GrantedStatuses.Contains(saved))
            {
                return saved;
            }
            return FindLicenseFile(type) == null ? LicenseStatus.LicenseFileNotFound : LicenseStatus.InvalidSignature;
        }

        /// <summary>Grants a licence for the states the product runs in, refuses the others.</summary>
        internal static License CheckLicense(eEh01SaIioco9XWS2j.LicenseHolder holder, Type type, object instance, bool allowExceptions)
        {
            LicenseStatus status = GetLicenseStatus(holder);
            if (GrantedStatuses.Contains(status))
            {
                return new GrantedLicense(status);
            }
            if (allowExceptions)
            {
                throw new LicenseException(type, instance, status.ToString());
            }
            return null;
        }

        private class GrantedLicense : License
        {
            private readonly string key;

            public GrantedLicense(LicenseStatus status) { key = status.ToString(); }

            public override string LicenseKey { get { return key; } }

            public override void Dispose() { }
        }

        private static string FindLicenseFile(Type type)
        {
            string[] folders =
            {
                type == null || type.Assembly.IsDynamic ? null : Path.GetDirectoryName(type.Assembly.Location),
                e3LXryThhB(""),
                AppDomain.CurrentDomain.SetupInformation.PrivateBinPath,
                Path.GetDirectoryName(eLiXOuoTep(LicenseFileName)),
            };
            return folders.Where(f => !string.IsNullOrEmpty(f)).Select(f => e28bJridHO(f, LicenseFileName)).FirstOrDefault(File.Exists);
        }

        /// <summary>The licence file's text, or null when there is none.</summary>
        internal static object es1bhQMipV()
        {
            string file = FindLicenseFile(null);
            return file == null ? null : File.ReadAllText(file);
        }

        /// <summary>The record lives under HKCU; true would move it to HKLM.</summary>
        internal static bool IsLicenseRevoked()
        {
            return false;
        }

        internal static string e28bJridHO(string first, string second)
        {
            return Path.Combine(first, second);
        }

        /// <summary>A hidden string reads as its fixed token (see Localization.Resources2).</summary>
        internal static string eKwbQh0xvn(string text)
        {
            return "S" + text;
        }

        internal static uint evgbTmkZu7(string first, string second, string third)
        {
            byte[] hash = MD5.Create().ComputeHash(Encoding.Unicode.GetBytes(first + second + third));
            return BitConverter.ToUInt32(hash, 0);
        }

        /// <summary>The machine's hardware ID: the MD5 of the hardware strings chosen, in hex.</summary>
        internal static string GetFingerprint(bool machine, bool processor, bool adapter, bool platform, bool domain, bool system)
        {
            StringBuilder text = new StringBuilder();
            if (machine) text.Append(Environment.MachineName);
            if (processor) text.Append(Environment.ProcessorCount).Append(Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER"));
            if (adapter) text.Append(NetworkInterface.GetAllNetworkInterfaces().Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .OrderBy(n => n.Id).Select(n => n.GetPhysicalAddress().ToString()).FirstOrDefault());
            if (platform) text.Append(Environment.OSVersion.Platform);
            if (domain) text.Append(Environment.UserDomainName);
            if (system) text.Append(Environment.Is64BitOperatingSystem);
            byte[] hash = MD5.Create().ComputeHash(Encoding.Unicode.GetBytes(text.ToString()));
            return string.Concat(hash.Select(b => b.ToString("X2")));
        }

        internal static string eaWXsViqjs(string name)
        {
            return e28bJridHO(Path.GetDirectoryName(GetEntryAssemblyPath()) ?? "", name);
        }

        internal static string eLiXOuoTep(string name)
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + LicenseFolder + name;
        }

        internal static string e3LXryThhB(string name)
        {
            return e28bJridHO(AppDomain.CurrentDomain.BaseDirectory, name);
        }

        private static bool epSXMCODjP(int feature, KeyBlockValidator settings)
        {
            return settings != null && settings.ActivationList != null && settings.ActivationList.Contains(feature);
        }

        internal static string GetEntryAssemblyPath()
        {
            System.Reflection.Assembly entry = System.Reflection.Assembly.GetEntryAssembly();
            return entry == null ? "" : entry.Location;
        }

        internal static void ShowMessage(string message)
        {
            try
            {
                System.Windows.Forms.MessageBox.Show(message);
            }
            catch
            {
            }
        }

        /// <summary>Turns key data into the key the record cipher uses: its MD5.</summary>
        internal class KeyTransformer
        {
            internal byte[] eG5DfdAdLn(byte[] data)
            {
                return MD5.Create().ComputeHash(data);
            }
        }

        // The enforcement timers (expiry, usage, daily usage, floating-licence heartbeat) and their stops.
        internal class LicenseCheckA { internal static LicenseCheckA instance; internal System.Threading.Timer timer; internal void eB24QoSNCo() { if (timer != null) timer.Dispose(); instance = null; } }
        internal class LicenseCheckB { internal static LicenseCheckB instance; internal System.Threading.Timer timer; internal void eZKDVLjqnS() { if (timer != null) timer.Dispose(); instance = null; } }
        internal class LicenseCheckC { internal static LicenseCheckC instance; internal System.Threading.Timer timer; internal void esCDkkmUXe() { if (timer != null) timer.Dispose(); instance = null; } }
        internal class LicenseCheckD { internal static LicenseCheckD instance; internal System.Threading.Timer timer; internal void e7y4uYts38() { if (timer != null) timer.Dispose(); instance = null; } }

        /// <summary>What the activation service's asynchronous call completes with.</summary>
        internal class LicenseEventArgs : AsyncCompletedEventArgs
        {
            private readonly object[] results;

            internal LicenseEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
            {
                this.results = results;
            }

            public byte[] LicenseData()
            {
                RaiseExceptionIfNecessary();
                return (byte[])results[0];
            }
        }

        private partial class KeyBlockValidator
        {
            /// <summary>The block's first 16 bytes are the MD5 of the rest.</summary>
            internal bool ePSJAtlONK(byte[] data)
            {
                return data != null && data.Length > 16 && MD5.Create().ComputeHash(data, 16, data.Length - 16).SequenceEqual(data.Take(16));
            }

            /// <summary>The block's first 20 bytes are the SHA-1 of the rest.</summary>
            internal bool eiKJXN0tqR(byte[] data)
            {
                return data != null && data.Length > 20 && SHA1.Create().ComputeHash(data, 20, data.Length - 20).SequenceEqual(data.Take(20));
            }
        }

        /// <summary>A non-negative multi-precision integer, for the licence signature's modular arithmetic.</summary>
        private partial class ArithmeticHelpers
        {
            private readonly BigInteger value;

            private ArithmeticHelpers(BigInteger value) { this.value = value; }

            public uint[] Digits
            {
                get
                {
                    byte[] bytes = value.ToByteArray();
                    uint[] digits = new uint[Math.Max(1, (bytes.Length + 3) / 4)];
                    for (int i = 0; i < bytes.Length; i++) digits[i / 4] |= (uint)bytes[i] << (8 * (i % 4));
                    int length = digits.Length;
                    while (length > 1 && digits[length - 1] == 0) length--;
                    return digits.Take(length).ToArray();
                }
            }

            public uint Length { get { return (uint)Digits.Length; } }

            public static implicit operator ArithmeticHelpers(int value) { return new ArithmeticHelpers(value); }
            public static implicit operator ArithmeticHelpers(uint value) { return new ArithmeticHelpers(value); }
            public static uint operator %(ArithmeticHelpers a, uint modulus) { return (uint)(a.value % modulus); }
            public static bool operator ==(ArithmeticHelpers a, uint b) { return a.value == b; }
            public static bool operator !=(ArithmeticHelpers a, uint b) { return a.value != b; }
            public static ArithmeticHelpers operator *(ArithmeticHelpers a, ArithmeticHelpers b) { return new ArithmeticHelpers(a.value * b.value); }
            public override bool Equals(object obj) { return obj is ArithmeticHelpers && ((ArithmeticHelpers)obj).value == value; }
            public override int GetHashCode() { return value.GetHashCode(); }

            public static ArithmeticHelpers[] DivRem(ArithmeticHelpers dividend, ArithmeticHelpers divisor)
            {
                BigInteger remainder;
                BigInteger quotient = BigInteger.DivRem(dividend.value, divisor.value, out remainder);
                return new ArithmeticHelpers[] { new ArithmeticHelpers(quotient), new ArithmeticHelpers(remainder) };
            }

            internal class ModularReducer
            {
                private readonly BigInteger modulus;

                public ModularReducer(ArithmeticHelpers modulus) { this.modulus = modulus.value; }

                public ArithmeticHelpers Subtract(ArithmeticHelpers a, ArithmeticHelpers b)
                {
                    return new ArithmeticHelpers(((a.value - b.value) % modulus + modulus) % modulus);
                }
            }
        }
    }
}
