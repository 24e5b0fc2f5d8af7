/*
 * Small modal dialog for choosing a 32-bit or 64-bit Java runtime. The public jreBit field holds
 * the choice, and Ok closes the dialog with DialogResult.Yes so that the caller can read jreBit
 * afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Automation.Util;

namespace TALRETRA.Main.ToolsOptions
{
    public class frmJavaOption : TALRETRA.CustomControls.AAForm
    {
        /// <summary>
        /// Starts as "x86", which matches the designer's preselected "32 bit" option, so closing
        /// without a click still gives a consistent value.
        /// </summary>
        public String jreBit = "x86";
        private IContainer components;
        private TALRETRA.CustomControls.AARadioButton radioButton1;
        private TALRETRA.CustomControls.AALabel lblJreBit;
        private PictureBox pictureBox1;
        private TALRETRA.CustomControls.AACommandButton okJre;
        private TALRETRA.CustomControls.AAPanel pnlJre;

        #region [Constructor]

        public frmJavaOption()
        {
            InitializeComponent();
            this.Icon = Automation.Common.Routines.GetWindowIcon();
            pictureBox1.Image = Automation.Common.Routines.GetImage("java.png");
            // Lets Enter trigger Ok.
            this.AcceptButton = okJre;
            CenterToScreen();
        }
        
        #endregion

        #region Events
        
        private void radioButton1_OnRadioButtonClick(object sender, EventArgs e)
        {
            // Maps "32 bit" to "x86" and any other selected caption, here "64 bit", to "x64".
            jreBit = radioButton1.SelectedValue.Equals("32 bit") ? "x86" : "x64";
        }

        private void okJre_OnButtonClick(object sender, EventArgs e)
        {
            // Yes, not OK, is the result the caller should check for.
            DialogResult = DialogResult.Yes;
            this.Close();
        }
        #endregion

        #region Private Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region [Designer Code]

        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.radioButton1 = new TALRETRA.CustomControls.AARadioButton();
            this.lblJreBit = new TALRETRA.CustomControls.AALabel();
            this.okJre = new TALRETRA.CustomControls.AACommandButton();
            this.pnlJre = new TALRETRA.CustomControls.AAPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlJre.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(19, 11);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(35, 34);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // radioButton1
            // 
            this.radioButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.radioButton1.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton1.Location = new System.Drawing.Point(64, 29);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.RadioButtonFont = null;
            this.radioButton1.SelectedItem = "32 bit";
            this.radioButton1.SelectedItemIndex = 1;
            this.radioButton1.SelectedValue = "32 bit";
            this.radioButton1.SetRadioCaption = new string[] { "64 bit", "32 bit" };
            this.radioButton1.SetTotalColumns = 2;
            this.radioButton1.Size = new System.Drawing.Size(127, 22);
            this.radioButton1.TabIndex = 1;
            this.radioButton1.TotalRadioButtons = 2;
            this.radioButton1.OnRadioButtonClick += new EventHandler(radioButton1_OnRadioButtonClick);
            // 
            // lblJreBit
            // 
            this.lblJreBit.AutoSize = true;
            this.lblJreBit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.lblJreBit.DoNotChangeFont = false;
            this.lblJreBit.Font = new System.Drawing.Font(FontConfig.FontFamily, 8F);
            this.lblJreBit.ForeColor = System.Drawing.Color.Black;
            this.lblJreBit.Location = new System.Drawing.Point(64, 11);
            this.lblJreBit.Name = "lblJreBit";
            this.lblJreBit.Size = new System.Drawing.Size(119, 14);
            this.lblJreBit.TabIndex = 0;
            this.lblJreBit.Text = "Select Java version:";
            // 
            // okJre
            // 
            this.okJre.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.okJre.ButtonBackGroundImage = null;
            this.okJre.ButtonDisableImage = null;
            this.okJre.ButtonEnabled = true;
            this.okJre.ButtonText = "&Ok";
            this.okJre.ButtonTextFont = new System.Drawing.Font(FontConfig.FontFamily, 9F);
            this.okJre.Cursor = System.Windows.Forms.Cursors.Default;
            this.okJre.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.okJre.IsDefault = false;
            this.okJre.Location = new System.Drawing.Point(82, 83);
            this.okJre.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Default;
            this.okJre.Name = "okJre";
            this.okJre.Size = new System.Drawing.Size(60, 22);
            this.okJre.TabIndex = 3;
            this.okJre.Text = "&Ok";
            this.okJre.ToolTip = "";
            this.okJre.UseVisualStyleBackColor = false;
            this.okJre.OnButtonClick += new EventHandler(okJre_OnButtonClick);
            // 
            // pnlJre
            // 
            this.pnlJre.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.pnlJre.Controls.Add(this.radioButton1);
            this.pnlJre.Controls.Add(this.lblJreBit);
            this.pnlJre.Controls.Add(this.pictureBox1);
            this.pnlJre.InnerPanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(230)))));
            this.pnlJre.IsRoundedPanel = true;
            this.pnlJre.Location = new System.Drawing.Point(5, 6);
            this.pnlJre.Name = "pnlJre";
            this.pnlJre.OuterBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(160)))));
            this.pnlJre.Size = new System.Drawing.Size(223, 71);
            this.pnlJre.TabIndex = 4;
            this.pnlJre.XPosition = 3;
            this.pnlJre.YPosition = 3;
            // 
            // frmJavaOption
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(190)))));
            this.ClientSize = new System.Drawing.Size(233, 108);
            this.Controls.Add(this.pnlJre);
            this.Controls.Add(this.okJre);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmJavaOption";
            this.ShowInTaskbar = false;
            this.Text = "Java Option";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlJre.ResumeLayout(false);
            this.pnlJre.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion [Designer Code]
    }
}
