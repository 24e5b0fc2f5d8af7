using System;
using System.Data;
using System.Windows.Forms;
using Automation.Common.SystemLog;
using TALRETRA.CustomControls;

namespace TALRETRA.Main
{
    /// <summary>
    /// One entry of the System-Log report in full (double-click on the list), with the previous and next entries.
    /// </summary>
    public class frmSystemLogDescription : AAForm
    {
        private readonly Label lblHeader;
        private readonly TextBox txtDescription;
        private readonly Button btnPrevious;
        private readonly Button btnNext;
        private readonly Button btnClose;

        public int Index { get; set; }
        public DataRow[] LogData { get; set; }
        public string LogType { get; set; }

        public frmSystemLogDescription()
        {
            lblHeader = new Label { Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(440, 32), Name = "lblHeader" };
            txtDescription = new TextBox { Location = new System.Drawing.Point(12, 48), Size = new System.Drawing.Size(440, 120), Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Name = "txtDescription" };
            btnPrevious = new Button { Text = "Previous", Location = new System.Drawing.Point(210, 178), Size = new System.Drawing.Size(75, 23) };
            btnNext = new Button { Text = "Next", Location = new System.Drawing.Point(291, 178), Size = new System.Drawing.Size(75, 23) };
            btnClose = new Button { Text = "Close", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(377, 178), Size = new System.Drawing.Size(75, 23) };
            btnPrevious.Click += (s, e) => ShowEntry(Index - 1);
            btnNext.Click += (s, e) => ShowEntry(Index + 1);
            CancelButton = btnClose;
            ClientSize = new System.Drawing.Size(464, 212);
            Controls.AddRange(new Control[] { lblHeader, txtDescription, btnPrevious, btnNext, btnClose });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Load += (s, e) => ShowEntry(Index);
        }

        private void ShowEntry(int index)
        {
            if (LogData == null || index < 0 || index >= LogData.Length)
                return;
            Index = index;
            DataRow row = LogData[index];
            Text = LogType;
            lblHeader.Text = string.Format("#{0}  {1}  {2}  {3}", index + 1, row[LogEntires.Date.ToString()], row[LogEntires.LogType.ToString()], row[LogEntires.User.ToString()]);
            txtDescription.Text = row[LogEntires.Description.ToString()].ToString();
            btnPrevious.Enabled = index > 0;
            btnNext.Enabled = index < LogData.Length - 1;
        }
    }
}
