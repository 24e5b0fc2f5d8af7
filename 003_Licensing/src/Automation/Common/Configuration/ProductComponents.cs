namespace Automation.Common.Configuration
{
    /// <summary>Component under which a configuration value is kept.</summary>
    public enum ProductComponents
    {
        None, AASYSTEM, APPLICATION, AREC, Assembler, AutoLogin, BotInsightWorkshop, CUSTOMERSERVICE, Client, Common,
        Communicator, ControlRoom, Core, Designer, Editor, EditorX, Enterprise, Enterprise_DevStudio, EventWatcherConsole,
        General, IDE, IdleTimeOut, License, MIQ, Main, Notification, Options, PACKAGE, Player, ProductCore, ProductName,
        RoboServer, Server, Service, Studio, TaskEditor, TaskEditorAndPlayer
    }
}
