using System;
using IntelliLock.Licensing;

namespace eEh01SaIioco9XWS2j
{
    /// <summary>
    /// What CipherLicenseProvider found about the licence: where it came from, its status (licence, hardware
    /// and evaluation), its limits and flags. One instance per process, handed out by LicenseKeyStore.
    /// </summary>
    internal class LicenseHolder
    {
        private LicenseLocation location = LicenseLocation.HDD;
        private LicenseStatus status = LicenseStatus.NotChecked, hardwareStatus = LicenseStatus.NotChecked, evaluationStatus = LicenseStatus.NotChecked;
        private bool activated, evaluation, validated, expiryEnforced, offlineAllowed, networkCheck, registered, valid;
        private bool trial, silent, validated2, expired, revoked, licenseFlag, checkedFlag, debug;
        private int executionLimit, trialDays, launchCount, retryCount;
        private string licenseKey;

        public int Executions { get; set; }
        public int ExpirationDays { get; set; }
        public int GlobalTime { get; set; }
        public int Instances { get; set; }
        public int Runtime { get; set; }
        public DateTime ExpirationDate { get; set; }
        public string LicenseServer { get; set; }
        public string HardwareID { get; set; }
        public bool FloatingLicense { get; set; }

        public void emcNie686H(LicenseLocation value) { location = value; }
        public LicenseLocation e2DNfc0XcL() { return location; }
        public void erhNThocWV(LicenseStatus value) { status = value; }
        public void ekpN4d72ET(LicenseStatus value) { hardwareStatus = value; }
        public void eL6NEZBnA7(LicenseStatus value) { evaluationStatus = value; }
        public LicenseStatus eDBN0hbgRK() { return status; }
        public void eUWEbYi7gJ(bool value) { activated = value; }
        public void erQNFe8uGw(bool value) { evaluation = value; }
        public void eSTNpTsGgF(bool value) { validated = value; }
        public void exqNr0nAM3(bool value) { expiryEnforced = value; }
        public void ecPNebSRO0(bool value) { offlineAllowed = value; }
        public void eHfEuAuhVp(bool value) { networkCheck = value; }
        public void eOwNHoPAPQ(bool value) { registered = value; }
        public void ex2NBglt9X(bool value) { valid = value; }
        public void ejBEDT4VRP(bool value) { trial = value; }
        public void eifEck3r4E(bool value) { silent = value; }
        public void exsEwn8BEU(bool value) { validated2 = value; }
        public void egjEGGfNPN(bool value) { expired = value; }
        public void e0TEy7JRib(bool value) { revoked = value; }
        public void eiEECNnL3B(bool value) { licenseFlag = value; }
        public void ecNEskv8RW(bool value) { checkedFlag = value; }
        public void e5WEnDIy6I(bool value) { debug = value; }
        public void eWkNZsZJ7V(int value) { executionLimit = value; }
        public void ec5N8HpNAU(int value) { trialDays = value; }
        public void eAINznvhb1(int value) { launchCount = value; }
        public void envE6t0MkK(int value) { retryCount = value; }
        public void egVN2bMast(string value) { licenseKey = value; }
        public object ecwEEeYLca() { return MemberwiseClone(); }
    }
}
