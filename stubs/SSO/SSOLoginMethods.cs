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
    }
}
