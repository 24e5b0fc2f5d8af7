// Stands in for the cloud single-sign-on service's request (not part of this product): a token is valid when the
// sign-on endpoint (http://127.0.0.1:8002/sso/validate by default) answers 200 for it.
using System;
using System.Net;

namespace Automation.SSO
{
    public class SSORequest
    {
        public static string ValidateUrl = "http://127.0.0.1:8002/sso/validate";

        public bool IsValidToken(string token)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(ValidateUrl + "?token=" + Uri.EscapeDataString(token ?? string.Empty));
                request.Timeout = 3000;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                    return response.StatusCode == HttpStatusCode.OK;
            }
            catch (WebException)
            {
                return false;
            }
        }
    }
}
