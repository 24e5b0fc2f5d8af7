/*
 * Starts the editor application by choosing a startup mode from the first command-line argument
 * and running license, OS-restriction, version and sign-on checks. It then either forwards the
 * arguments to an already running instance or launches the main TaskEditor form. Main drives the
 * sequence and returns early whenever a helper reports failure. The helpers share the splash form
 * and read the static Routines.StartUpMode, so the mode must be set before they run. The
 * single-instance slot is claimed only after the checks pass and is released once the message loop
 * ends.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using TALRETRA.EditorX.App.Shared;
using TALRETRA.CustomControls;
using TALRETRA.EditorX.App;
using Automation.Util.Configuration;
using TALRETRA.EditorX.CommonTypes;
using TALRETRA.Main;

namespace TALRETRA.EditorX.App
{
internal static class clsMainClass
{
	/// <summary>
	/// Splash form created in Main and handed to the helpers and to TaskEditor, which hide and show
	/// it around dialogs.
	/// </summary>
	private static frmLoading objSplashScreen;
	
	/// <summary>
	/// The main entry point for the application
	/// Checks if license exists for the PC.
	/// </summary>
	[STAThread]
static void Main(){
	Application.EnableVisualStyles();
	Application.SetCompatibleTextRenderingDefault(false);
	
	string[] args = Environment.GetCommandLineArgs();
	// GetCommandLineArgs puts the executable path at index 0, so a length of 1 means no user
	// argument; a new two-element array then carries a default string-table value at index 1,
	// leaving index 0 null.
	if (args.Length.Equals(1))
	{		
		args = new string[2];
		args[1] = CommonTypes.StringTable.Get(7600);
	}

	// Normal is the fallback when the argument matches neither comparison below.
	Routines.StartUpMode = Routines.StartUpModes.Normal;
	
	if (args != null && args.Length > 1)
	{
		if (args[1] == CommonTypes.StringTable.Get(7612))
		{
			Routines.StartUpMode = Routines.StartUpModes.SilentStartUp;
		}
		else if (args[1].ToLower().Equals(CommonTypes.StringTable.Get(7630)) || args[1].ToLower().Equals(CommonTypes.StringTable.Get(7646)))
		{
			Routines.StartUpMode = Routines.StartUpModes.CloseRequest;
		}
	}

	// A close request skips the OS-restriction and license checks so that it can still reach a
	// running instance.
	if (!Routines.StartUpMode.Equals(Routines.StartUpModes.CloseRequest))
	{
		if (Automation.Common.Routines.GetProductType() == Automation.Common.Routines.ProductTypes.Studio || Automation.Common.Routines.GetProductType() == Automation.Common.Routines.ProductTypes.LinuxClient)
		{
			if(ValidateOSRestriction())
				return;
		}

		if (!Automation.Common.Routines.IsLicenseFileValid(false))
		{
			// With an invalid license file, the OS-restriction dialog is shown and the process
			// ends once it closes.
			frmOSRestrictionDialog oFrmOSRestrictionDialog = new frmOSRestrictionDialog();
			oFrmOSRestrictionDialog.ShowDialog();
			return;
		}
	}

	objSplashScreen = new frmLoading();

	
	// The splash is shown only in Normal mode; DoEvents lets it paint before the blocking checks
	// that follow.
	if (Routines.StartUpMode.Equals(Routines.StartUpModes.Normal))
	{
		objSplashScreen.Show();			
		Application.DoEvents();
	}

	// Check for valid and latest version.
	if (!CheckValidAndLatestVersion(objSplashScreen))
	{
		return;		
	}

	// When another instance holds the single-instance slot, this process hands over its arguments
	// and exits instead of opening a second editor.
	if (SingleInstanceApplication.AlreadyExists)
	{
		//Process different Requests.
		if (args.Length >= 1 || args[1] == CommonTypes.StringTable.Get(7660))
		{
			objSplashScreen.Hide();			

			Application.DoEvents();
			SingleInstanceApplication.NotifyExistingInstance(args);
		}
		return;
	}
		
	if(!ValidateSSO(objSplashScreen))
	{
		return;
	}
	
	// Registration happens only after every check has passed, so a process that exits early never
	// claims the slot.
	SingleInstanceApplication.Initialize();

	Application.DoEvents();
		
	TaskEditor objMain;
	objMain = new TaskEditor(objSplashScreen);
		
	// The main form starts fully transparent; silent mode also minimizes it and keeps it off the
	// taskbar.
	objMain.Opacity = 0;
	if (Routines.StartUpMode.Equals(Routines.StartUpModes.SilentStartUp))
	{
		objMain.WindowState = FormWindowState.Minimized;
		objMain.Opacity = 0;
		objMain.ShowInTaskbar = false;
	}
		
	Automation.Common.JavaAPI.JavaWindowRun();
	Application.Run(objMain);

	//After the closure of this instance (Typically after closing the main application instance) the single instance should be released.
	SingleInstanceApplication.Close();
}

		/// <summary>
		/// Returns false only when SSO applies (feature enabled, Studio product, not a silent
		/// startup) and the login fails. The splash is hidden during the login and shown again on
		/// success.
		/// </summary>
		private static bool ValidateSSO(frmLoading objSplashScreen)
		{
			if(Automation.Util.Configuration.FeatureAvailability.IsSSOEnabled && Automation.Common.Routines.GetProductType() == Automation.Common.Routines.ProductTypes.Studio && Routines.StartUpMode != Routines.StartUpModes.SilentStartUp)
			{	
				objSplashScreen.Hide();
				ElveRo.SSO.UI.Login.SSOLoginMethods oSSOLoginMethods = new ElveRo.SSO.UI.Login.SSOLoginMethods();
				if(!oSSOLoginMethods.Login(true))
					return false;
				else
					objSplashScreen.Show();
			}
			return true;
		}

		/// <summary>
		/// Close requests pass unconditionally. A runtime client, or a normally started non-Studio
		/// product that has IP disabled and is not a community editor, gets a message and false.
		/// </summary>
		private static bool CheckValidAndLatestVersion(frmLoading objSplashScreen)
		{
			//If the start up request is close request then proceed with the loading process.
			if (Routines.StartUpMode.Equals(Routines.StartUpModes.CloseRequest))
			{
				return true;
			}

			//check to see if ad remote is trying to start task editor
			if (Automation.Common.Routines.IsRuntimeClient())
			{
				objSplashScreen.Hide();			
				Application.DoEvents();
				MessageBox.Show(CommonTypes.StringTable.Get(7672), Automation.Common.Routines.GetProductTitle(),
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}

			if (Automation.Common.Routines.GetProductType() != Automation.Common.Routines.ProductTypes.Studio && !Automation.Common.Routines.IsIPEnabled && !IsCommunityEditor() && Routines.StartUpMode.Equals(Routines.StartUpModes.Normal))
			{
				MessageBox.Show(CommonTypes.StringTable.Get(7846), Automation.Common.Routines.GetProductTitle(),
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}
						
			return true;
		}

		/// <summary>
		/// Returns the boolean parsed from a node of an encrypted XML file in the application
		/// folder. If the file is absent, trial versions and Studio products count as true. Any
		/// exception, a missing node or unparsable text yields false.
		/// </summary>
		private static bool IsCommunityEditor()
		{
			try
			{
				String sFilePath = System.IO.Path.Combine(Automation.Common.Routines.GetApplicationPath(), CommonTypes.StringTable.Get(7952));

				if(System.IO.File.Exists(sFilePath))
				{
					System.IO.FileStream oFileStream=null;
					System.Threading.Mutex mMutex = null;
					try
					{
						// A named mutex coordinates access to the file with other processes,
						// waiting up to 5000 ms for it.
						mMutex = new System.Threading.Mutex(false, CommonTypes.StringTable.Get(8002)); 
						mMutex.WaitOne(5000);

						oFileStream = new System.IO.FileStream(sFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);

                        System.Security.Cryptography.DESCryptoServiceProvider oCryptoProvider = new System.Security.Cryptography.DESCryptoServiceProvider();

                        Byte[] btKey = new Byte[] { 0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0x77, 0x88 };
                        Byte[] btVector = new Byte[] { 0x88, 0x77, 0x66, 0x55, 0x44, 0x33, 0x22, 0x11 };
						// The file is DES-decrypted as it is read, so XmlDocument.Load parses
						// plaintext straight from the stream.
						using(System.Security.Cryptography.CryptoStream oCrptStrm = new System.Security.Cryptography.CryptoStream(oFileStream, oCryptoProvider.CreateDecryptor(btKey, btVector), System.Security.Cryptography.CryptoStreamMode.Read))
						{
							XmlDocument xdoc = new XmlDocument();
							// A null resolver stops the document from resolving external resources
							// while loading.
							xdoc.XmlResolver = null;
							xdoc.Load(oCrptStrm);
							XmlNode oXMLNode = xdoc.SelectSingleNode(CommonTypes.StringTable.Get(8058));
							if (oXMLNode != null)
							{
								bool bParsedValue = false;
								bool.TryParse(oXMLNode.InnerText, out bParsedValue);
								return bParsedValue;
							}
						}
					}
					catch(Exception oException)
					{	
						// The error is logged, and control falls through to return false.
						Automation.Common.Log.Write(Automation.Common.Log.Modules.Main,Automation.Common.Log.LogTypes.ERROR,String.Empty, CommonTypes.StringTable.Get(8138), oException);	
					}
					finally
					{
						if(oFileStream != null)
						{
							oFileStream.Close();
							oFileStream.Dispose();
						}

						if(mMutex != null)
							mMutex.ReleaseMutex();

					}
				}
				else
				{
					if(Automation.Common.Routines.IsTrialVersion() || Automation.Common.Routines.GetProductType().Equals(Automation.Common.Routines.ProductTypes.Studio))
						return true;
				}
				return false;				
			}			
			catch
			{
				return false;
			}
		}

		//create restriction form and return true if restriction reached
		static private bool ValidateOSRestriction()
		{
			// The count is checked for the TaskEditor component; when this returns true, Main
			// exits without starting the editor.
			if(Automation.Common.Routines.IsMaxCountReached(Automation.Common.Configuration.ProductComponents.TaskEditor, true))
			{
				//show the dialog box
				LicenseValidationDialog oDialog = new LicenseValidationDialog(CommonTypes.StringTable.Get(8196));
					
				oDialog.ShowDialog();

				return true;
			}

			return false;
		}
}
}
