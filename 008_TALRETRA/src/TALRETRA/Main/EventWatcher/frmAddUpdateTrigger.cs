/*
 * A dialog form that hosts a trigger control for adding a new trigger or updating an existing one.
 * On load it configures the control, then either loads the trigger named by EditID or seeds a
 * default task path for a new trigger. The control's save and cancel events close the form with
 * DialogResult Yes or Cancel, and after a save EditID holds the control's ID for the caller to
 * read.
 */
using TALRETRA.CustomControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TALRETRA.Main.EventWatcher
{
    public class frmAddUpdateTrigger : AAForm
    {
        /// <summary>
        /// Set before the form loads; it is passed to the control only when EditID is empty.
        /// </summary>
        public string DefaultTaskPath;
        private IContainer components;
        private TALRETRA.Main.UserControls.TriggerUIControl ctlTriggerControl;
        private string mstrEditID;
        /// <summary>
        /// Null or empty means add mode; set it before load to edit an existing trigger.
        /// </summary>
        public string EditID
        {
            get { return this.mstrEditID; }
            set { this.mstrEditID = value; }
        }
        public frmAddUpdateTrigger()
        {
            this.DefaultTaskPath = string.Empty;
            this.InitializeComponent();
            this.Icon = Automation.Common.Routines.GetWindowIcon();
        }
        private void frmAddUpdateTrigger_Load(object sender, EventArgs e)
        {
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(Automation.Util.F2Support.ShowHelpOnKeyDown);
            this.ctlTriggerControl.TriggerCertificateType = Automation.Common.Routines.GetCertificateType();

            // The panels are chosen and the values reset before the edit data or default path are
            // applied, so those values land on a cleared control.
            this.ctlTriggerControl.SetPanelsToDisplay(Main.UserControls.TriggerUIControl.ParentMode.TriggerManager);
            this.ctlTriggerControl.ResetControlValues();

            if (!string.IsNullOrEmpty(this.EditID))
            {
                this.EditTrigger();
            }
            else
            {
                this.ctlTriggerControl.SetDefaultTaskFile(this.DefaultTaskPath);
            }

            this.CenterToParent();
            this.AcceptButton = this.ctlTriggerControl.SaveButton;
            this.CancelButton = this.ctlTriggerControl.CancelButton;
        }
        private void SaveTrigger()
        {

            // EditID is checked before it is overwritten below, so the saved message shows only
            // when adding.
            if (string.IsNullOrEmpty(this.EditID))
            {
                System.Windows.Forms.MessageBox.Show(Constants.General.STATUS_TRIGGER_SAVED, Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            this.EditID = this.ctlTriggerControl.EditID;

            // The caller sees Yes, not OK, after a save.
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }
        private void CancelTrigger()
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        private void toolBtnCancel_Click(object sender, EventArgs e)
        {
            this.CancelTrigger();
        }

        private void EditTrigger()
        {
            // The ID must be on the control before OnEdit is called.
            this.ctlTriggerControl.EditID = this.EditID;
            this.ctlTriggerControl.OnEdit();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.ctlTriggerControl = new Main.UserControls.TriggerUIControl();
            this.SuspendLayout();
            // 
            // ctlTriggerControl
            // 
            this.ctlTriggerControl.BackColor = System.Drawing.Color.Transparent;
            this.ctlTriggerControl.Location = new System.Drawing.Point(4, 8);
            this.ctlTriggerControl.Name = "ctlTriggerControl";
            this.ctlTriggerControl.Size = new System.Drawing.Size(404, 147);
            this.ctlTriggerControl.TabIndex = 2;
            this.ctlTriggerControl.OnSaveButtonClicked += new Main.UserControls.TriggerUIControl.OnSaveButtonClickedHandler(this.SaveTrigger);
            this.ctlTriggerControl.OnCancelButtonClicked += new Main.UserControls.TriggerUIControl.OnCancelButtonClickedHandler(this.CancelTrigger);
            // 
            // frmAddUpdateTrigger
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.ClientSize = new System.Drawing.Size(419, 168);
            this.Controls.Add(this.ctlTriggerControl);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddUpdateTrigger";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Trigger";
            this.Load += new System.EventHandler(this.frmAddUpdateTrigger_Load);
            this.ResumeLayout(false);
        }
    }
}
