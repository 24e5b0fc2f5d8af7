/*
 * Checks the server address, port, user name and password entered for a client login, one field
 * per method. Each method shows an informational message box captioned with the product title and
 * returns false when its check fails, and returns true otherwise. Only the IP format check can be
 * told to stay silent.
 */
namespace TALRETRA.Main.Validations
{
    using System;
    using System.Net;
    using System.Windows.Forms;

    public class ClientLogin
    {
        public bool ValidateBlankIpAddress(string ipAddress)
        {
            if (string.IsNullOrEmpty(ipAddress))
            {
                System.Windows.Forms.MessageBox.Show("Please specify IP Address or Host Name of the Server to connect", Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }
        
        public bool ValidateIpAddressFormat(string ipAddress, bool showErrMsg = true)
        {
            int dotCount;
            
            if (!IPAddress.TryParse(ipAddress, out IPAddress parsed))
            {
                if(showErrMsg)
                    System.Windows.Forms.MessageBox.Show("The IP Address you have entered is Invalid. Please enter valid IP(v4) address in the format nnn.nnn.nnn.nnn", Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            else
            {
                dotCount = 0;

                for (int index = 0; index < ipAddress.Length; index++)
                {
                    if (ipAddress[index].Equals('.'))
                    {
                        dotCount++;
                    }
                }

                if (dotCount != 3)
                {
                    if (showErrMsg)
                        System.Windows.Forms.MessageBox.Show("The IP Address you have entered is Invalid. Please enter valid IP(v4) address in the format nnn.nnn.nnn.nnn", Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            return true;
        }

        public bool ValidateServerPort(string port)
        {
            if (string.IsNullOrEmpty(port))
            {
                System.Windows.Forms.MessageBox.Show("Please enter the port on which server is listening", Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // Non-numeric text fails here, before the range check.
            if (!int.TryParse(port, out int portNumber))
            {
                System.Windows.Forms.MessageBox.Show("Port Number can only include numbers", Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // Text that parses can still be out of range: "70000" and "0" both fail here because
            // only 1 to 65535 is accepted.
            if (portNumber < 1 || portNumber > 65535)
            {
                System.Windows.Forms.MessageBox.Show("Port Number should be an integer between 1 and 65535. Please enter valid port number.", Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        public bool ValidateUserName(string userName)
        {
            // Checks only for null or empty, so a user name made of spaces passes.
            if (string.IsNullOrEmpty(userName))
            {
                System.Windows.Forms.MessageBox.Show("Please enter your username" + "!", Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        public bool ValidatePassword(string passWord)
        {
            // Trimming first makes a password of only whitespace count as blank.
            if (string.IsNullOrEmpty(passWord.Trim()))
            {
                System.Windows.Forms.MessageBox.Show("Please enter your password", Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }
    }
}
