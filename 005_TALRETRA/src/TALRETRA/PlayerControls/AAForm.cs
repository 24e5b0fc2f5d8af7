/*
 * A base form that shares one theme among all its instances. The first instance built with the
 * parameterless constructor loads the theme from a fixed file path into a static field. Every form
 * applies that theme when it loads. It applies it again when it is first shown if its runtime type
 * name is one of two listed names. The constructor that takes a container does not load the theme.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Permissions;
using Automation.Theme;


namespace TALRETRA.PlayerControls
{
	/// <summary>
	/// Summary description for AAForm.
	/// </summary>
	[LicenseProvider(typeof(Licensing.ActivatingLicenseProvider))]
	public class AAForm : System.Windows.Forms.Form
	{
		private static ITheme		l_ThemedControl;
		private System.ComponentModel.IContainer components;

		static AAForm()
		{
			LicenseManager.Validate(typeof(AAForm));
		}

		public AAForm() : base()
		{
			//
			// Required for Windows Form Designer support
			//
			if (l_ThemedControl == null)
			{
				// Static, so the file is read once per process and later instances reuse the same
				// object.
				l_ThemedControl = new Theme();
				string themePath = @"\AAControls\themes\Blue.xml";
                l_ThemedControl.LoadFile(themePath);
            }
			InitializeComponent();
		}

		private void ApplyTheme()
		{
			IThemeManager themeManager = new ThemeManager();
			themeManager.SetTheme(l_ThemedControl);
			themeManager.ApplyTheme(this);
		}

		public AAForm(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}

		private void FormSkinedCtrl_Load(object sender, System.EventArgs e)
		{
			ApplyTheme();
		}

		private void FormSkinedCtrl_Shown(object sender, System.EventArgs e)
		{
			// GetType().Name is the runtime type, so this checks the derived form's class name,
			// not AAForm.
			if (IsItValidForTheme(this.GetType().Name))
				ApplyTheme();
		}

		private bool IsItValidForTheme(string name)
		{
			bool rValue = false;
			// Lower-cased, so the match ignores case.
			switch (name.ToLower())
			{
				case "automationprogramselector":
				case "bottield":
					rValue = true;
					break;
				default:
					break;
			}
			return rValue;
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
			// AAForm
			// 
			this.ClientSize = new System.Drawing.Size(284, 261);
			this.Name = "AAForm";
			this.Load += new System.EventHandler(this.FormSkinedCtrl_Load);
			this.Shown += new System.EventHandler(this.FormSkinedCtrl_Shown);
			this.ResumeLayout(false);
		}
	}
}
