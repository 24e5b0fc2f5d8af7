/*
 * Downloads a help file into the application's startup folder while a modal window shows progress.
 * The constructor fills the version into the designer's "{0}" placeholders. The Load event starts
 * an asynchronous WebClient download, and its progress events move the bar and the percentage
 * label. The completion event turns the outcome into the dialog result and closes the form, while
 * Cancel stops the transfer and closes with Cancel.
 */
using TALRETRA.CustomControls;
using Automation.Common;
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace TALRETRA.Main
{
    public partial class FrmDownloadHelpFile : AAForm
    {
        private string gs_HelpFilePath;
        private string gs_Version;
        private WebClient myWebClient;

        public FrmDownloadHelpFile(string helpFilePath, string version)
        {
            this.InitializeComponent();

            this.gs_HelpFilePath = helpFilePath;
            this.gs_Version = version;
            // These Format calls replace the "{0}" placeholders set in InitializeComponent, so
            // they must run after it.
            lblDownloading.Text = string.Format(lblDownloading.Text, version);
            headerPanel.HeaderText = string.Format(headerPanel.HeaderText, version);
        }

        private void DownloadHelpFileAfterVersioncheck()
        {
            this.myWebClient = new WebClient();
            this.myWebClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(this.myWebClient_DownloadProgressChanged);
            this.myWebClient.DownloadFileCompleted += new AsyncCompletedEventHandler(this.myWebClient_DownloadFileCompleted);
            // The local path is the startup folder plus the HelpDowloadFileName resource format
            // with the version filled in; the call returns at once and the two handlers report the
            // rest.
            this.myWebClient.DownloadFileAsync(new Uri(this.gs_HelpFilePath), Path.Combine(Application.StartupPath, string.Format(Properties.Resources.HelpDowloadFileName, this.gs_Version)));
        }

        private void myWebClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            double num;
            double num2 = double.Parse(e.BytesReceived.ToString());
            double num3 = double.Parse(e.TotalBytesToReceive.ToString());
            // A total that is not positive, as when the size is unknown, skips the update and also
            // avoids dividing by zero.
            if (num3 > 0.0)
            {
                double num4 = (num2 / num3) * 100.0;
                this.progressDownloadHelp.Value = int.Parse(Math.Truncate(num4).ToString());
                // Example: 512 of 2048 bytes gives 25.0, truncated to 25; with the bar's default
                // range of 0 to 100 this rescale gives back 25, so the label reads "25%".
                num = (int)(((double)(this.progressDownloadHelp.Value - this.progressDownloadHelp.Minimum)) / ((double)(this.progressDownloadHelp.Maximum - this.progressDownloadHelp.Minimum)) * 100.0);
                this.lblPercentage.Text = num + "%";
            }
        }

        private void myWebClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Only a transfer that finished with no error and no cancellation yields OK, which
            // DownloadHelpFile counts as success.
            base.DialogResult = (e.Error == null && !e.Cancelled) ? DialogResult.OK : DialogResult.Cancel;
            base.Close();
        }

        private void FrmDownloadHelpFile_Load(object sender, EventArgs e)
        {
            this.DownloadHelpFileAfterVersioncheck();
        }

        private void BtnCancel_OnButtonClick(object sender, EventArgs e)
        {
            this.myWebClient.CancelAsync();
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

    }
}
