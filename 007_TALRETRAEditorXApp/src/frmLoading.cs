/*
 * A small borderless, always-on-top box centred on the screen that shows a clock icon beside the
 * text "Loading wait signal...". The timer is enabled from creation with a 10 ms interval, and
 * each tick pumps pending window messages with Application.DoEvents. The icon is loaded from the
 * image folder when the form loads.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TALRETRA.CustomControls;
using Automation.Common;
using Automation.Util;
namespace TALRETRA.EditorX.App
{
    /// <summary>
    /// frmLoading.
    /// </summary>
    public class frmLoading : AAForm
    {
        #region Variables

        private System.ComponentModel.IContainer components;  // System.ComponentModel.Container object

        private Label lblText;
        private PictureBox pbxWaitImage;
        private Timer timer;
        private Panel pnlBack;
       
       #endregion

        #region Constructors

           public frmLoading()
           {
               InitializeComponent();
           }     
       
        #endregion
        #region Event Handlers

           /// <summary>
           /// The icon is read from disk when the form first loads rather than in the designer
           /// code.
           /// </summary>
           private void frmLoading_Load(object sender, EventArgs e)
           {
              
               this.pbxWaitImage.Image =  Routines.GetImage(ConstAppFolders.IMG + "//" + "ClockA.ico");
           }
           #region private void timer_Tick(object sender, EventArgs e)
           /// <summary>
           /// This function will process the all events.
           /// </summary>
           /// <param name="sender"></param>
           /// <param name="e"></param>
           private void timer_Tick(object sender, EventArgs e)
           {

               // Each call processes the messages queued at that moment. A Windows Forms timer
               // tick itself arrives through the message loop, so this runs only while the UI
               // thread is pumping messages.
               Application.DoEvents();
               Application.DoEvents();
               Application.DoEvents();

           }
           #endregion
        #endregion

        #region Methods

        #region #region protected override void Dispose(bool disposing
        /// <summary>
        /// This function will do the deallocation part.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The timer was created inside components, so disposing the container also stops and
            // releases it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion    
         


        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblText = new System.Windows.Forms.Label();
            this.pbxWaitImage = new System.Windows.Forms.PictureBox();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.pnlBack = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pbxWaitImage)).BeginInit();
            this.pnlBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblText.ForeColor = System.Drawing.Color.Black;
            this.lblText.Location = new System.Drawing.Point(35, 17);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(117, 13);
            this.lblText.TabIndex = 0;
            this.lblText.Text = "Loading wait signal...";
            // 
            // pbxWaitImage
            // 
            this.pbxWaitImage.Location = new System.Drawing.Point(14, 16);
            this.pbxWaitImage.Name = "pbxWaitImage";
            this.pbxWaitImage.Size = new System.Drawing.Size(16, 16);
            this.pbxWaitImage.TabIndex = 1;
            this.pbxWaitImage.TabStop = false;
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 10;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // pnlBack
            // 
            this.pnlBack.BackColor = System.Drawing.Color.White;
            this.pnlBack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBack.Controls.Add(this.pbxWaitImage);
            this.pnlBack.Controls.Add(this.lblText);
            this.pnlBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBack.Location = new System.Drawing.Point(0, 0);
            this.pnlBack.Name = "pnlBack";
            this.pnlBack.Size = new System.Drawing.Size(185, 50);
            this.pnlBack.TabIndex = 2;
            // 
            // frmLoading
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
            this.ClientSize = new System.Drawing.Size(185, 50);
            this.ControlBox = false;
            this.Controls.Add(this.pnlBack);
            this.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmLoading";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "fmLoading";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmLoading_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbxWaitImage)).EndInit();
            this.pnlBack.ResumeLayout(false);
            this.pnlBack.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
