namespace Automation.Common.Communication
{
    /// <summary>
    /// One message between the editor and the player it debugs: an action and its named parameters.
    /// </summary>
    public class Message
    {
        public enum Actions
        {
            BreakPointOccured, ClosePlayer, CmdExecuted, DebugDone, DebugStarted, Hook, InitializeVariables,
            NavigateCmnd, ShutDownDebugger, SingleStep, SnapPoint, TrackVariables, View
        }

        public Message()
        {
            Parameters = new SerializableDictionary<string, string>();
        }

        public Actions ActionName { get; set; }

        public SerializableDictionary<string, string> Parameters { get; set; }
    }
}
