using System;
using System.IO;
using IntelliLock.Licensing;

namespace Licensing
{
    /// <summary>
    /// What the provider found about the licence: where it came from, its status (licence, hardware and
    /// evaluation), its limits and flags. One instance per process, handed out by ResourceStore.
    /// </summary>
    internal class LicenseClient
    {
        private LicenseLocation location = LicenseLocation.HDD;
        private LicenseStatus status = LicenseStatus.NotChecked;
        private LicenseStatus hardwareStatus = LicenseStatus.NotChecked;
        private LicenseStatus evaluationStatus = LicenseStatus.NotChecked;
        private bool active, locked, verified, expired, registered, enabledFlag, shared, blocked;
        private bool offline, autoActivate, trialMode, strictCheck, silent, checkOnStart, verbose, persistent;
        private int executionLimit, expirationCounter, globalCounter, retryCount, daysUsed;
        private string licenseServerAddress;

        public int Executions { get; set; }
        public int ExpirationDays { get; set; }
        public int GlobalTime { get; set; }
        public int Instances { get; set; }
        public int Runtime { get; set; }
        public DateTime ExpirationDate { get; set; }
        public string LicenseServer { get; set; }
        public string HardwareID { get; set; }
        public bool FloatingLicense { get; set; }

        public LicenseLocation GetLicenseLocation() { return location; }
        public void SetLicenseLocation(LicenseLocation value) { location = value; }
        public LicenseStatus GetLicenseStatus() { return status; }
        public void SetLicenseStatus(LicenseStatus value) { status = value; }
        public void ApplyLicenseStatus(LicenseStatus value) { hardwareStatus = value; }
        public void UpdateLicenseStatus(LicenseStatus value) { evaluationStatus = value; }
        public void SetLicenseActive(bool value) { active = value; }
        public void SetLicenseLocked(bool value) { locked = value; }
        public void SetLicenseVerified(bool value) { verified = value; }
        public void SetLicenseExpired(bool value) { expired = value; }
        public void SetLicenseRegistered(bool value) { registered = value; }
        public void SetLicenseEnabledFlag(bool value) { enabledFlag = value; }
        public void SetLicenseShared(bool value) { shared = value; }
        public void SetLicenseBlocked(bool value) { blocked = value; }
        public void SetExecutionLimit(int value) { executionLimit = value; }
        public void SetExpirationCounter(int value) { expirationCounter = value; }
        public void SetGlobalCounter(int value) { globalCounter = value; }
        public object GetLicenseSnapshot() { return MemberwiseClone(); }

        public void egIGMpxJvC(string value) { licenseServerAddress = value; }
        public void emkIQp7wrR(bool value) { offline = value; }
        public void eL5Ikt22oW(bool value) { autoActivate = value; }
        public void eiVIvueued(bool value) { trialMode = value; }
        public void eZ7IrPTOuH(bool value) { strictCheck = value; }
        public void ePMIfuLyei(bool value) { silent = value; }
        public void eNsIiJFxXW(bool value) { checkOnStart = value; }
        public void eEwIJQewT7(bool value) { verbose = value; }
        public void eoZIpnijMQ(int value) { retryCount = value; }
        public void eDjI6DY57C(bool value) { persistent = value; }

        // The names the enforcement timers use.
        public LicenseLocation GetLocation() { return GetLicenseLocation(); }
        public LicenseStatus GetStatus() { return GetLicenseStatus(); }
        public void SetStatus(LicenseStatus value) { SetLicenseStatus(value); }
        public void SetDaysUsed(int value) { daysUsed = value; }

        /// <summary>Keeps the status on disk, where GetLicense reads it back.</summary>
        public void SaveStatusToDisk(LicenseStatus value)
        {
            SetLicenseStatus(value);
            string file = ActivatingLicenseProvider.GetDataPath(ActivatingLicenseProvider.LicenseeName + ".status");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, value.ToString());
        }

        /// <summary>A licence embedded in an assembly cannot be rewritten: the status holds for this process.</summary>
        public void SaveStatusToAssembly(LicenseStatus value)
        {
            SetLicenseStatus(value);
        }
    }
}
