namespace Automation.Util.Configuration
{
    /// <summary>
    /// One cloud feature switch as the cloud feature service sends it.
    /// </summary>
    public class CloudFeatureConfig
    {
        public string Name { get; set; }
        public bool ON { get; set; }
    }
}
