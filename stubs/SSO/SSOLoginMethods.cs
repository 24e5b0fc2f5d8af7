// Stand-in for ElveRo.SSO.UI.Login.SSOLoginMethods (the single sign-on client). The SSO login service is
// not part of this build, so a login cannot succeed: the user is told so and the login is refused.
using System.Windows.Forms;

namespace ElveRo.SSO.UI.Login
{
    public class SSOLoginMethods
    {
        /// <summary>Logs the user in through the SSO service; false when the login does not succeed.</summary>
        public bool Login(bool showMessages)
        {
            if (showMessages)
            {
                MessageBox.Show("The single sign-on service cannot be reached.", "Login", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return false;
        }

        /// <summary>Whether the session token of the cookie file is accepted by the SSO service.</summary>
        public bool IsValidateToken()
        {
            string token = Automation.SSO.CookieUtil.GetSessionToken();
            return !string.IsNullOrEmpty(token) && new Automation.SSO.SSORequest().IsValidToken(token);
        }

        /// <summary>The signed-in account (the cookie file's account id).</summary>
        public string RetrieveUserName()
        {
            return Automation.SSO.CookieUtil.GetAAID();
        }

        /// <summary>Ends the session: the cookie file goes.</summary>
        public void Logout()
        {
            if (Automation.SSO.CookieUtil.IsCookieFileExists())
                System.IO.File.Delete(Automation.SSO.CookieUtil.CookieFilePath);
        }
    }
}
