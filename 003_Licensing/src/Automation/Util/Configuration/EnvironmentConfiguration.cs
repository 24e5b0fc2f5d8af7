using Automation.Common.Configuration;

namespace Automation.Util.Configuration
{
    /// <summary>
    /// Addresses of the environment's sites, kept in the product configuration (Common/Environment/&lt;link&gt;).
    /// </summary>
    public static class EnvironmentConfiguration
    {
        public enum LinkName { CumulusIntegration }

        public static string GetLinkURL(LinkName link)
        {
            return ProductConfiguration.GetValue(ProductComponents.Common, "Environment", link.ToString(), WebLinksConfiguration.DefaultURL);
        }
    }
}
