/*
 * Lock-guarded validation calls on raw license blocks, plus symmetric AES-style CBC encryption
 * that uses the provider's shared key and IV. VerifyLicenseBlock and ProcessLicenseBlock pass the
 * data as the tenth validation argument and differ only in which of the last two flags is set.
 * ProcessLicenseBlock returns the static ProcessedBytes, which it resets to an empty array first.
 * The static constructor runs the same assembly-token hash check as the other classes before
 * anything here can run.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
namespace Encryption
{
	internal class CipherHelper
	{
		/// <summary>
		/// Starts as an empty array rather than null, both in the static constructor and at the
		/// start of each ProcessLicenseBlock call, so callers get a zero-length array when the
		/// validation call stores nothing.
		/// </summary>
		internal static byte[] ProcessedBytes;

		/// <summary>
		/// Returns true only when validation, run with the twelfth flag set, yields a non-null
		/// result.
		/// </summary>
		public static bool VerifyLicenseBlock(byte[] data)
		{
			object obj = null;
			bool flag = false;
			bool result;
			try
			{
				Monitor.Enter(obj = CommandLicenseProvider.LicenseKeyProvider.SyncRoot, ref flag);
				if (new CommandLicenseProvider.LicenseKeyProvider().ValidateLicense(null, Type.GetTypeFromHandle(Metadata.TypeHandles.Resolve(33554664)), null, true, false, false, false, "", "", data, false, true, false) != null)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			finally
			{
				if (flag)
				{
					Monitor.Exit(obj);
				}
			}
			return result;
		}

		public static byte[] ProcessLicenseBlock(byte[] data)
		{
			CipherHelper.ProcessedBytes = new byte[0];
			bool flag = false;
			object obj = null;
			try
			{
				Monitor.Enter(obj = CommandLicenseProvider.LicenseKeyProvider.SyncRoot, ref flag);
				new CommandLicenseProvider.LicenseKeyProvider().ValidateLicense(null, Type.GetTypeFromHandle(Metadata.TypeHandles.Resolve(33554664)), null, true, false, false, false, "", "", data, false, false, true);
			}
			finally
			{
				if (flag)
				{
					Monitor.Exit(obj);
				}
			}
			// The value is read after the lock is released.
			return CipherHelper.ProcessedBytes;
		}

		public static byte[] EncryptData(byte[] data)
		{
			byte[] array = data;
			byte[] array2 = array;
			// RijndaelManaged uses a 128-bit block and PKCS7 padding by default, so the output is
			// always padded up to the next multiple of 16. For example, 20 bytes encrypt to 32,
			// and exactly 16 bytes also become 32 because a full pad block is added.
			RijndaelManaged rijndaelManaged = new RijndaelManaged();
			rijndaelManaged.Mode = CipherMode.CBC;
			ICryptoTransform transform = rijndaelManaged.CreateEncryptor(CommandLicenseProvider.LicenseKeyProvider.CipherKey, CommandLicenseProvider.LicenseKeyProvider.CipherIV);
			MemoryStream memoryStream = new MemoryStream();
			CryptoStream cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Write);
			cryptoStream.Write(array2, 0, array2.Length);
			// FlushFinalBlock writes the padded last block. Without it the final partial block
			// would be missing from memoryStream.
			cryptoStream.FlushFinalBlock();
			array = memoryStream.ToArray();
			memoryStream.Close();
			return array;
		}

		public static byte[] DecryptData(byte[] data)
		{
			byte[] result;
			try
			{
				byte[] array = data;
				RijndaelManaged rijndaelManaged = new RijndaelManaged();
				rijndaelManaged.Mode = CipherMode.CBC;
				ICryptoTransform transform = rijndaelManaged.CreateDecryptor(CommandLicenseProvider.LicenseKeyProvider.CipherKey, CommandLicenseProvider.LicenseKeyProvider.CipherIV);
				MemoryStream memoryStream = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Write);
				cryptoStream.Write(array, 0, array.Length);
				cryptoStream.FlushFinalBlock();
				byte[] result2 = memoryStream.ToArray();
				memoryStream.Close();
				cryptoStream.Close();
				result = result2;
			}
			catch
			{
				result = null;
			}
			return result;
		}

		public static byte[] ComputeKeyHash()
		{
			// MD5 always yields 16 bytes, whatever the length of the key text.
			MD5 mD = new MD5CryptoServiceProvider();
			byte[] result = mD.ComputeHash(CipherHelper.GetUnicodeKeyBytes());
			return result;
		}

		internal static byte[] GetUnicodeKeyBytes()
		{
			// Encoding.Unicode is UTF-16 little-endian, so each BMP character becomes two bytes
			// before hashing.
			return Encoding.Unicode.GetBytes(Integrity.StringTable.GetString(91208));
		}

		public CipherHelper()
		{
			Bootstrap.Initializer.Initialize();
		}

		static CipherHelper()
		{
			if (Integrity.StringTable.ComputeHash(Convert.ToBase64String(Type.GetTypeFromHandle(Metadata.TypeHandles.Resolve(33554665)).Assembly.GetName().GetPublicKeyToken()), "eZRutrLAIA") != "oD/SV/U2EYMDO2E5ExhoRBc2DMs6IM09LCFK/hy2G+0=")
			{
				while (true)
				{
					Integrity.StringTable.Halt();
				}
			}
			Bootstrap.Initializer.Initialize();
			CipherHelper.ProcessedBytes = new byte[0];
		}
	}
}
