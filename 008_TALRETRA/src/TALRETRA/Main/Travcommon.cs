namespace TALRETRA.Main
{
    /// <summary>Programs installed beside the client.</summary>
    public static class Travcommon
    {
        public const string EnterpriseBotAgentName = "BotAgent.exe";
    }
}
