/*
 * Fetches feature switches from the server's CloudFeature endpoint and stores them in the local
 * cloud-feature configuration, filtering chat switches by trial status and certificate type. It
 * then refreshes the static data-analytics flags from that configuration. IntilializeCloudFeatures
 * is the entry point and sets IsTrial and certType before UpdateSettings reads them. A failed or
 * empty response skips the loop and leaves the stored values as they were.
 */
using ElveRo.RestService;
using Automation.Common;
using Automation.Util.Configuration;
 using Newtonsoft.Json;
 using RestSharp;
 using System;
 using System.Collections.Generic;
 using System.Net;

namespace TALRETRA.Main
{
    public class CloudFeatures
    {
        /// <summary>
        /// These defaults apply until IntilializeCloudFeatures assigns both fields from Routines.
        /// </summary>
        bool IsTrial = true;
        Automation.Common.Routines.CertificateTypes certType;


        public void IntilializeCloudFeatures()
        {
            //Connect to server and fetch cloud features setting
            //if connection not available, we will use the default settings
            AARestClient client = new AARestClient();
            AARestRequest request = new AARestRequest("api/CloudFeature", Method.GET);
            IRestResponse response = client.Execute(request);
            IsTrial = Automation.Common.Routines.IsTrialVersion();
            certType = Automation.Common.Routines.GetCertificateType();

            if (response.StatusCode == HttpStatusCode.OK && !string.IsNullOrEmpty(response.Content))
            {
                List<Automation.Util.Configuration.CloudFeatureConfig> cloudFeatures = JsonConvert.DeserializeObject(response.Content, typeof(List<Automation.Util.Configuration.CloudFeatureConfig>)) as List<Automation.Util.Configuration.CloudFeatureConfig>;

                for (int i = 0; i < cloudFeatures.Count; i++)
                {
                    // Names are lowercased for matching; a false return means the feature is not a
                    // chat one, so it is stored under its original name.
                    if (!UpdateSettings(cloudFeatures[i].Name.ToLower(), cloudFeatures[i].ON.ToString(), 4))
                    {
                        Automation.Util.Configuration.CloudFeatureConfiguration.SetValue("CloudFeature", cloudFeatures[i].Name, cloudFeatures[i].ON.ToString());
                    }

                }



            }

            UpdateDataAnalyticsSettings();
        }

        bool UpdateSettings(String Key, String Value, Int32 LengthToCheck = 4)
        {
            string keyToCheck = string.Empty;

            // Math.Min keeps Substring in range for short keys: "ui" with LengthToCheck 4 takes
            // Substring(0, 2), is not "chat", and returns false.
            if (Key.Substring(0, Math.Min(Key.Length, LengthToCheck)).ToLower() == "chat")
            {
                if (IsTrial)
                {
                    keyToCheck = "chattrial" + certType.ToString().ToLower() + "portal";
                }
                else
                {
                    keyToCheck = "chat" + certType.ToString().ToLower() + "portal";
                }
            }
            else
            {
                return false;
            }
            // Chat keys for another trial state or certificate type return true without being
            // stored, so they are dropped.
            if (Key.Equals(keyToCheck))
            {
                // When chat is enabled locally, the server value is ignored and "1" is stored
                // instead.
                if (ManageChatFeature())           
                    return true;
                       
                Automation.Util.Configuration.CloudFeatureConfiguration.SetValue("CloudFeature", "Chat", Value);
                
                Automation.Util.Configuration.FeatureAvailability.IsChatEnabledForProduct = Convert.ToBoolean(Value);
            }
            return true;
        }

        bool ManageChatFeature()
        {
            if (Automation.Common.Routines.IsChatEnabled)
            {
                Automation.Util.Configuration.CloudFeatureConfiguration.SetValue("CloudFeature", "Chat", "1");
                
                Automation.Util.Configuration.FeatureAvailability.IsChatEnabledForProduct = true;
                return true;
            }

            return false;
        }

        void UpdateDataAnalyticsSettings()
        {
            // Each flag reads its stored value with the current flag as fallback;
            // Convert.ToBoolean throws a FormatException for any text other than "True" or "False"
            // in any case.
            Automation.Util.Configuration.FeatureAvailability.IsDataAnalyticsEnabled = Convert.ToBoolean(Automation.Util.Configuration.CloudFeatureConfiguration.GetValue("CloudFeature", "DataAnalytics", Automation.Util.Configuration.FeatureAvailability.IsDataAnalyticsEnabled.ToString()));
            Automation.Util.Configuration.FeatureAvailability.IsCloudDashboardDataAnalyticsEnabled = Convert.ToBoolean(Automation.Util.Configuration.CloudFeatureConfiguration.GetValue("CloudFeature", "DataAnalyticsDashboard", Automation.Util.Configuration.FeatureAvailability.IsCloudDashboardDataAnalyticsEnabled.ToString()));
        }
    }
}
