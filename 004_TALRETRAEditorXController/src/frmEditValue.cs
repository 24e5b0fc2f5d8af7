/*
 * A small modal dialog for editing one string value. The caller passes the starting text to the
 * constructor, the Load handler copies it into the text box, and the caller reads Value
 * afterwards. Save, by button or Enter, trims the text and rejects empty input or any '$' by
 * selecting all the text. Otherwise Save closes with DialogResult.OK, while Cancel or Escape close
 * without setting one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TALRETRA.CustomControls;
using Automation.Common;

namespace TALRETRA.EditorX.Controller
{
	[global::System.ComponentModel.LicenseProvider(typeof(global::Licensing.FormLicenseProvider))]
	public class frmEditValue : global::TALRETRA.CustomControls.AAForm
	{
		static frmEditValue()
		{
			global::System.ComponentModel.LicenseManager.Validate(typeof(global::TALRETRA.EditorX.Controller.frmEditValue));
		}

		public frmEditValue(global::System.String editValue)
		{
			this.currentValue = global::System.String.Empty;
			this.InitializeComponent();
			// The value is only copied into the text box when Load runs, so a caller can still
			// replace it through Value before showing the form.
			this.currentValue = editValue;
			this.Icon = global::Automation.Common.Routines.GetWindowIcon();
		}

		public global::System.String Value
		{
			get
			{
				return this.currentValue;
			}
			set
			{
				this.currentValue = value;
			}
		}

		private void footerPanel_OnCancelClick(global::System.Object sender, global::System.EventArgs e)
		{
			this.Close();
		}

		private void footerPanel_OnSaveClick(global::System.Object sender, global::System.EventArgs e)
		{
			if (global::Protection.Runtime.Check(1568))
			{
				// Value takes the trimmed text even when the checks below reject it, so after a
				// failed save it no longer holds the starting text.
				this.currentValue = this.valueTextBox.Text.Trim();
				if (this.currentValue == global::System.String.Empty)
				{
					global::System.Windows.Forms.MessageBox.Show(global::Protection.Runtime.GetString(72662));
					this.valueTextBox.SelectionStart = 0;
					this.valueTextBox.SelectionLength = this.valueTextBox.Text.Length;
					return;
				}
				// This checks the untrimmed text, but '$' is not whitespace, so the result matches
				// a check on the trimmed value.
				if (Enumerable.Contains<char>(this.valueTextBox.Text, '$'))
				{
					global::System.Windows.Forms.MessageBox.Show(global::Protection.Runtime.GetString(72712), ControllerConstants.ElveRoTitle, global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Hand);
					this.valueTextBox.SelectionStart = 0;
					this.valueTextBox.SelectionLength = this.valueTextBox.Text.Length;
					return;
				}
				this.DialogResult = global::System.Windows.Forms.DialogResult.OK;
				this.Close();
				return;
			}
		}

		private void frmEditValue_Load(global::System.Object sender, global::System.EventArgs e)
		{
			this.valueTextBox.Text = this.currentValue;
		}

		private void frmEditValue_KeyDown(global::System.Object sender, global::System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is set in InitializeComponent, so Escape and Enter reach this handler
			// even while the text box has focus.
			if (e.KeyCode != Keys.Escape)
			{
				if (e.KeyCode == Keys.Return)
				{
					// Enter runs the same validation as the Save button, and the handler ignores
					// its null arguments.
					this.footerPanel_OnSaveClick(null, null);
				}
				return;
			}
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			if (!global::Protection.Runtime.Check(1572))
			{
				global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(global::TALRETRA.EditorX.Controller.frmEditValue));
				this.footerPanel = new global::TALRETRA.CustomControls.AAFooterPanel();
				this.contentPanel = new global::TALRETRA.CustomControls.AAPanel();
				this.valueLabel = new global::TALRETRA.CustomControls.AALabel();
				this.valueTextBox = new global::TALRETRA.CustomControls.AATextBox();
				this.contentPanel.SuspendLayout();
				base.SuspendLayout();
				this.footerPanel.CancelTabIndex = 0;
				this.footerPanel.Dock = global::System.Windows.Forms.DockStyle.Bottom;
				this.footerPanel.Font = new global::System.Drawing.Font(global::Automation.Util.FontConfig.FontFamily, 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
				this.footerPanel.Location = new global::System.Drawing.Point(0, 77);
				this.footerPanel.MousePointer = global::TALRETRA.CustomControls.AAFooterPanel.MouseSymbol.Default;
				this.footerPanel.Name = global::Protection.Runtime.GetString(72808);
				this.footerPanel.SaveTabIndex = 0;
				this.footerPanel.Size = new global::System.Drawing.Size(272, 31);
				this.footerPanel.TabIndex = 0;
				this.footerPanel.OnSaveClick += new global::System.EventHandler(this.footerPanel_OnSaveClick);
				this.footerPanel.OnCancelClick += new global::System.EventHandler(this.footerPanel_OnCancelClick);
				this.contentPanel.BackColor = global::System.Drawing.Color.FromArgb(210, 210, 190);
				this.contentPanel.Controls.Add(this.valueTextBox);
				this.contentPanel.Controls.Add(this.valueLabel);
				this.contentPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
				this.contentPanel.InnerPanelColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
				this.contentPanel.IsRoundedPanel = false;
				this.contentPanel.Location = new global::System.Drawing.Point(0, 0);
				this.contentPanel.Name = global::Protection.Runtime.GetString(72834);
				this.contentPanel.OuterBorderColor = global::System.Drawing.Color.FromArgb(190, 190, 160);
				this.contentPanel.Size = new global::System.Drawing.Size(272, 108);
				this.contentPanel.TabIndex = 1;
				this.valueLabel.AutoSize = true;
				this.valueLabel.BackColor = global::System.Drawing.Color.FromArgb(238, 238, 230);
				this.valueLabel.DoNotChangeFont = true;
				this.valueLabel.Font = new global::System.Drawing.Font(global::Automation.Util.FontConfig.FontFamily, 9f);
				this.valueLabel.ForeColor = global::System.Drawing.Color.Black;
				this.valueLabel.Location = new global::System.Drawing.Point(14, 17);
				this.valueLabel.Name = global::Protection.Runtime.GetString(72866);
				this.valueLabel.Size = new global::System.Drawing.Size(71, 14);
				this.valueLabel.TabIndex = 37;
				this.valueLabel.Text = global::Protection.Runtime.GetString(72898);
				this.valueTextBox.BackColor = global::System.Drawing.Color.White;
				this.valueTextBox.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
				this.valueTextBox.DoNotChangeFont = false;
				this.valueTextBox.EnableF2Support = true;
				this.valueTextBox.F2Form = null;
				this.valueTextBox.Font = new global::System.Drawing.Font(global::Automation.Util.FontConfig.FontFamily, 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
				this.valueTextBox.ForeColor = global::System.Drawing.Color.Black;
				this.valueTextBox.Location = new global::System.Drawing.Point(16, 39);
				this.valueTextBox.Name = global::Protection.Runtime.GetString(72928);
				this.valueTextBox.Size = new global::System.Drawing.Size(244, 22);
				this.valueTextBox.TabIndex = 0;
				this.valueTextBox.ToolTip = "";
				this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.None;
				this.BackColor = global::System.Drawing.Color.FromArgb(210, 210, 190);
				base.ClientSize = new global::System.Drawing.Size(272, 108);
				base.Controls.Add(this.footerPanel);
				base.Controls.Add(this.contentPanel);
				this.Font = new global::System.Drawing.Font(global::Automation.Util.FontConfig.FontFamily, 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
				this.Icon = (global::System.Drawing.Icon)componentResourceManager.GetObject(global::Protection.Runtime.GetString(72964));
				this.KeyPreview = true;
				this.MaximizeBox = false;
				this.MaximumSize = new global::System.Drawing.Size(288, 146);
				this.MinimizeBox = false;
				this.MinimumSize = new global::System.Drawing.Size(288, 146);
				base.Name = global::Protection.Runtime.GetString(72988);
				this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
				this.Text = global::Protection.Runtime.GetString(73016);
				base.Load += new global::System.EventHandler(this.frmEditValue_Load);
				base.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.frmEditValue_KeyDown);
				this.contentPanel.ResumeLayout(false);
				this.contentPanel.PerformLayout();
				base.ResumeLayout(false);
				return;
			}
			return;
		}

		private global::System.String currentValue;

		private global::System.ComponentModel.IContainer components;

		private global::TALRETRA.CustomControls.AAFooterPanel footerPanel;

		private global::TALRETRA.CustomControls.AAPanel contentPanel;

		private global::TALRETRA.CustomControls.AALabel valueLabel;

		private global::TALRETRA.CustomControls.AATextBox valueTextBox;
	}
}
