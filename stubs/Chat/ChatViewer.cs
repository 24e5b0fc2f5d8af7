// Stand-in for Automation.Util.Chat.ChatViewer (the product's support chat). The chat service is not part
// of this build: starting a chat tells the user it cannot be reached.
using System.Windows.Forms;

namespace Automation.Util.Chat
{
    public static class ChatViewer
    {
        public static void StartChat(string context)
        {
            MessageBox.Show("The chat service cannot be reached (" + context + ").", "Chat", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
