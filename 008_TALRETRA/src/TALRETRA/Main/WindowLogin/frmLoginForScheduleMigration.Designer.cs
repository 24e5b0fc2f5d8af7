namespace TALRETRA.Main.WindowLogin
{
    partial class frmLoginForScheduleMigration
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.aaCompletePanel1 = new TALRETRA.CustomControls.AACompletePanel();
            this.aaAdvancedPanel1 = new TALRETRA.CustomControls.AAPanel();
            this.ll_help = new System.Windows.Forms.LinkLabel();
            this.aaLabel2 = new TALRETRA.CustomControls.AALabel();
            this.aaLabel1 = new TALRETRA.CustomControls.AALabel();
            this.aaLabel7 = new TALRETRA.CustomControls.AALabel();
            this.aaLabel6 = new TALRETRA.CustomControls.AALabel();
            this.txt_confirmPassword = new TALRETRA.CustomControls.AATextBox();
            this.aaLabel4 = new TALRETRA.CustomControls.AALabel();
            this.aaLabel3 = new TALRETRA.CustomControls.AALabel();
            this.txt_password = new TALRETRA.CustomControls.AATextBox();
            this.aaTextBox1 = new TALRETRA.CustomControls.AATextBox();
            this.aaLabel5 = new TALRETRA.CustomControls.AALabel();
            this.lblSelectSecurityRoles = new TALRETRA.CustomControls.AALabel();
            this.aaCompletePanel1.SuspendLayout();
            this.aaAdvancedPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // aaCompletePanel1
            // 
            this.aaCompletePanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.aaCompletePanel1.CancelTabIndex = 0;
            this.aaCompletePanel1.Controls.Add(this.aaAdvancedPanel1);
            this.aaCompletePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aaCompletePanel1.ExampleVisible = false;
            this.aaCompletePanel1.HeaderText = "Enter Credentials";
            this.aaCompletePanel1.HelpIndexExample = 0;
            this.aaCompletePanel1.HelpIndexHowToUse = 0;
            this.aaCompletePanel1.HelpIndexRounded = 5100;
            this.aaCompletePanel1.HowToUseVisible = false;
            this.aaCompletePanel1.InnerPanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aaCompletePanel1.IsRoundedPanel = true;
            this.aaCompletePanel1.Location = new System.Drawing.Point(0, 0);
            this.aaCompletePanel1.MousePointer = TALRETRA.CustomControls.AACompletePanel.MouseSymbol.Hand;
            this.aaCompletePanel1.Name = "aaCompletePanel1";
            this.aaCompletePanel1.OuterBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(160)))));
            this.aaCompletePanel1.RoundedHelp = false;
            this.aaCompletePanel1.SaveTabIndex = 0;
            this.aaCompletePanel1.Size = new System.Drawing.Size(358, 407);
            this.aaCompletePanel1.TabIndex = 58;
            this.aaCompletePanel1.VersionText = null;
            this.aaCompletePanel1.VersionTextVisible = false;
            this.aaCompletePanel1.OnSaveClick += new System.EventHandler(this.aaCompletePanel1_OnSaveClick);
            this.aaCompletePanel1.OnCancelClick += new System.EventHandler(this.aaCompletePanel1_OnCancelClick);
            // 
            // aaAdvancedPanel1
            // 
            this.aaAdvancedPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aaAdvancedPanel1.Controls.Add(this.lblSelectSecurityRoles);
            this.aaAdvancedPanel1.Controls.Add(this.aaLabel5);
            this.aaAdvancedPanel1.Controls.Add(this.aaTextBox1);
            this.aaAdvancedPanel1.Controls.Add(this.txt_password);
            this.aaAdvancedPanel1.Controls.Add(this.aaLabel3);
            this.aaAdvancedPanel1.Controls.Add(this.aaLabel4);
            this.aaAdvancedPanel1.Controls.Add(this.txt_confirmPassword);
            this.aaAdvancedPanel1.Controls.Add(this.aaLabel6);
            this.aaAdvancedPanel1.Controls.Add(this.aaLabel7);
            this.aaAdvancedPanel1.Controls.Add(this.aaLabel1);
            this.aaAdvancedPanel1.Controls.Add(this.aaLabel2);
            this.aaAdvancedPanel1.Controls.Add(this.ll_help);
            this.aaAdvancedPanel1.InnerPanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aaAdvancedPanel1.IsRoundedPanel = false;
            this.aaAdvancedPanel1.Location = new System.Drawing.Point(18, 52);
            this.aaAdvancedPanel1.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.aaAdvancedPanel1.Name = "aaAdvancedPanel1";
            this.aaAdvancedPanel1.OuterBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(160)))));
            this.aaAdvancedPanel1.Size = new System.Drawing.Size(320, 309);
            this.aaAdvancedPanel1.TabIndex = 231;
            this.aaAdvancedPanel1.XPosition = 3;
            this.aaAdvancedPanel1.YPosition = 3;
            // 
            // ll_help
            // 
            this.ll_help.ActiveLinkColor = System.Drawing.Color.Blue;
            this.ll_help.AutoSize = true;
            this.ll_help.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.ll_help.DisabledLinkColor = System.Drawing.Color.Blue;
            this.ll_help.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ll_help.Location = new System.Drawing.Point(255, 287);
            this.ll_help.Name = "ll_help";
            this.ll_help.Size = new System.Drawing.Size(60, 13);
            this.ll_help.TabIndex = 242;
            this.ll_help.TabStop = true;
            this.ll_help.Text = "Help...";
            this.ll_help.VisitedLinkColor = System.Drawing.Color.Blue;
            this.ll_help.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelCredetialsNotSaved_LinkClicked);
            // 
            // aaLabel2
            // 
            this.aaLabel2.AutoSize = true;
            this.aaLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aaLabel2.DoNotChangeFont = true;
            this.aaLabel2.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Bold);
            this.aaLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(51)))), ((int)(((byte)(8)))));
            this.aaLabel2.IsUnicodeSupportOn = false;
            this.aaLabel2.Location = new System.Drawing.Point(9, 67);
            this.aaLabel2.Name = "aaLabel2";
            this.aaLabel2.Size = new System.Drawing.Size(289, 28);
            this.aaLabel2.TabIndex = 240;
            this.aaLabel2.Text = "Please enter valid Windows password which will be used for schedule tasks migrati" +
    "on.";
            // 
            // aaLabel1
            // 
            this.aaLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aaLabel1.DoNotChangeFont = true;
            this.aaLabel1.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Bold);
            this.aaLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(51)))), ((int)(((byte)(8)))));
            this.aaLabel1.IsUnicodeSupportOn = false;
            this.aaLabel1.Location = new System.Drawing.Point(9, 12);
            this.aaLabel1.Name = "aaLabel1";
            this.aaLabel1.Size = new System.Drawing.Size(303, 42);
            this.aaLabel1.TabIndex = 239;
            this.aaLabel1.Text = "For security reasons, you have to re-enter your credentials. This is required to " +
    "create scheduled task  as BotRunner.";
            // 
            // aaLabel7
            // 
            this.aaLabel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aaLabel7.DoNotChangeFont = true;
            this.aaLabel7.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F);
            this.aaLabel7.ForeColor = System.Drawing.Color.Black;
            this.aaLabel7.IsUnicodeSupportOn = false;
            this.aaLabel7.Location = new System.Drawing.Point(9, 248);
            this.aaLabel7.Name = "aaLabel7";
            this.aaLabel7.Size = new System.Drawing.Size(296, 42);
            this.aaLabel7.TabIndex = 238;
            this.aaLabel7.Text = "Note: If your domain group policy settings do not applicable to your local user, " +
    "you will experience errors during your task migration.";
            // 
            // aaLabel6
            // 
            this.aaLabel6.AutoSize = true;
            this.aaLabel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aaLabel6.DoNotChangeFont = true;
            this.aaLabel6.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F, System.Drawing.FontStyle.Underline);
            this.aaLabel6.ForeColor = System.Drawing.Color.Black;
            this.aaLabel6.IsUnicodeSupportOn = false;
            this.aaLabel6.Location = new System.Drawing.Point(9, 229);
            this.aaLabel6.Name = "aaLabel6";
            this.aaLabel6.Size = new System.Drawing.Size(32, 14);
            this.aaLabel6.TabIndex = 237;
            this.aaLabel6.Text = "Note:";
            // 
            // txt_confirmPassword
            // 
            this.txt_confirmPassword.ApplyWaterMark = false;
            this.txt_confirmPassword.BackColor = System.Drawing.Color.White;
            this.txt_confirmPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_confirmPassword.DefaultText = null;
            this.txt_confirmPassword.DoNotChangeFont = false;
            this.txt_confirmPassword.EnableF2Support = true;
            this.txt_confirmPassword.F2Form = null;
            this.txt_confirmPassword.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F);
            this.txt_confirmPassword.ForeColor = System.Drawing.Color.Black;
            this.txt_confirmPassword.IsUnicodeSupportOn = false;
            this.txt_confirmPassword.Location = new System.Drawing.Point(93, 196);
            this.txt_confirmPassword.Name = "txt_confirmPassword";
            this.txt_confirmPassword.Size = new System.Drawing.Size(217, 20);
            this.txt_confirmPassword.TabIndex = 235;
            this.txt_confirmPassword.ToolTip = "";
            this.txt_confirmPassword.UseSystemPasswordChar = true;
            // 
            // aaLabel4
            // 
            this.aaLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aaLabel4.DoNotChangeFont = true;
            this.aaLabel4.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F);
            this.aaLabel4.ForeColor = System.Drawing.Color.Black;
            this.aaLabel4.IsUnicodeSupportOn = false;
            this.aaLabel4.Location = new System.Drawing.Point(9, 193);
            this.aaLabel4.Name = "aaLabel4";
            this.aaLabel4.Size = new System.Drawing.Size(68, 29);
            this.aaLabel4.TabIndex = 236;
            this.aaLabel4.Text = "Confirm password:";
            // 
            // aaLabel3
            // 
            this.aaLabel3.AutoSize = true;
            this.aaLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aaLabel3.DoNotChangeFont = true;
            this.aaLabel3.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F);
            this.aaLabel3.ForeColor = System.Drawing.Color.Black;
            this.aaLabel3.IsUnicodeSupportOn = false;
            this.aaLabel3.Location = new System.Drawing.Point(9, 135);
            this.aaLabel3.Name = "aaLabel3";
            this.aaLabel3.Size = new System.Drawing.Size(59, 14);
            this.aaLabel3.TabIndex = 232;
            this.aaLabel3.Text = "Username (For):";
            // 
            // txt_password
            // 
            this.txt_password.ApplyWaterMark = false;
            this.txt_password.BackColor = System.Drawing.Color.White;
            this.txt_password.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_password.DefaultText = null;
            this.txt_password.DoNotChangeFont = false;
            this.txt_password.EnableF2Support = true;
            this.txt_password.F2Form = null;
            this.txt_password.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F);
            this.txt_password.ForeColor = System.Drawing.Color.Black;
            this.txt_password.IsUnicodeSupportOn = false;
            this.txt_password.Location = new System.Drawing.Point(93, 164);
            this.txt_password.Name = "txt_password";
            this.txt_password.Size = new System.Drawing.Size(217, 20);
            this.txt_password.TabIndex = 233;
            this.txt_password.ToolTip = "";
            this.txt_password.UseSystemPasswordChar = true;
            // 
            // aaTextBox1
            // 
            this.aaTextBox1.ApplyWaterMark = false;
            this.aaTextBox1.BackColor = System.Drawing.Color.White;
            this.aaTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.aaTextBox1.DefaultText = null;
            this.aaTextBox1.DoNotChangeFont = false;
            this.aaTextBox1.EnableF2Support = true;
            this.aaTextBox1.F2Form = null;
            this.aaTextBox1.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F);
            this.aaTextBox1.ForeColor = System.Drawing.Color.Black;
            this.aaTextBox1.IsUnicodeSupportOn = false;
            this.aaTextBox1.Location = new System.Drawing.Point(92, 133);
            this.aaTextBox1.Name = "aaTextBox1";
            this.aaTextBox1.Size = new System.Drawing.Size(218, 20);
            this.aaTextBox1.TabIndex = 231;
            this.aaTextBox1.ToolTip = "";
            // 
            // aaLabel5
            // 
            this.aaLabel5.AutoSize = true;
            this.aaLabel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.aaLabel5.DoNotChangeFont = true;
            this.aaLabel5.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F);
            this.aaLabel5.ForeColor = System.Drawing.Color.Black;
            this.aaLabel5.IsUnicodeSupportOn = false;
            this.aaLabel5.Location = new System.Drawing.Point(9, 166);
            this.aaLabel5.Name = "aaLabel5";
            this.aaLabel5.Size = new System.Drawing.Size(60, 14);
            this.aaLabel5.TabIndex = 234;
            this.aaLabel5.Text = "Password:";
            // 
            // lblSelectSecurityRoles
            // 
            this.lblSelectSecurityRoles.AutoSize = true;
            this.lblSelectSecurityRoles.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblSelectSecurityRoles.DoNotChangeFont = true;
            this.lblSelectSecurityRoles.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Bold);
            this.lblSelectSecurityRoles.ForeColor = System.Drawing.Color.Black;
            this.lblSelectSecurityRoles.IsUnicodeSupportOn = false;
            this.lblSelectSecurityRoles.Location = new System.Drawing.Point(9, 105);
            this.lblSelectSecurityRoles.Name = "lblSelectSecurityRoles";
            this.lblSelectSecurityRoles.Size = new System.Drawing.Size(301, 14);
            this.lblSelectSecurityRoles.TabIndex = 230;
            this.lblSelectSecurityRoles.Text = "Only administrator access this to reassign the task to another user";
            // 
            // frmLoginForScheduleMigration
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.ClientSize = new System.Drawing.Size(358, 407);
            this.Controls.Add(this.aaCompletePanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLoginForScheduleMigration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Passwords";
            this.Load += new System.EventHandler(this.frmLoginForScheduleMigration_Load);
            this.aaCompletePanel1.ResumeLayout(false);
            this.aaAdvancedPanel1.ResumeLayout(false);
            this.aaAdvancedPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private CustomControls.AACompletePanel aaCompletePanel1;
        private CustomControls.AAPanel aaAdvancedPanel1;
        private CustomControls.AALabel lblSelectSecurityRoles;
        private CustomControls.AALabel aaLabel5;
        private CustomControls.AATextBox aaTextBox1;
        private CustomControls.AALabel aaLabel4;
        private CustomControls.AATextBox txt_password;
        private CustomControls.AALabel aaLabel3;
        private CustomControls.AALabel aaLabel2;
        private CustomControls.AALabel aaLabel1;
        private CustomControls.AALabel aaLabel7;
        private CustomControls.AALabel aaLabel6;
        private CustomControls.AATextBox txt_confirmPassword;
        private System.Windows.Forms.LinkLabel ll_help;
    }
}
