/*
 * Modal password dialog for a task file. In normal mode, OK opens the file again as a new Task
 * with the typed password and closes with DialogResult.OK, unless that Task reports one fixed
 * bad-password/corrupt-file message. In server mode OK only hands back the typed password. Cancel
 * and Escape clear Password and close with DialogResult.Cancel. The caller reads Password and Task
 * after the dialog closes, and DialogResult tells whether they hold an accepted value.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TALRETRA.CustomControls;

using Automation.Core.TaskModel;
using Automation.Common;
using System.Timers;
using System.Net.Sockets;
using System.Runtime;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Management;

namespace TALRETRA.Main

{
    public class frmLoginBoxUI : TALRETRA.CustomControls.AAForm
    {
        /// <summary>
        /// Holds the typed password after OK and is cleared to empty after Cancel.
        /// </summary>
        private string m_Password;
        private Automation.Core.TaskModel.Task m_task;
        private string m_FilePath;
        /// <summary>
        /// Set once in the constructor; when true, btnOk_Click skips opening the file.
        /// </summary>
        private bool m_isServer;

        public string Password
        {
            get { return m_Password; }
            set { m_Password = value; }
        }

        public Automation.Core.TaskModel.Task Task
        {
            get { return m_task; }
            set { m_task = value; }
        }

        public string FilePath
        {
            get { return m_FilePath; }
            set { m_FilePath = value; }
        }

        /// <summary>
        /// If task is null, Task is set to null, reading FilePath throws, and the error is logged.
        /// The form still comes back, with no file path, no icon and the default message.
        /// </summary>
        public frmLoginBoxUI(Automation.Core.TaskModel.Task task, bool isServer = false)
        {
            try
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();

                this.Task = task;

                this.m_FilePath = task.FilePath;

                this.m_isServer = isServer;

                if (isServer)
                    lblMessage.Text = "Enter the password of the file you want to share";

                this.Icon = Routines.GetWindowIcon();
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Log.Modules.Client, Log.LogTypes.Exception, "", string.Empty, ex);

            }

        }

        #region Control Events

        /// <summary>
        /// Escape and Enter call the button handlers, so keyboard and mouse go through the same
        /// checks.
        /// </summary>
        private void frmLoginBoxUI_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    btnCancel_Click(sender, e);
                }

                if (e.KeyCode == Keys.Enter)
                {
                    btnOk_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Log.Modules.Client, Log.LogTypes.Exception, "", string.Empty, ex);
            }


        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.m_Password = this.txtPassword.Text;

                // An empty box is rejected with a message and the dialog stays open; the text is
                // not trimmed, so a single space counts as a password.
                if (m_Password != string.Empty)
                {
                    if (this.m_isServer)
                    {
                        this.m_Password = this.txtPassword.Text;


                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else
                    {
                        // Replaces the Task passed to the constructor, so the caller receives the
                        // instance opened with this password.
                        this.Task = new Automation.Core.TaskModel.Task(this.FilePath, this.m_Password);
                       

                        string errorMsg = "file description contains trashed characters/password or file may be corrupt.";

                        // Only this exact message, compared after trimming and ignoring case,
                        // keeps the dialog open. Any other LastErrorMessage, including a different
                        // error, is accepted and the dialog closes with OK.
                        if(this.Task.LastErrorMessage.Trim().ToLower()!= errorMsg.ToLower())
                        {
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show(this.Task.LastErrorMessage);

                            // Selecting the whole text lets the user type a new password straight
                            // over the wrong one.
                            this.txtPassword.SelectAll();
                            this.txtPassword.Focus();
                        }
                    }

                }
                else
                {
                    MessageBox.Show("No Password Entered.");
                }
            }

            catch (Exception ex)
            {
                Automation.Common.Log.Write(Log.Modules.Client, Log.LogTypes.Exception, "", string.Empty, ex);

            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Clearing the field means a cancelled dialog never hands back what was typed.
                this.m_Password = string.Empty;
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Log.Modules.Client, Log.LogTypes.Exception, "", string.Empty, ex);

            }
        }

        /// <summary>
        /// Enter in the password box submits the dialog the same way as the OK button.
        /// </summary>
        private void txtPassword_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    btnOk_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Log.Modules.Client, Log.LogTypes.Exception, "", string.Empty, ex);
            }
        }
        #endregion



        #region "Dispose" & FormWindow State Event
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlTop;
        private TALRETRA.CustomControls.AAPanel pnlMain;
        private TALRETRA.CustomControls.AATextBox txtPassword;
        private TALRETRA.CustomControls.AALabel lblPassword;
        private TALRETRA.CustomControls.AALabel lblMessage;
        private System.Windows.Forms.Panel pnlButtons;
        private TALRETRA.CustomControls.AACommandButton btnCancel;
        private TALRETRA.CustomControls.AACommandButton btnOk;

        /// <summary>
        /// The custom buttons raise OnButtonClick, and the handlers are bound to that event rather
        /// than Click. The password box masks its input with '*'.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pnlMain = new TALRETRA.CustomControls.AAPanel();
            this.txtPassword = new TALRETRA.CustomControls.AATextBox();
            this.lblPassword = new TALRETRA.CustomControls.AALabel();
            this.lblMessage = new TALRETRA.CustomControls.AALabel();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnCancel = new TALRETRA.CustomControls.AACommandButton();
            this.btnOk = new TALRETRA.CustomControls.AACommandButton();
            this.pnlTop.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.pnlMain);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(253, 103);
            this.pnlTop.TabIndex = 1;
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.pnlMain.Controls.Add(this.lblMessage);
            this.pnlMain.Controls.Add(this.lblPassword);
            this.pnlMain.Controls.Add(this.txtPassword);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.InnerPanelColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.pnlMain.IsRoundedPanel = true;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.OuterBorderColor = System.Drawing.Color.FromArgb(190, 190, 160);
            this.pnlMain.Size = new System.Drawing.Size(253, 103);
            this.pnlMain.TabIndex = 1;
            this.pnlMain.XPosition = 3;
            this.pnlMain.YPosition = 3;
            // 
            // txtPassword
            // 
            this.txtPassword.BackColor = System.Drawing.Color.White;
            this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPassword.DoNotChangeFont = false;
            this.txtPassword.EnableF2Support = true;
            this.txtPassword.F2Form = null;
            this.txtPassword.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtPassword.ForeColor = System.Drawing.Color.Black;
            this.txtPassword.Location = new System.Drawing.Point(93, 63);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(141, 20);
            this.txtPassword.TabIndex = 39;
            this.txtPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPassword_KeyDown);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblPassword.DoNotChangeFont = false;
            this.lblPassword.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F);
            this.lblPassword.ForeColor = System.Drawing.Color.Black;
            this.lblPassword.Location = new System.Drawing.Point(13, 65);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(60, 14);
            this.lblPassword.TabIndex = 38;
            this.lblPassword.Text = string.Empty;
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.lblMessage.DoNotChangeFont = false;
            this.lblMessage.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8F);
            this.lblMessage.ForeColor = System.Drawing.Color.Black;
            this.lblMessage.Location = new System.Drawing.Point(10, 19);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(234, 31);
            this.lblMessage.TabIndex = 37;
            this.lblMessage.Text = string.Empty;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnOk);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 96);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(253, 39);
            this.pnlButtons.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnCancel.ButtonBackGroundImage = null;
            this.btnCancel.ButtonDisableImage = null;
            this.btnCancel.ButtonEnabled = true;
            this.btnCancel.ButtonText = string.Empty;
            this.btnCancel.ButtonTextFont = null;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.IsDefault = false;
            this.btnCancel.Location = new System.Drawing.Point(126, 9);
            this.btnCancel.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(62, 21);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = string.Empty;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.OnButtonClick += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.btnOk.ButtonBackGroundImage = null;
            this.btnOk.ButtonDisableImage = null;
            this.btnOk.ButtonEnabled = true;
            this.btnOk.ButtonText = string.Empty;
            this.btnOk.ButtonTextFont = null;
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.IsDefault = false;
            this.btnOk.Location = new System.Drawing.Point(64, 9);
            this.btnOk.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(56, 21);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = string.Empty;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.OnButtonClick += new System.EventHandler(this.btnOk_Click);
            // 
            // frmLoginBoxUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.ClientSize = new System.Drawing.Size(253, 135);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLoginBoxUI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = string.Empty;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmLoginBoxUI_KeyDown);
            this.pnlTop.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
