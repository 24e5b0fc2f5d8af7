using System.Diagnostics;
using Automation.Common.Configuration;
using Automation.Util.Configuration;

namespace Automation.Util.Chat
{
    /// <summary>
    /// Live chat with the product's support: opens the chat page configured for the chat context
    /// (Common/WebLinks/Chat.&lt;context&gt;) in the default browser.
    /// </summary>
    public static class ChatViewer
    {
        public static void StartChat(string chatContext)
        {
            string url = ProductConfiguration.GetValue(ProductComponents.Common, "WebLinks", "Chat." + chatContext, WebLinksConfiguration.DefaultURL);
            Process.Start(url);
        }
    }
}
