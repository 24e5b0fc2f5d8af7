using RestSharp;

namespace ElveRo.RestService
{
    /// <summary>A request to the product's cloud service (JSON).</summary>
    public class AARestRequest : RestRequest
    {
        public AARestRequest(string resource, Method method)
            : base(resource, method, DataFormat.Json)
        {
        }
    }
}
