#pragma warning disable 1591

// SwapLicenseFiles of frmMain.Notifications.cs, kept apart: it activates licence files through the licence runtime
// (App.Activation.LicenseMonitor, NviHelpers.cs), whose engine is not part of this build; nothing calls it.
namespace TALRETRA.Main
{
    using App.Activation;
    using System;
    using System.IO;
    using System.Windows.Forms;

    public partial class frmMain
    {
        /// <summary>
        /// Switches the certificate by replacing the Input certificate license file with the Current License file 
        /// and replacing the Input license file with the current License file.  
        /// </summary>
        /// <returns>
        /// false if it is not possible to switch the certificate
        /// </returns>
        private bool SwapLicenseFiles(Automation.Common.Routines.CertificateTypes e)
        {
            string[] licenseFiles;
            bool retVal = false;
            licenseFiles = Directory.GetFiles(Application.StartupPath, "*.lic");
            for (int i = 0; i < licenseFiles.Length; i++)
            {
                try
                {
                    LicenseMonitor.ActivateWithKey(licenseFiles[i]);
                    for (int infotxt = 0; infotxt < LicenseMonitor.GetLicenseState().EncryptedInfo().Count; infotxt++)
                    {
                        String key = LicenseMonitor.GetLicenseState().EncryptedInfo().GetKey(infotxt).ToString();
                        String value = LicenseMonitor.GetLicenseState().EncryptedInfo().GetByIndex(infotxt).ToString();

                        if (key.ToLower().Equals("cert_type".ToLower())
                            && value.ToLower().Equals(e.ToString().ToLower()))
                        {
                            if (value.ToLower().Equals(Automation.Common.Routines.GetCertificateType().ToString().ToLower()))
                            {
                                return false;// already the current certificate
                            }
                            string swapFileName = "License_ElveRo_{0}.lic";
                            int controlledlic_id = 1;
                            while (File.Exists(Path.Combine(Application.StartupPath, string.Format(swapFileName, controlledlic_id))))
                            {
                                controlledlic_id++;
                            }
                            File.Move(Path.Combine(Application.StartupPath, Automation.Common.Routines.GetLicenseName()), Path.Combine(Application.StartupPath,
                                                                                                                                string.Format(swapFileName, controlledlic_id)));
                            File.Move(licenseFiles[i], Path.Combine(Application.StartupPath, Automation.Common.Routines.GetLicenseName()));
                            retVal = true;
                            return true;
                        }
                    }
                }
                catch
                {
                    return false;
                }

                if (retVal)
                    break;
            }
            return true;
        }
    }
}
