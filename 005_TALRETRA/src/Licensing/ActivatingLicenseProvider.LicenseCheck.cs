/*
 * The parts of ActivatingLicenseProvider that the pieces call but do not hold: GetLicense, the paths and
 * checksums, the hardware strings, and the settings-block checks. GetLicense computes the licence status
 * from disk: a refusal saved by the expiry/heartbeat paths (SaveStatusToDisk) stands (a saved grant is not
 * taken, since nothing here can tell it from a hand-written one); otherwise no licence file gives
 * LicenseFileNotFound, and a licence file gives InvalidSignature, since the vendor's public key
 * (PublicKeyBlob) is not in the pieces and no file can be verified. Licensed, EvaluationMode and
 * LicenseFileNotFound are granted (the product's own gates and licence dialogs then decide); every other
 * status is refused.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using IntelliLock.Licensing;

namespace Licensing
{
	internal partial class ActivatingLicenseProvider
	{
		private static readonly LicenseStatus[] GrantedStatuses = { LicenseStatus.Licensed, LicenseStatus.EvaluationMode, LicenseStatus.LicenseFileNotFound };

		static ActivatingLicenseProvider()
		{
			LockObject = new object();
			HashLock = new object();
			ValueTable = new System.Collections.SortedList();
			KeyTable = new System.Collections.SortedList();
			LicenseeName = typeof(ActivatingLicenseProvider).Assembly.GetName().Name + ".license";
			LicenseKey = typeof(ActivatingLicenseProvider).Assembly.GetName().Name;
		}

		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
		{
			lock (LockObject)
			{
				LicenseClient client = (LicenseClient)GetResourceStore();
				LicenseStatus status = ReadStatusFromDisk(type);
				client.SetLicenseStatus(status);
				client.SetLicenseLocation(LicenseLocation.HDD);
				return CheckLicense(client, type, instance, allowExceptions);
			}
		}

		/// <summary>The status the files on disk give: a saved refusal, else whether a licence file is found.</summary>
		internal static LicenseStatus ReadStatusFromDisk(Type type)
		{
			LicenseStatus saved;
			string statusFile = GetDataPath(LicenseeName + ".status");
			if (File.Exists(statusFile) && Enum.TryParse(File.ReadAllText(statusFile).Trim(), out saved) && !GrantedStatuses.Contains(saved))
			{
				return saved;
			}
			return LoadLicenseKey(type) == null ? LicenseStatus.LicenseFileNotFound : LicenseStatus.InvalidSignature;
		}

		/// <summary>Grants a licence for the states the product runs in, refuses the others.</summary>
		internal static License CheckLicense(LicenseClient client, Type type, object instance, bool allowExceptions)
		{
			LicenseStatus status = client.GetLicenseStatus();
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

		/// <summary>The licence file's text from the folders searched for it, or null when there is none.</summary>
		internal static object LoadLicenseKey(Type type = null)
		{
			string[] folders =
			{
				type == null ? null : Path.GetDirectoryName(Strings.PayloadUnpacker.GetAssemblyPath(type.Assembly).ToString()),
				GetConfigPath(""),
				AppDomain.CurrentDomain.SetupInformation.PrivateBinPath,
				Path.GetDirectoryName(GetDataPath(LicenseeName)),
			};
			foreach (string folder in folders.Where(f => !string.IsNullOrEmpty(f)))
			{
				string file = CombinePath(folder, LicenseeName);
				if (File.Exists(file))
				{
					return File.ReadAllText(file);
				}
			}
			return null;
		}

		internal static string CombinePath(string first, string second)
		{
			return Path.Combine(first, second);
		}

		/// <summary>A hidden string reads as its fixed token (see Strings.PayloadUnpacker).</summary>
		internal static string DecodeString(string text)
		{
			return "S" + text;
		}

		internal static uint ComputeChecksum(string first, string second, string third)
		{
			byte[] hash = MD5.Create().ComputeHash(System.Text.Encoding.Unicode.GetBytes(first + second + third));
			return BitConverter.ToUInt32(hash, 0);
		}

		internal static string GetLicensePath(string name)
		{
			return CombinePath(Path.GetDirectoryName(GetAppLocation()), name);
		}

		internal static string GetDataPath(string name)
		{
			return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + LicenseConstants.LicenseFolder + name;
		}

		internal static string GetConfigPath(string name)
		{
			return CombinePath(AppDomain.CurrentDomain.BaseDirectory, name);
		}

		private static bool IsFeatureEnabled(int feature, LicenseSettings settings)
		{
			return settings != null && settings.Modules != null && settings.Modules.Contains(feature);
		}

		internal static bool CompareBytes(byte[] first, byte[] second, int firstOffset, int secondOffset, int count)
		{
			if (first == null || second == null || first.Length < firstOffset + count || second.Length < secondOffset + count) return false;
			for (int i = 0; i < count; i++)
			{
				if (first[firstOffset + i] != second[secondOffset + i]) return false;
			}
			return true;
		}

		internal static void WriteLicenseFile(string directory, string name, string data)
		{
			File.WriteAllBytes(CombinePath(directory, name), System.Text.Encoding.Unicode.GetBytes(data));
		}

		// The hardware strings the machine code hashes, read by managed means (WMI and iphlpapi are not
		// served under Mono).
		private static string eiLKREAulU() { return Environment.MachineName; }
		private static string enoKs4vukF() { return Environment.ProcessorCount + Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER"); }
		private static string ercKkcUhor() { return PhysicalAddress(); }
		private static string e1TKF7PMK1() { return Environment.OSVersion.Platform.ToString(); }
		private static string eVmKJx1a5X() { return Environment.UserDomainName; }
		private static string eyIKiS6WHF() { return Environment.Is64BitOperatingSystem.ToString(); }
		private static string eanKXYxUXc() { return Environment.SystemPageSize.ToString(); }
		private static string eXTKWlhS1c() { return Path.GetPathRoot(Environment.SystemDirectory); }
		private static string eVAK33OYFc() { return Environment.OSVersion.VersionString; }

		private static string PhysicalAddress()
		{
			NetworkInterface adapter = NetworkInterface.GetAllNetworkInterfaces()
				.Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
				.OrderBy(n => n.Id).FirstOrDefault();
			return adapter == null ? "" : adapter.GetPhysicalAddress().ToString();
		}

		private partial class LicenseSettings
		{
			internal bool ShowExpiredMessage;

			/// <summary>The block's first 16 bytes are the MD5 of the rest.</summary>
			internal bool VerifyPrimaryChecksum(byte[] data)
			{
				return data != null && data.Length > 16 && CompareBytes(MD5.Create().ComputeHash(data, 16, data.Length - 16), data, 0, 0, 16);
			}

			/// <summary>The block's first 20 bytes are the SHA-1 of the rest.</summary>
			internal bool VerifySecondaryChecksum(byte[] data)
			{
				return data != null && data.Length > 20 && CompareBytes(SHA1.Create().ComputeHash(data, 20, data.Length - 20), data, 0, 0, 20);
			}
		}

		internal partial class ActivationService
		{
			internal delegate void ActivationCompletedEventHandler(object sender, ActivationCompletedEventArgs e);

			private ActivationCompletedEventHandler invokeCompletedHandler;

			internal event ActivationCompletedEventHandler ActivationCompleted
			{
				add { invokeCompletedHandler += value; }
				remove { invokeCompletedHandler -= value; }
			}
		}
	}
}
