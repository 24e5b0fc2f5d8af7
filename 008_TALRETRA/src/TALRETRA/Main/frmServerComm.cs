/*
 * Small borderless window for server communication, with a product-specific image and an X button.
 * The X button does not close the form itself. It only sets the shared Global.IsAbortCommunication
 * and Global.CloseCommunicationScreen flags and switches to a wait cursor.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TALRETRA.CustomControls;
using Microsoft.VisualBasic;
using System.Security.Principal;
using System.Diagnostics;
using System.Security.AccessControl;
using Automation.Common;
namespace TALRETRA.Main
{
    public class frmServerComm : TALRETRA.CustomControls.AAForm
    {
        #region "Constructors"
        public frmServerComm()
            : base()
        {
            //' This call is required by the Windows Form Designer.
            InitializeComponent();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region "Component Designer generated code"
        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private System.Windows.Forms.PictureBox picHeader;
        Button btnCancel;

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.picHeader = new System.Windows.Forms.PictureBox();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picHeader)).BeginInit();
            this.SuspendLayout();
            // 
            // picHeader
            // 
            this.picHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picHeader.Location = new System.Drawing.Point(0, 0);
            this.picHeader.Name = "picHeader";
            this.picHeader.Size = new System.Drawing.Size(132, 105);
            this.picHeader.TabIndex = 0;
            this.picHeader.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnCancel.Location = new System.Drawing.Point(112, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(17, 17);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "X";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmServerComm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(132, 105);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.picHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmServerComm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.frmSpashScreen_Activated);
            this.Load += new System.EventHandler(this.frmSpashScreen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picHeader)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region "Control Events"
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Both flags are set together, and the form stays open until something else closes it.
            Global.IsAbortCommunication = true;
            Global.CloseCommunicationScreen = true;
        }
        private void frmSpashScreen_Activated(object sender, System.EventArgs e)
        {
            // Keeps the borderless window above other windows once it has been shown.
            this.TopMost = true;

            try
            {
                // Its thread is busy with the call until StopCommunicationScreen closes it: paint it now.
                this.Refresh();
            }

            catch (System.Exception ex)
            {
            }

        }
        #endregion
        private void frmSpashScreen_Load(object sender, EventArgs e)
        {
            // Width is forced back to 132, the designer's client width. The image then depends on
            // product type: Standard gets one image, and every other type gets the wide one.
            this.Width = 132;

            if (Routines.GetProductType() == Routines.ProductTypes.Standard)
                this.picHeader.Image = Routines.GetImage("AASS.png");
            else
                this.picHeader.Image = Routines.GetImage("AADInner_infocenter_wide.png");
        }
    }
}
