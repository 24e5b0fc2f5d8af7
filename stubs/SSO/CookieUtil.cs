// Stands in for the cloud single-sign-on client's cookie store (not part of this product): the session token and
// the account id are lines of a cookie file in the user's application data.
using System;
using System.IO;

namespace Automation.SSO
{
    public static class CookieUtil
    {
        /// <summary>The cookie file: first line the session token, second line the account id.</summary>
        public static string CookieFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ElveRo", "sso.cookie");

        public static bool IsCookieFileExists()
        {
            return File.Exists(CookieFilePath);
        }

        public static string GetSessionToken()
        {
            return Line(0);
        }

        public static string GetAAID()
        {
            return Line(1);
        }

        private static string Line(int index)
        {
            if (!IsCookieFileExists())
                return string.Empty;
            string[] lines = File.ReadAllLines(CookieFilePath);
            return lines.Length > index ? lines[index].Trim() : string.Empty;
        }
    }
}
