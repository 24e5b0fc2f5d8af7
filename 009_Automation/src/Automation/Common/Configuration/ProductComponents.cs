namespace Automation.Common.Configuration
{
    public enum ProductComponents
    {
        AASYSTEM, APPLICATION, AREC, Assembler, AutoLogin, BotInsightWorkshop, CUSTOMERSERVICE, Client, Common,
        Communicator, ControlRoom, Core, Designer, Editor, EditorX, Enterprise, EventWatcherConsole, General, IDE,
        IdleTimeOut, License, MIQ, Main, None, Notification, Options, PACKAGE, Player, ProductCore, ProductName,
        RoboServer, Server, Service, Studio, TaskEditor, TaskEditorAndPlayer
    }
}
