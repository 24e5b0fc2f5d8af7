/*
 * A thin horizontal line control. A PictureBox docked to fill the control shows a stretched line
 * image from resources, so the line's drawn thickness follows the control's height. FillBackColor
 * swaps the image for a plain color.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TALRETRA.PlayerControls
{
	/// <summary>
	/// Summary description for AALineControl.
	/// </summary>
	[LicenseProvider(typeof(Licensing.ActivatingLicenseProvider))]
	public class AALineControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.PictureBox ControlLinePic;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		static AALineControl()
		{
			LicenseManager.Validate(typeof(AALineControl));
		}

		public AALineControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Fills the line with one colour in place of its image.
		/// </summary>
		public void FillBackColor(Color color)
		{
			// Both images must be cleared, or they would still cover the new BackColor.
			this.ControlLinePic.Image = null;
			this.ControlLinePic.BackgroundImage = null;
			this.ControlLinePic.BackColor = color;
			// The control's own color is set too, so any area the PictureBox does not cover
			// matches.
			this.BackColor = color;
		}

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.ControlLinePic = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.ControlLinePic)).BeginInit();
            this.SuspendLayout();
            // 
            // ControlLinePic
            // 
            this.ControlLinePic.BackColor = System.Drawing.Color.Transparent;
            this.ControlLinePic.BackgroundImage = global::TALRETRA.PlayerControls.Properties.Resources.Line;
            this.ControlLinePic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ControlLinePic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ControlLinePic.ErrorImage = global::TALRETRA.PlayerControls.Properties.Resources.Line;
            this.ControlLinePic.Image = global::TALRETRA.PlayerControls.Properties.Resources.Line;
            this.ControlLinePic.InitialImage = global::TALRETRA.PlayerControls.Properties.Resources.Line;
            this.ControlLinePic.Location = new System.Drawing.Point(0, 0);
            this.ControlLinePic.Name = "ControlLinePic";
            this.ControlLinePic.Size = new System.Drawing.Size(516, 2);
            this.ControlLinePic.TabIndex = 0;
            this.ControlLinePic.TabStop = false;
            // 
            // AALineControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.Controls.Add(this.ControlLinePic);
            this.Name = "AALineControl";
            this.Size = new System.Drawing.Size(516, 2);
            ((System.ComponentModel.ISupportInitialize)(this.ControlLinePic)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
