// Names the WebSocket request reads its parameters, texts and checks by.
using Automation.Core.Shared;

namespace Automation.Core.TaskModel.RequestModel
{
    /// <summary>Parameter names of a WebSocket request (the same keys WebSocketRequest declares).</summary>
    internal static class ADVSCommandAttib
    {
        internal const string LName = "RequestName";
        internal const string RequestTime = "RequestTime";
        internal const string IsWSS = "IsWSS";
        internal const string RequestGroup = "RequestGroup";
        internal const string Delay = "Delay";
        internal const string RendezvousPoint = "RendezvousPoint";
        internal const string ContentType = "ContentType";
        internal const string FrameType = "FrameType";
        internal const string Message = "Message";
        internal const string Flags = "Flags";
        internal const string MaskedKey = "MaskedKey";
        internal const string Channel = "Channel";
    }

    internal static class Delimiters
    {
        internal const string Delim_Comma = ",";
        internal const string BooleanTrue = "True";
        internal const string BooleanTrueOption = "Yes";
        internal const string BooleanFalse = "False";
        internal const string Check = "Check";
        internal const string Uncheck = "Uncheck";
        internal const string HTMLBreakTag = "<br>";
        internal const string ExtExpFindString = "{[0-9]}";
        internal const string ErrorGroupMissing = "The command group is missing.";
        // Groups whose syntax commands may have no name: the expert groups of the catalogue.
        internal static string allowlist1 { get { return Common.MyXmlMap.GroupExpert_AAAgents; } }
        internal static string allowlist2 { get { return Common.MyXmlMap.GroupExpert_AAExpAssembly; } }
        internal static string allowlist3 { get { return Common.MyXmlMap.GroupExpert_AAMatlab; } }
        internal static string allowlist4 { get { return Common.MyXmlMap.GroupExpert_AAOffice; } }
        internal static string allowlist5 { get { return Common.MyXmlMap.GroupExpert_AASystem; } }
        internal static string allowlist6 { get { return Common.MyXmlMap.GroupExpert_AAWindows; } }
    }

    internal static class WebSocketKeyword
    {
        internal const string Image = "Image";
    }

    internal static class MyKeyword
    {
        internal const string Request = "request";
    }

    internal static class MyConstants
    {
        internal const string SpecOption1 = "1";
    }
}
