/*
 * A label that sets its own font when its control is created. Unless DoNotChangeFont is true, it
 * swaps the font for 8-point text in one of two fixed families, chosen by IsUnicodeSupportOn. Of
 * the original style, only bold is kept.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TALRETRA.PlayerControls
{
	/// <summary>
	/// Summary description for AALabel.
	/// </summary>
	[LicenseProvider(typeof(Licensing.ActivatingLicenseProvider))]
	public class AALabel : System.Windows.Forms.Label
	{
		private System.ComponentModel.IContainer components;
		//*****************************************************************************
		//                           PROPERTIES
		//
		private bool m_UnSupportait_Label = false;
		private bool m_DoNotChangeFont = false;

		[
			Category("Zentrix Properties"),
		Description("Set false for the TALRETRA Default font else true..")
		]
		public bool DoNotChangeFont
		{
			get{
				return m_DoNotChangeFont;
			}
			set{
				m_DoNotChangeFont = value;
			}
		}
		
		public bool IsUnicodeSupportOn
		{
			get
			{
				return m_UnSupportait_Label;
			}
			set
			{
				m_UnSupportait_Label = value;				
			}
		}
		
		//*****************************************************************************
		//                           Constructors
		//
		static AALabel()
		{
			LicenseManager.Validate(typeof(AALabel));
		}

		public AALabel() : base()
		{
			InitializeComponent();
		}

		//Override the OnCreateControl method
		protected override void OnCreateControl()
		{
			string fontName;
			// Both flags must be set before the handle is created. OnCreateControl runs only once,
			// so later changes have no effect.
			if (IsUnicodeSupportOn)
				fontName = "Verdana";
			else
				fontName = "Microsoft Sans Serif";

			// Only the family name is compared, so a label already in the chosen family keeps its
			// size and style.
			if (this.DoNotChangeFont == false && this.Font.Name != fontName)
			{
				// A 10-point italic label in another family becomes 8-point regular, and only bold
				// survives the change.
				if (this.Font.Bold)
					this.Font = new Font(fontName, 8.0F, FontStyle.Bold);
				else
					this.Font = new Font(fontName, 8.0F);
			}
			base.OnCreateControl ();
		}

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion


		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// AALabel
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(238)), ((System.Byte)(230)));
			this.Font = new System.Drawing.Font(FontConfig.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ForeColor = System.Drawing.Color.Black;
			this.Size = new System.Drawing.Size(116, 88);
			this.Text = "AALable";
			this.ResumeLayout(false);
		}

	}
}
