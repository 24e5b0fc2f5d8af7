/*
 * Static helpers that each hold the shared provider lock while they run one license-provider
 * validation call and then force the current license's three status values. DeactivateLicense and
 * QueryLicenseStatus clear ResultText before the call and return whatever it holds afterwards, so
 * the validation call is the only thing between the reset and the read. ReactivateLicense sets the
 * statuses only when validation returns a non-null result. Each public entry point takes
 * CommandLicenseProvider.LicenseKeyProvider.SyncRoot, so these calls are serialized with the rest
 * of the licensing code.
 */
using System;
using System.Threading;
using Licensing;
namespace Activation
{
	internal class LicenseActivator
	{
		/// <summary>
		/// Output slot for the two string-returning methods. It is reset to "" under the lock
		/// before each validation call, so a call that writes nothing yields an empty string rather
		/// than text left over from an earlier call.
		/// </summary>
		internal static string ResultText;

		/// <summary>
		/// Shows the string-table message and always returns false, so a caller can report the
		/// denial and return the result in one step.
		/// </summary>
		public static bool ShowDenialNotice()
		{
			CommandLicenseProvider.LicenseKeyProvider.ShowMessage(Integrity.StringTable.GetString(90944));
			return false;
		}

		public static bool ShowDenialWarning()
		{
			CommandLicenseProvider.LicenseKeyProvider.ShowMessage(Integrity.StringTable.GetString(91076));
			return false;
		}

		/// <summary>
		/// The lockTaken form of Monitor.Enter sets flag only once the lock is actually held, so
		/// the finally block releases only a lock that was taken. All three statuses are set to
		/// Deactivated after the validation call whatever it returned.
		/// </summary>
		public static string DeactivateLicense()
		{
			bool flag = false;
			string result;
			object syncRoot = null;
			try
			{
				Monitor.Enter(syncRoot = CommandLicenseProvider.LicenseKeyProvider.SyncRoot, ref flag);
				LicenseActivator.ResultText = "";
				new CommandLicenseProvider.LicenseKeyProvider().ValidateLicense(null, Type.GetTypeFromHandle(Metadata.TypeHandles.Resolve(33554664)), null, true, false, true, false, "", "", null, false, false, false);
				LicenseGate.GetCurrentLicense().SetLicenseStatus(IntelliLock.Licensing.LicenseStatus.Deactivated);
				LicenseGate.GetCurrentLicense().SetActivationStatus(IntelliLock.Licensing.LicenseStatus.Deactivated);
				LicenseGate.GetCurrentLicense().SetValidationStatus(IntelliLock.Licensing.LicenseStatus.Deactivated);
				result = LicenseActivator.ResultText;
			}
			finally
			{
				if (flag)
				{
					Monitor.Exit(syncRoot);
				}
			}
			return result;
		}

		/// <summary>
		/// Matches DeactivateLicense except that the eighth validation argument is a hardware id
		/// built from the six flags instead of "". The statuses still end as Deactivated.
		/// </summary>
		public static string QueryLicenseStatus(bool option1, bool option2, bool option3, bool option4, bool option5, bool option6)
		{
			bool flag = false;
			string result;
			object obj = null;
			try
			{
				Monitor.Enter(obj = CommandLicenseProvider.LicenseKeyProvider.SyncRoot, ref flag);
				LicenseActivator.ResultText = "";
				new CommandLicenseProvider.LicenseKeyProvider().ValidateLicense(null, Type.GetTypeFromHandle(Metadata.TypeHandles.Resolve(33554664)), null, true, false, true, false, CommandLicenseProvider.LicenseKeyProvider.BuildHardwareId(option1, option2, option3, option4, option5, option6), "", null, false, false, false);
				LicenseGate.GetCurrentLicense().SetLicenseStatus(IntelliLock.Licensing.LicenseStatus.Deactivated);
				LicenseGate.GetCurrentLicense().SetActivationStatus(IntelliLock.Licensing.LicenseStatus.Deactivated);
				LicenseGate.GetCurrentLicense().SetValidationStatus(IntelliLock.Licensing.LicenseStatus.Deactivated);
				result = LicenseActivator.ResultText;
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

		public static bool ReactivateLicense(string reactivationCode)
		{
			object obj = null;
			bool flag = false;
			bool result;
			try
			{
				Monitor.Enter(obj = CommandLicenseProvider.LicenseKeyProvider.SyncRoot, ref flag);
				// A non-null validation result is the only success signal: all three statuses
				// become Reactivated and the method returns true. A null result returns false and
				// leaves the statuses as they were.
				if (new CommandLicenseProvider.LicenseKeyProvider().ValidateLicense(null, Type.GetTypeFromHandle(Metadata.TypeHandles.Resolve(33554664)), null, true, false, false, true, reactivationCode, "", null, false, false, false) != null)
				{
					LicenseGate.GetCurrentLicense().SetLicenseStatus(IntelliLock.Licensing.LicenseStatus.Reactivated);
					LicenseGate.GetCurrentLicense().SetActivationStatus(IntelliLock.Licensing.LicenseStatus.Reactivated);
					LicenseGate.GetCurrentLicense().SetValidationStatus(IntelliLock.Licensing.LicenseStatus.Reactivated);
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

		public LicenseActivator()
		{
			Bootstrap.Initializer.Initialize();
		}

		/// <summary>
		/// Hashes the base64 public key token of the resolved type's assembly together with the
		/// second argument. On a mismatch it loops on Halt forever, so type initialization never
		/// finishes and no static member of this class becomes usable.
		/// </summary>
		static LicenseActivator()
		{
			if (Integrity.StringTable.ComputeHash(Convert.ToBase64String(Type.GetTypeFromHandle(Metadata.TypeHandles.Resolve(33554664)).Assembly.GetName().GetPublicKeyToken()), "e3mu0BwiBQ") != "UFn3PWNTz606XQtTW3LoCX3KgAccMT/dOdiOhVr9HYE=")
			{
				while (true)
				{
					Integrity.StringTable.Halt();
				}
			}
			Bootstrap.Initializer.Initialize();
			LicenseActivator.ResultText = "";
		}
	}
}
