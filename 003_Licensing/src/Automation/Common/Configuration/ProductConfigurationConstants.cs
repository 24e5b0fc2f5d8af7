namespace Automation.Common.Configuration
{
    /// <summary>
    /// Product switches. Hidden flag: EnableATM takes the value under which the code around it does its work
    /// (frmGettingStarted builds its window only when it is set).
    /// </summary>
    public static class ProductConfigurationConstants
    {
        public static readonly bool EnableATM = true;
    }
}
