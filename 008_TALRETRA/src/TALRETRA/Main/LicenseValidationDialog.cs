/*
 * A fixed modal dialog that offers four license actions: installing a license file, opening a
 * purchase page, opening support links, or exiting. The constructor builds the controls, loads an
 * optional icon and images from files beside the executable, and fills the caption and prompt text
 * from the shared string table. Installing copies a user-picked file over the license file in the
 * startup folder, then on success stops product processes running from that folder and exits the
 * application. Exit and Buy also stop those processes before closing, and productName serves as
 * the title of every message box raised here.
 */
#region Imports

using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Security.Principal;
using System.Threading;
using System.Drawing;
using DevExpress.XtraEditors;

#endregion

namespace TALRETRA.Main
{
    /// <summary>
    /// Control names, texts and font families are read from Resources2.StringTable by numeric id,
    /// so wording changes belong in that table rather than here.
    /// </summary>
    public class LicenseValidationDialog : Form
    {
        /// <summary>
        /// Reassigned in the constructor before the window title is built; later used as the
        /// caption of each message box.
        /// </summary>
        private string productName;

        private TableLayoutPanel tableLayoutPanel1;
        private LabelControl lblChat;
        private LabelControl lblEmail;
        private LabelControl lblIcon2;
        private LabelControl lblIcon1;
        private Label lblSeparator1;
        private Label lblSeparator3;
        private Label lblSeparator2;
        private LabelControl lblIcon4;
        private LabelControl lblIcon3;
        private LabelControl lblNote;
        private LabelControl lblChatNow;
        private System.ComponentModel.IContainer components;
        private string infoText;

        private Panel splitContainer1_Panel1;
        private Panel splitContainer1_Panel2;
        private Label lblWelcome;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Panel panel2;
        private Label chatnow;
        private Label email;
        private Label SelectLicenseL;
        private Label lblAA2010LicKey;
        private Button btnInstallLicense;
        private Button btnBuyLicense;
        private Button btnExit;

        /// <summary>
        /// Releases the component container only on explicit disposal; the base call then disposes
        /// the child controls added to Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended so the many property changes cause one layout pass at the end. The
        /// left panel holds a two-column table: a fixed 50-pixel icon column and an auto-sized text
        /// column, with icons and texts in rows 0, 2, 4 and 6, and one-pixel white separators
        /// spanning both columns in rows 1, 3 and 5, each 10 pixels high. The right panel holds
        /// centered text labels, and the three buttons sit below both panels.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1_Panel1 = new Panel();
            this.splitContainer1_Panel2 = new Panel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lblIcon4 = new DevExpress.XtraEditors.LabelControl();
            this.lblIcon3 = new DevExpress.XtraEditors.LabelControl();
            this.lblIcon2 = new DevExpress.XtraEditors.LabelControl();
            this.lblIcon1 = new DevExpress.XtraEditors.LabelControl();
            this.lblSeparator3 = new System.Windows.Forms.Label();
            this.lblSeparator2 = new System.Windows.Forms.Label();
            this.lblChatNow = new DevExpress.XtraEditors.LabelControl();
            this.lblChat = new DevExpress.XtraEditors.LabelControl();
            this.lblNote = new DevExpress.XtraEditors.LabelControl();
            this.lblEmail = new DevExpress.XtraEditors.LabelControl();
            this.lblSeparator1 = new System.Windows.Forms.Label();
            this.lblAA2010LicKey = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.SelectLicenseL = new System.Windows.Forms.Label();
            this.email = new System.Windows.Forms.Label();
            this.lblWelcome = new System.Windows.Forms.Label();
            this.chatnow = new System.Windows.Forms.Label();
            this.btnInstallLicense = new System.Windows.Forms.Button();
            this.btnBuyLicense = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.splitContainer1_Panel1.SuspendLayout();
            this.splitContainer1_Panel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1_Panel1
            // 
            this.splitContainer1_Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.splitContainer1_Panel1.Controls.Add(this.splitContainer1_Panel2);
            this.splitContainer1_Panel1.Controls.Add(this.panel2);
            this.splitContainer1_Panel1.Dock = DockStyle.Top;
            this.splitContainer1_Panel1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1_Panel1.Name = Resources2.StringTable.GetString(47004);
            this.splitContainer1_Panel1.Size = new System.Drawing.Size(684, 258);
            this.splitContainer1_Panel1.TabIndex = 6;
            // 
            // splitContainer1_Panel2
            // 
            this.splitContainer1_Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.splitContainer1_Panel2.BorderStyle = BorderStyle.FixedSingle;
            this.splitContainer1_Panel2.Controls.Add(this.tableLayoutPanel1);
            this.splitContainer1_Panel2.Controls.Add(this.lblAA2010LicKey);
            this.splitContainer1_Panel2.Controls.Add(this.pictureBox1);
            this.splitContainer1_Panel2.Location = new System.Drawing.Point(10, 10);
            this.splitContainer1_Panel2.Name = Resources2.StringTable.GetString(47020);
            this.splitContainer1_Panel2.Size = new System.Drawing.Size(251, 238);
            this.splitContainer1_Panel2.TabIndex = 7;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lblIcon4, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblIcon3, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblIcon2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblIcon1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSeparator3, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblSeparator2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblChatNow, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblChat, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblNote, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblEmail, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblSeparator1, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(13, 77);
            this.tableLayoutPanel1.Name = Resources2.StringTable.GetString(47036);
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(236, 156);
            this.tableLayoutPanel1.TabIndex = 22;
            // 
            // lblIcon4
            // 
            this.lblIcon4.AllowHtmlString = true;
            this.lblIcon4.Appearance.Font = new System.Drawing.Font(Resources2.StringTable.GetString(47072), 9.75F);
            this.lblIcon4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblIcon4.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblIcon4.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblIcon4.LineColor = System.Drawing.Color.Black;
            this.lblIcon4.Location = new System.Drawing.Point(3, 99);
            this.lblIcon4.Name = Resources2.StringTable.GetString(47086);
            this.lblIcon4.Size = new System.Drawing.Size(0, 16);
            this.lblIcon4.TabIndex = 37;
            // 
            // lblIcon3
            // 
            this.lblIcon3.AllowHtmlString = true;
            this.lblIcon3.Appearance.Font = new System.Drawing.Font(Resources2.StringTable.GetString(47120), 9.75F);
            this.lblIcon3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblIcon3.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblIcon3.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblIcon3.LineColor = System.Drawing.Color.Black;
            this.lblIcon3.Location = new System.Drawing.Point(3, 67);
            this.lblIcon3.Name = Resources2.StringTable.GetString(47134);
            this.lblIcon3.Size = new System.Drawing.Size(0, 16);
            this.lblIcon3.TabIndex = 32;
            // 
            // lblIcon2
            // 
            this.lblIcon2.AllowHtmlString = true;
            this.lblIcon2.Appearance.Font = new System.Drawing.Font(Resources2.StringTable.GetString(47174), 9.75F);
            this.lblIcon2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblIcon2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblIcon2.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblIcon2.LineColor = System.Drawing.Color.Black;
            this.lblIcon2.Location = new System.Drawing.Point(3, 35);
            this.lblIcon2.Name = Resources2.StringTable.GetString(47188);
            this.lblIcon2.Size = new System.Drawing.Size(0, 16);
            this.lblIcon2.TabIndex = 32;
            // 
            // lblIcon1
            // 
            this.lblIcon1.AllowHtmlString = true;
            this.lblIcon1.Appearance.Font = new System.Drawing.Font(Resources2.StringTable.GetString(47218), 9.75F);
            this.lblIcon1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblIcon1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblIcon1.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblIcon1.LineColor = System.Drawing.Color.Black;
            this.lblIcon1.Location = new System.Drawing.Point(3, 3);
            this.lblIcon1.Name = Resources2.StringTable.GetString(47232);
            this.lblIcon1.Size = new System.Drawing.Size(0, 16);
            this.lblIcon1.TabIndex = 31;
            // 
            // lblSeparator3
            // 
            this.lblSeparator3.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.SetColumnSpan(this.lblSeparator3, 2);
            this.lblSeparator3.Location = new System.Drawing.Point(5, 91);
            this.lblSeparator3.Margin = new System.Windows.Forms.Padding(5, 5, 3, 0);
            this.lblSeparator3.Name = Resources2.StringTable.GetString(47260);
            this.lblSeparator3.Size = new System.Drawing.Size(210, 1);
            this.lblSeparator3.TabIndex = 35;
            // 
            // lblSeparator2
            // 
            this.lblSeparator2.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.SetColumnSpan(this.lblSeparator2, 2);
            this.lblSeparator2.Location = new System.Drawing.Point(5, 59);
            this.lblSeparator2.Margin = new System.Windows.Forms.Padding(5, 5, 3, 0);
            this.lblSeparator2.Name = Resources2.StringTable.GetString(47276);
            this.lblSeparator2.Size = new System.Drawing.Size(210, 1);
            this.lblSeparator2.TabIndex = 34;
            // 
            // lblChatNow
            // 
            this.lblChatNow.AllowHtmlString = true;
            this.lblChatNow.Anchor = AnchorStyles.Left;
            this.lblChatNow.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblChatNow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblChatNow.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblChatNow.LineColor = System.Drawing.Color.Black;
            this.lblChatNow.Location = new System.Drawing.Point(53, 4);
            this.lblChatNow.Name = Resources2.StringTable.GetString(47292);
            this.lblChatNow.Size = new System.Drawing.Size(79, 13);
            this.lblChatNow.TabIndex = 23;
            this.lblChatNow.Text = Resources2.StringTable.GetString(47310);
            this.lblChatNow.Click += new System.EventHandler(this.chatnow_Click);
            // 
            // lblChat
            // 
            this.lblChat.AllowHtmlString = true;
            this.lblChat.Anchor = AnchorStyles.Left;
            this.lblChat.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblChat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblChat.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblChat.LineColor = System.Drawing.Color.Black;
            this.lblChat.Location = new System.Drawing.Point(53, 36);
            this.lblChat.Name = Resources2.StringTable.GetString(47406);
            this.lblChat.Size = new System.Drawing.Size(24, 13);
            this.lblChat.TabIndex = 30;
            this.lblChat.Text = Resources2.StringTable.GetString(47426);
            this.lblChat.Click += new System.EventHandler(this.lblChat_Click);
            // 
            // lblNote
            // 
            this.lblNote.AllowHtmlString = true;
            this.lblNote.Anchor = AnchorStyles.Left;
            this.lblNote.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblNote.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblNote.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblNote.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblNote.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblNote.LineColor = System.Drawing.Color.Black;
            this.lblNote.Location = new System.Drawing.Point(53, 99);
            this.lblNote.Name = Resources2.StringTable.GetString(47600);
            this.lblNote.Size = new System.Drawing.Size(180, 34);
            this.lblNote.TabIndex = 32;
            this.lblNote.Text = Resources2.StringTable.GetString(47624);
            // 
            // lblEmail
            // 
            this.lblEmail.AllowHtmlString = true;
            this.lblEmail.Anchor = AnchorStyles.Left;
            this.lblEmail.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblEmail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEmail.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblEmail.LineColor = System.Drawing.Color.Black;
            this.lblEmail.Location = new System.Drawing.Point(53, 68);
            this.lblEmail.Name = Resources2.StringTable.GetString(47888);
            this.lblEmail.Size = new System.Drawing.Size(82, 13);
            this.lblEmail.TabIndex = 31;
            this.lblEmail.Text = Resources2.StringTable.GetString(47918);
            this.lblEmail.Click += new System.EventHandler(this.lblEmail_Click);
            // 
            // lblSeparator1
            // 
            this.lblSeparator1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.SetColumnSpan(this.lblSeparator1, 2);
            this.lblSeparator1.Location = new System.Drawing.Point(5, 27);
            this.lblSeparator1.Margin = new System.Windows.Forms.Padding(5, 5, 3, 0);
            this.lblSeparator1.Name = Resources2.StringTable.GetString(48114);
            this.lblSeparator1.Size = new System.Drawing.Size(210, 1);
            this.lblSeparator1.TabIndex = 33;
            // 
            // lblAA2010LicKey
            // 
            this.lblAA2010LicKey.AutoSize = true;
            this.lblAA2010LicKey.Font = new System.Drawing.Font(Resources2.StringTable.GetString(48146), 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAA2010LicKey.Location = new System.Drawing.Point(3, 56);
            this.lblAA2010LicKey.Name = Resources2.StringTable.GetString(48160);
            this.lblAA2010LicKey.Size = new System.Drawing.Size(118, 16);
            this.lblAA2010LicKey.TabIndex = 0;
            this.lblAA2010LicKey.Text = Resources2.StringTable.GetString(48176);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = ImageLayout.None;
            this.pictureBox1.Location = new System.Drawing.Point(108, 12);
            this.pictureBox1.Name = Resources2.StringTable.GetString(48212);
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.SelectLicenseL);
            this.panel2.Controls.Add(this.email);
            this.panel2.Controls.Add(this.lblWelcome);
            this.panel2.Controls.Add(this.chatnow);
            this.panel2.Location = new System.Drawing.Point(260, 10);
            this.panel2.Name = Resources2.StringTable.GetString(48236);
            this.panel2.Size = new System.Drawing.Size(414, 238);
            this.panel2.TabIndex = 6;
            // 
            // SelectLicenseL
            // 
            this.SelectLicenseL.Font = new System.Drawing.Font(Resources2.StringTable.GetString(48252), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SelectLicenseL.Location = new System.Drawing.Point(7, 143);
            this.SelectLicenseL.Name = Resources2.StringTable.GetString(48266);
            this.SelectLicenseL.Size = new System.Drawing.Size(399, 86);
            this.SelectLicenseL.TabIndex = 3;
            this.SelectLicenseL.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.SelectLicenseL.UseCompatibleTextRendering = true;
            // 
            // email
            // 
            this.email.Font = new System.Drawing.Font(Resources2.StringTable.GetString(48284), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.email.Location = new System.Drawing.Point(4, 86);
            this.email.Name = Resources2.StringTable.GetString(48298);
            this.email.Size = new System.Drawing.Size(404, 34);
            this.email.TabIndex = 2;
            this.email.Text = Resources2.StringTable.GetString(48316);
            this.email.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.email.UseCompatibleTextRendering = true;
            // 
            // lblWelcome
            // 
            this.lblWelcome.Font = new System.Drawing.Font(Resources2.StringTable.GetString(48526), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWelcome.Location = new System.Drawing.Point(19, 45);
            this.lblWelcome.Name = Resources2.StringTable.GetString(48540);
            this.lblWelcome.Size = new System.Drawing.Size(375, 23);
            this.lblWelcome.TabIndex = 1;
            this.lblWelcome.Text = Resources2.StringTable.GetString(48560);
            this.lblWelcome.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblWelcome.UseCompatibleTextRendering = true;
            // 
            // chatnow
            // 
            this.chatnow.Font = new System.Drawing.Font(Resources2.StringTable.GetString(48628), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chatnow.Location = new System.Drawing.Point(4, 15);
            this.chatnow.Name = Resources2.StringTable.GetString(48642);
            this.chatnow.Size = new System.Drawing.Size(404, 21);
            this.chatnow.TabIndex = 0;
            this.chatnow.Text = Resources2.StringTable.GetString(48660);
            this.chatnow.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chatnow.UseCompatibleTextRendering = true;
            // 
            // btnInstallLicense
            // 
            this.btnInstallLicense.BackgroundImage = global::TALRETRA.Main.Properties.Resources.InstallLicenseBtn;
            this.btnInstallLicense.BackgroundImageLayout = ImageLayout.Center;
            this.btnInstallLicense.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInstallLicense.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.btnInstallLicense.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.btnInstallLicense.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.btnInstallLicense.FlatStyle = FlatStyle.Flat;
            this.btnInstallLicense.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.btnInstallLicense.Location = new System.Drawing.Point(196, 264);
            this.btnInstallLicense.Name = Resources2.StringTable.GetString(48726);
            this.btnInstallLicense.Size = new System.Drawing.Size(111, 28);
            this.btnInstallLicense.TabIndex = 11;
            this.btnInstallLicense.Text = Resources2.StringTable.GetString(48764);
            this.btnInstallLicense.UseVisualStyleBackColor = true;
            this.btnInstallLicense.Click += new System.EventHandler(this.btnInstallLicense_Click);
            // 
            // btnBuyLicense
            // 
            this.btnBuyLicense.BackgroundImageLayout = ImageLayout.Center;
            this.btnBuyLicense.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBuyLicense.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.btnBuyLicense.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.btnBuyLicense.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.btnBuyLicense.FlatStyle = FlatStyle.Flat;
            this.btnBuyLicense.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.btnBuyLicense.Image = global::TALRETRA.Main.Properties.Resources.BuyNow1;
            this.btnBuyLicense.Location = new System.Drawing.Point(307, 263);
            this.btnBuyLicense.Name = Resources2.StringTable.GetString(48770);
            this.btnBuyLicense.Size = new System.Drawing.Size(90, 28);
            this.btnBuyLicense.TabIndex = 12;
            this.btnBuyLicense.Text = Resources2.StringTable.GetString(48792);
            this.btnBuyLicense.UseVisualStyleBackColor = true;
            this.btnBuyLicense.Click += new System.EventHandler(this.btnBuyLicense_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackgroundImage = global::TALRETRA.Main.Properties.Resources.ExitBtn;
            this.btnExit.BackgroundImageLayout = ImageLayout.Center;
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.btnExit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.btnExit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.btnExit.FlatStyle = FlatStyle.Flat;
            this.btnExit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.btnExit.Location = new System.Drawing.Point(397, 264);
            this.btnExit.Name = Resources2.StringTable.GetString(48798);
            this.btnExit.Size = new System.Drawing.Size(78, 28);
            this.btnExit.TabIndex = 13;
            this.btnExit.Text = Resources2.StringTable.GetString(48816);
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // LicenseValidationDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.ClientSize = new System.Drawing.Size(690, 294);
            this.ControlBox = false;
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnBuyLicense);
            this.Controls.Add(this.btnInstallLicense);
            this.Controls.Add(this.splitContainer1_Panel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = Resources2.StringTable.GetString(48822);
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.splitContainer1_Panel1.ResumeLayout(false);
            this.splitContainer1_Panel2.ResumeLayout(false);
            this.splitContainer1_Panel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Blocks until the dialog closes; the instance is neither kept nor disposed here.
        /// </summary>
        public static void ShowMessage(string message)
        {
            new LicenseValidationDialog(message).ShowDialog();
        }

        /// <summary>
        /// InitializeComponent must run before SetImages and the SelectLicenseL text, because both
        /// touch controls it creates. The icon is replaced only when its file exists, so a missing
        /// file leaves the default icon.
        /// </summary>
        public LicenseValidationDialog(string message)
        {
            this.productName = Resources2.StringTable.GetString(48872);
            this.infoText = Resources2.StringTable.GetString(48914);
            this.InitializeComponent();
            string iconPath = Application.StartupPath + Resources2.StringTable.GetString(48928);
            if (File.Exists(iconPath))
                this.Icon = new Icon(iconPath);
            Automation.Common.Routines.InitializeLibrary(Application.StartupPath);
            message = Resources2.StringTable.GetString(48960);
            productName = Resources2.StringTable.GetString(48998);
            // The title is productName followed by a fixed suffix from the table.
            this.Text = productName + Resources2.StringTable.GetString(49040);
            SetImages();
            this.SelectLicenseL.Text =
                Resources2.StringTable.GetString(49080) + productName + Resources2.StringTable.GetString(49298);
        }

        //Sets Image on the License dialog
        private void SetImages()
        {
            // Each LoadImage call may return null, which leaves that picture box or label without
            // an image instead of failing.
            this.pictureBox1.Image = LoadImage(Resources2.StringTable.GetString(49504));
            this.lblIcon1.Appearance.Image = LoadImage(Resources2.StringTable.GetString(49536));
            this.lblIcon2.Appearance.Image = LoadImage(Resources2.StringTable.GetString(49580));
            this.lblIcon3.Appearance.Image = LoadImage(Resources2.StringTable.GetString(49626));
            this.lblIcon4.Appearance.Image = LoadImage(Resources2.StringTable.GetString(49684));
        }

        // This method reads license dependencies images from the file system.
        private Image LoadImage(string e)
        {
            // Existence is tested on the startup path plus one table prefix plus the given name,
            // while the load path uses a second table entry in the same position.
            string i = Application.StartupPath + Resources2.StringTable.GetString(49732);

            if (File.Exists(i + e))
            {
                return Image.FromFile(Application.StartupPath + Resources2.StringTable.GetString(49752) + e);
            }
            else
            {
                return null;
            }
        }

        // This method installs a new license from file system after the user selects the file.
        private void btnInstallLicense_Click(object sender, EventArgs e)
        {
            // Stops before the file picker when the machine requires administrators and the user
            // is not one; CheckAdminRights has already shown the error.
            if (!CheckAdminRights())
            {
                return;
            }
            // InstallLicense signals success with an empty string; any other value is status or
            // error text.
            string state = InstallLicense();
            if (string.IsNullOrEmpty(state))
            {
                // Success path: inform the user, stop product processes in this folder, then end
                // the message loop.
                ShowMessageBox(Resources2.StringTable.GetString(49772) + productName + Resources2.StringTable.GetString(49914),
                    System.Windows.Forms.MessageBoxIcon.Asterisk);
                KillProductProcesses();
                System.Windows.Forms.Application.Exit();
                return;
            }

            // One status text from the table, matched against the lowered state, also exits, but
            // silently. Any other text is shown as an error and the dialog stays open for another
            // attempt.
            if (state.ToLower().Equals(Resources2.StringTable.GetString(49920)))
            {
                KillProductProcesses();
                System.Windows.Forms.Application.Exit();
            }
            else
            {
                ShowMessageBox(state, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
        }

        //Shows a message box with the product name as its caption.
        private void ShowMessageBox(string m, MessageBoxIcon icon)
        {
            System.Windows.Forms.MessageBox.Show(m, this.productName, System.Windows.Forms.MessageBoxButtons.OK, icon);
        }

        // This method includes logic to install new license from file system.
        public string InstallLicense()
        {
            // The using block disposes the picker on every return path, including the catch.
            using (OpenFileDialog openFileDialog1 = new OpenFileDialog())
            {
                try
                {
                    openFileDialog1.CheckPathExists = true;
                    openFileDialog1.Filter = Resources2.StringTable.GetString(49954);
                    openFileDialog1.Title = Resources2.StringTable.GetString(50042);

                    // Cancelling returns a non-empty table status so the caller does not treat it
                    // as success.
                    if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return Resources2.StringTable.GetString(50076);
                    }

                    // Rejects an empty name or one lacking the required suffix; EndsWith with a
                    // string argument is culture-sensitive and case-sensitive.
                    if (string.IsNullOrEmpty(openFileDialog1.FileName) || openFileDialog1.FileName.Equals("") || !openFileDialog1.FileName.EndsWith(Resources2.StringTable.GetString(50110)))
                    {
                        return Resources2.StringTable.GetString(50128);
                    }

                    if (!File.Exists(openFileDialog1.FileName))
                    {
                        return Resources2.StringTable.GetString(50210);
                    }

                    string newLicense = openFileDialog1.FileName;
                    // The target is a fixed file name inside the startup folder.
                    string currentLicense = System.IO.Path.Combine(Application.StartupPath,
                        Resources2.StringTable.GetString(50292));

                    // Picking the installed file itself is refused, because the delete below would
                    // otherwise remove the source before the copy; paths are compared after
                    // lowering.
                    if (newLicense.ToLower().Equals(currentLicense.ToLower()))
                    {
                        return Resources2.StringTable.GetString(50328);
                    }

                    if (File.Exists(currentLicense))
                    {
                        File.Delete(currentLicense);
                    }

                    // DoEvents lets the dialog repaint around the file copy.
                    System.Windows.Forms.Application.DoEvents();
                    File.Copy(newLicense, currentLicense, true);
                    System.Windows.Forms.Application.DoEvents();
                    // Polls for the copied file up to five times (i = 0 to 4), sleeping 500 ms
                    // after each miss, about 2.5 seconds at most. If the file never appears, the
                    // loop ends and the final return still yields string.Empty.
                    int i = 0;
                    do
                    {
                        if (File.Exists(currentLicense))
                        {
                            return "";
                        }

                        Thread.Sleep(500);
                        i++;
                    } while (i <= 4);
                }
                catch (Exception exp)
                {
                    // Any I/O or access error is returned as its message, and the caller shows it
                    // as an error.
                    return exp.Message;
                }
            }
            return string.Empty;
        }

        // This method stops the running product processes and closes the license dialog.
        private void btnExit_Click(object sender, EventArgs e)
        {
            // Exceptions from stopping processes or closing are swallowed, so Exit never fails
            // visibly.
            try
            {
                KillProductProcesses();

                this.Close();
            }
            catch (Exception exp)
            {
            }
        }

        // Gets Process by Name
        private static Process GetProcessByName(string name)
        {
            // Returns the first running process with this name whose executable sits directly in
            // Application.StartupPath, compared ordinally and case-sensitively, or null.
            Process process = null;
            if (string.IsNullOrEmpty(name))
            {
                // Null or empty names throw before the search; all later failures are swallowed.
                throw new ArgumentNullException(Resources2.StringTable.GetString(50410));
            }

            try
            {
                Process[] processes = Process.GetProcessesByName(name);
                if (processes.Length > 0)
                {
                    string processDir = string.Empty;
                    foreach (Process p in processes)
                    {
                        // Reading MainModule can throw, for example when access is denied. The
                        // catch then ends the search and returns null, even if a later process
                        // would have matched.
                        processDir = System.IO.Path.GetDirectoryName(p.MainModule.FileName);
                        if (Application.StartupPath.Equals(processDir))
                        {
                            process = p;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return process;
        }

        // This method redirects to the buy page online.
        private void btnBuyLicense_Click(object sender, EventArgs e)
        {
            // Opens the configured buy link through the shell before the dialog closes.
            Process.Start(Automation.Util.Configuration.WebLinksConfiguration.GetLinkURL(Automation.Util.Configuration.WebLinksConfiguration.ComponentName.A2019ENT_LinksReferences, Automation.Util.Configuration.WebLinksConfiguration.LinkName.PricingAndLicense_BuyNow));
            // Cancel is the result that a ShowDialog caller receives for this path.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            KillProductProcesses();

            this.Close();
        }

        // This method checks if the product was being run as Administrator previously.
        // If yes, it will need to be run as Administrator to proceed with Install License step.
        private bool CheckAdminRights()
        {
            string registryKeyPath =
                Resources2.StringTable.GetString(50438);
            // OpenSubKey returns null when the key is absent; the resulting exception in GetValue
            // lands in the catch, which treats the machine as unrestricted.
            RegistryKey k = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(registryKeyPath, false);
            bool adminUserOnly = false;

            try
            {
                // Only a stored value equal to the boxed int 1 counts; a value of another type,
                // such as the string "1", compares false.
                adminUserOnly = k.GetValue(Resources2.StringTable.GetString(50556)).Equals(1);
            }
            catch
            {
                return true;
            }

            if (adminUserOnly)
            {
                // IsInRole checks the current process token, so an unelevated session of an
                // administrator account also gets the error and false.
                WindowsPrincipal currentUserPrincipal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
                bool runAsAdmin = currentUserPrincipal.IsInRole(WindowsBuiltInRole.Administrator);
                if (!runAsAdmin)
                {
                    MessageBox.Show(Resources2.StringTable.GetString(50578), productName,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            return true;
        }

        // Stops the product processes that run from the application folder.
        private void KillProductProcesses()
        {
            try
            {
                // Five names are looked up, and at most one matching process per name is killed.
                // An exception at any step skips the remaining names.
                Process process = GetProcessByName(Resources2.StringTable.GetString(50832));
                if (process != null)
                    process.Kill();
                process = GetProcessByName(Resources2.StringTable.GetString(50852));
                if (process != null)
                    process.Kill();

                process = GetProcessByName(Resources2.StringTable.GetString(50900));
                if (process != null)
                    process.Kill();

                process = GetProcessByName(Resources2.StringTable.GetString(50928));
                if (process != null)
                    process.Kill();

                process = GetProcessByName(Resources2.StringTable.GetString(50970));
                if (process != null)
                    process.Kill();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Wired to lblChatNow in the left table, not to the chatnow label in panel2.
        /// </summary>
        private void chatnow_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(Properties.Resources.ChatURL);
        }

        private void lblEmail_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(Properties.Resources.UserCenterURL);
        }

        private void lblChat_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(Properties.Resources.EmailURL);
        }
    }
}
