using RestSharp;

namespace ElveRo.RestService
{
    /// <summary>
    /// REST client of the product's cloud service; its address is the product setting Common/Cloud/RestServiceURL.
    /// </summary>
    public class AARestClient : RestClient
    {
        public AARestClient()
            : base(Automation.Common.Configuration.ProductConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.Common, "Cloud", "RestServiceURL", "http://127.0.0.1:8003/"))
        {
            Timeout = 5000;
        }
    }
}
