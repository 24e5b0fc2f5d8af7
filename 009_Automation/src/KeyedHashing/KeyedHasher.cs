/*
 * Wraps the provider's KeyedCipher so that a string key and a byte array give a hash in one call,
 * after the same assembly-token hash check used by the other classes.
 */
using System;
namespace KeyedHashing
{
	internal class KeyedHasher
	{
		public static byte[] ComputeKeyedHash(string key, byte[] data)
		{
			// A new cipher is built from the key on every call, so no key state is kept between
			// calls.
			CommandLicenseProvider.LicenseKeyProvider.KeyedCipher keyedCipher = new CommandLicenseProvider.LicenseKeyProvider.KeyedCipher(key);
			return keyedCipher.ComputeHash(data);
		}

		public KeyedHasher()
		{
			Bootstrap.Initializer.Initialize();
		}

		static KeyedHasher()
		{
			if (Integrity.StringTable.ComputeHash(Convert.ToBase64String(Type.GetTypeFromHandle(Metadata.TypeHandles.Resolve(33554666)).Assembly.GetName().GetPublicKeyToken()), "ecKuUaDCYK") != "uuMzDUlpGFWHt8uyLcj3B4aTAQfZmBS44fKB6VcU5aM=")
			{
				while (true)
				{
					Integrity.StringTable.Halt();
				}
			}
		}
	}
}
