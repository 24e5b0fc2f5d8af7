// Stand-in for the ElveRo notification library's set-up (not part of this product): the running product's
// facts and the name of the notifications store below the application folder.
using System;

namespace ElveRo.Notification.Core
{
    public static class Constants
    {
        public const string NotificationSQLiteDBFile = "Notifications";
    }

    public static class Shared
    {
        public static string ProductVersion { get; private set; }
        public static string ProductType { get; private set; }

        public static void Initialize(string licenseValue, string productVersion, string buildNo, Enum productType, Enum certificateType, bool isAddonSupported)
        {
            ProductVersion = productVersion + "." + buildNo;
            ProductType = productType.ToString();
        }
    }
}
