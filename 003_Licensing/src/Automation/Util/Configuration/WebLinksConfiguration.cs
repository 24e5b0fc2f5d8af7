using Automation.Common.Configuration;

namespace Automation.Util.Configuration
{
    /// <summary>
    /// Web addresses the product opens, kept in the product configuration (Common/WebLinks/&lt;component&gt;.&lt;link&gt;).
    /// </summary>
    public static class WebLinksConfiguration
    {
        public enum ComponentName { Main, Client, Desktop, Designer, IDE, IF, Launchpad, Misc, Product, StartPage, Vulcan, eReport, AAExe, A2019ENT_LinksReferences }

        public enum LinkName
        {
            AA_CLOUD, HOMEPAGE, SUPPORT, Forum, Forums, OnlineCommunity, OnlineCommunityBotInsight, OnlineCommunityCommercial,
            AskExpertCommunityEdition, AskExpertEnterpriseEdition, AskExpertStarterEdition, BotInsightWhatIsBI, BuyLicense,
            ClientWorkManagerWhatIsCWM, GetLicenseFree, HyperlinkBotAgentCommunity, HyperlinkBotAgentSupport, HyperlinkCROAskExpert,
            HyperlinkCROCommunity, HyperlinkCROSupport, HyperlinkDesktopAskExpert, HyperlinkDesktopCommunity, HyperlinkDesktopMainWeb,
            HyperlinkDesktopSupport, HyperlinkDesktopTutorial, HyperlinkPlayerAskExpert, HyperlinkPlayerCommunity, HyperlinkPlayerSupport,
            LBL_BUYPREMIER, LBL_LEARNMORE, LearnMoreAboutAA, LearnMoreAboutAABotInsight, LearnMoreAboutAACommercial, OnlyPurchase,
            PricingAndLicense_BuyNow, PricingComparision, Pricing_EnterpiseAnalytics, Pricing_EnterpriseWithoutAnalytics,
            Pricing_WorkgroupWithAnalytics, ReadHelpFileXML, ReportManagerFeedback, ReportManagerHelp, SubscribeAndUpdateDevelopment,
            SubscribeAndUpdateDocumentation, SubscribeAndUpdateProduct, UpdateAll, UpdateInfo, UpdateMain, UpdateSecondary,
            UpdateSelected, UserLicensing, Vulcan_AADownload, Vulcan_GetLicenseDetails, WhatIsABotUsingRPA
        }

        /// <summary>Home page used for a link that is not configured.</summary>
        public const string DefaultURL = "https://www.elvero.com/";

        public static string GetLinkURL(ComponentName component, LinkName link)
        {
            return ProductConfiguration.GetValue(ProductComponents.Common, "WebLinks", component + "." + link, DefaultURL);
        }
    }
}
