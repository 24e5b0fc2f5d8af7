using IntelliLock.Licensing;

namespace LicenseModel
{
    /// <summary>The licence, activation and validation status of the assembly.</summary>
    internal class LicenseState
    {
        internal LicenseStatus LicenseStatus = LicenseStatus.NotChecked;
        internal LicenseStatus ActivationStatus = LicenseStatus.NotChecked;
        internal LicenseStatus ValidationStatus = LicenseStatus.NotChecked;

        internal void SetLicenseStatus(LicenseStatus status) { LicenseStatus = status; }

        internal void SetActivationStatus(LicenseStatus status) { ActivationStatus = status; }

        internal void SetValidationStatus(LicenseStatus status) { ValidationStatus = status; }
    }
}
