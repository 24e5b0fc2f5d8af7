/*
 * A fixed-size modal dialog lets the user pick one date format from a drop-down list and hands it
 * back to the caller. The constructor stores the starting format, Load selects it in the combo
 * box, and each selection change overwrites the stored value, which the DateFormat property
 * exposes. Save or Enter sets DialogResult to OK before closing, while Cancel or Escape closes
 * without setting it, though the property still holds the last selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using Automation.Common;
using Automation.DataAnalytics;
using TALRETRA.CustomControls;
using Automation.Util;

namespace TALRETRA.EditorX.Controller
{
    [LicenseProvider(typeof(AALicenesProvider))]
    public class frmDateFormat : AAForm
    {
        private string dateFmt;
        private System.ComponentModel.IContainer components;
        private AAPanel panel1;
        private AAFooterPanel aaFooterPanel1;
        private AACombobox cmbDateFmt;
        private AALabel aaLabel1;

        static frmDateFormat()
        {
            // License validation runs once, before the first instance is built, and if
            // LicenseManager rejects the type the form cannot be created.
            LicenseManager.Validate(typeof(frmDateFormat));
        }

        #region Constructor
        public frmDateFormat(string dateFmt)
        {
            this.dateFmt = dateFmt;
            InitializeComponent();
            this.Icon = Automation.Common.Routines.GetWindowIcon();
        }
        #endregion

        #region Property
        public string DateFormat
        {
            get
            {
                return dateFmt;
            }

            set
            {
                dateFmt = value;
            }
        }
        #endregion Property

        private void frmCreateUpdateRelay_Load(object sender, EventArgs e)
        {
            // The selection only matches when the passed string equals one of the list items
            // exactly.
            cmbDateFmt.SelectedItem = this.dateFmt;
        }

        private void aaFooterPanel1_OnSaveClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void aaFooterPanel1_OnCancelClick(object sender, EventArgs e)
        {
            this.Close();
        }      

        private void cmbDateFmt_SelectedValueChanged(object sender, EventArgs e)
        {
            // This also fires when Load sets the initial selection, so the stored value is
            // rewritten with that same item.
            this.dateFmt = cmbDateFmt.SelectedItem.ToString();
        }

        private void frmCreateUpdateRelay_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
            else if (e.KeyCode == Keys.Return)
            {
                // Enter reuses the Save handler with null arguments, which it ignores, and
                // KeyPreview lets the form see the key before the combo box does.
                aaFooterPanel1_OnSaveClick(null, null);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.aaFooterPanel1 = new TALRETRA.CustomControls.AAFooterPanel();
            this.panel1 = new TALRETRA.CustomControls.AAPanel();
            this.aaLabel1 = new TALRETRA.CustomControls.AALabel();
            this.cmbDateFmt = new TALRETRA.CustomControls.AACombobox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // aaFooterPanel1
            // 
            this.aaFooterPanel1.CancelTabIndex = 0;
            this.aaFooterPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.aaFooterPanel1.Font = new System.Drawing.Font(FontConfig.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aaFooterPanel1.Location = new System.Drawing.Point(0, 55);
            this.aaFooterPanel1.MousePointer = TALRETRA.CustomControls.AAFooterPanel.MouseSymbol.Normal;
            this.aaFooterPanel1.Name = "aaFooterPanel1";
            this.aaFooterPanel1.SaveTabIndex = 0;
            this.aaFooterPanel1.Size = new System.Drawing.Size(371, 41);
            this.aaFooterPanel1.TabIndex = 1;
            this.aaFooterPanel1.OnSaveClick += new System.EventHandler(this.aaFooterPanel1_OnSaveClick);
            this.aaFooterPanel1.OnCancelClick += new System.EventHandler(this.aaFooterPanel1_OnCancelClick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.panel1.Controls.Add(this.cmbDateFmt);
            this.panel1.Controls.Add(this.aaLabel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.InnerPanelColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.panel1.IsRoundedPanel = false;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.OuterBorderColor = System.Drawing.Color.FromArgb(190, 190, 160);
            this.panel1.Size = new System.Drawing.Size(371, 96);
            this.panel1.TabIndex = 0;
            this.panel1.XPosition = 3;
            this.panel1.YPosition = 3;
            // 
            // aaLabel1
            // 
            this.aaLabel1.AutoSize = true;
            this.aaLabel1.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.aaLabel1.DoNotChangeFont = false;
            this.aaLabel1.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.aaLabel1.ForeColor = System.Drawing.Color.Black;
            this.aaLabel1.Location = new System.Drawing.Point(11, 29);
            this.aaLabel1.Name = "aaLabel1";
            this.aaLabel1.Size = new System.Drawing.Size(66, 14);
            this.aaLabel1.TabIndex = 38;
            this.aaLabel1.Text = "Date Format";
            // 
            // cmbDateFmt
            // 
            this.cmbDateFmt.DoNotChangeFont = false;
            this.cmbDateFmt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDateFmt.EnableF2Support = true;
            this.cmbDateFmt.F2Form = null;
            this.cmbDateFmt.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.cmbDateFmt.FormattingEnabled = true;
            this.cmbDateFmt.IntegralHeight = false;
            this.cmbDateFmt.Items.AddRange(new object[] {
            "AM/PM",
            "ANY.TOD",
            "CC/MM/DD/YY HH:MM:SS  2300",
            "CC/MM/DD/YY HH:MM:SS.S  23001",
            "CC/MM/DD/YY HH:MM 2300",
            "CC/MM/DD/YY HH:MM:SS 2300",
            "CC/MM/DD/YY HH:MM:SS.S 2300",
            "CC/MM/DD/YY HH:MM 2300",
            "CC/MM/DD/YY",
            "CC/MM/DD/YY  HH:MM:SS",
            "CC/MM/DD/YY  HH:MM:SS.S",
            "CC/MM/DD/YY  HH:MM",
            "CC/MM/DD/YY  HH:MM:SS",
            "CC/MM/DD/YY  HH:MM:SS 2300",
            "DD/MM",
            "DD/MM  HH:MM:SS 2300",
            "DD/MM  HH:MM 2300",
            "DD/MM/YY",
            "DD/MM/YY  HH:MM:SS  2300"});
            this.cmbDateFmt.Location = new System.Drawing.Point(92, 26);
            this.cmbDateFmt.Name = "cmbDateFmt";
            this.cmbDateFmt.Size = new System.Drawing.Size(257, 21);
            this.cmbDateFmt.TabIndex = 37;
            this.cmbDateFmt.ToolTip = "";
            this.cmbDateFmt.SelectedValueChanged += new System.EventHandler(this.cmbDateFmt_SelectedValueChanged);
            // 
            // frmDateFormat
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(371, 96);
            this.Controls.Add(this.aaFooterPanel1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font(FontConfig.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(377, 124);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(377, 124);
            this.Name = "frmDateFormat";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Date Format";
            this.Load += new System.EventHandler(this.frmCreateUpdateRelay_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCreateUpdateRelay_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
