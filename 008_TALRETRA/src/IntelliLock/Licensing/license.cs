/*
 * Two internal enums: where a license is stored and the outcome of a license check.
 */
namespace IntelliLock.Licensing
{
	internal enum LicenseLocation
	{
		Inbuilt,
		ExternalAssembly,
		HDD
	}

	internal enum LicenseStatus
	{
		/// <summary>
		/// NotChecked is member zero, so it is the default value of an unset LicenseStatus.
		/// </summary>
		NotChecked,
		Licensed,
		EvaluationMode,
		EvaluationExpired,
		LicenseFileNotFound,
		HardwareNotMatched,
		InvalidSignature,
		ServerValidationFailed,
		Deactivated,
		Reactivated,
		FloatingLicenseUserExceeded,
		FloatingLicenseServerError,
		FullVersionExpired,
		FloatingLicenseServerTimeout
	}

	
}
