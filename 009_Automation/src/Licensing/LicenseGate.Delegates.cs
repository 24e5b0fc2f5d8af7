namespace Licensing
{
    internal partial class LicenseGate
    {
        internal delegate void LicenseEventHandler();

        public delegate void LicenseStatusHandler();
    }
}
