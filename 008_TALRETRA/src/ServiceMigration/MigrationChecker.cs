/*
 * Runs two startup checks: an optional migration prompt and a check that the required Windows
 * services are running. RunMigrationIfNeeded is gated by a string-table flag and a user
 * configuration value. It finds a source folder and, if no process with a given name is running,
 * asks the user and then runs a tool from the install folder. CheckRequiredServices picks service
 * names by product and certificate type and lists those not running. It queries them through one
 * shared ServiceController field, which is released before and after each check.
 */
using TALRETRA.Main;
using System;
using System.Diagnostics;
using System.ServiceProcess;
namespace ServiceMigration
{
	internal class MigrationChecker
	{
		private enum ServiceStatus
		{
			Installed,
			NotInstalled,
			Running,
			NotRunning
		}
		private System.ServiceProcess.ServiceController serviceController;
		/// <summary>
		/// Starts from a subfolder of the user's Documents folder and replaces it only when both
		/// the registry key and the value exist. In that case the value is combined with another
		/// subfolder name. Any registry error is swallowed, so the result is never null.
		/// </summary>
		private string GetMigrationSourcePath()
		{
			string keyPath = Resources2.StringTable.GetString(10682);
			string valueName = Resources2.StringTable.GetString(10820);
			string sourcePath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), Resources2.StringTable.GetString(10848));
			try
			{
				// The key is opened with write access. If that open throws, the catch below leaves
				// the Documents default in place.
				using (Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(keyPath, true))
				{
					if (registryKey != null)
					{
						if (registryKey.GetValue(valueName) != null)
						{
							sourcePath = System.IO.Path.Combine(registryKey.GetValue(valueName).ToString(), Resources2.StringTable.GetString(10890));
						}
						registryKey.Close();
					}
				}
			}
			catch
			{
			}
			return sourcePath;
		}
		public void RunMigrationIfNeeded()
		{
			// When the flag is clear, nothing happens. Inside, every exception is swallowed, so a
			// failed migration step never stops the caller.
			if (Resources2.StringTable.IsFlagSet(80))
			{
				try
				{
					if (Automation.Common.Configuration.UserConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.AASYSTEM, Resources2.StringTable.GetString(10932), Resources2.StringTable.GetString(10978), Resources2.StringTable.GetString(10990)) == Resources2.StringTable.GetString(11004))
					{
						string sourcePath = this.GetMigrationSourcePath();
						// The migration goes ahead only if the chosen folder actually exists on
						// disk.
						if (!string.IsNullOrEmpty(sourcePath) && sourcePath.Length > 0 && System.IO.Directory.Exists(sourcePath))
						{
							System.Diagnostics.Process[] runningProcesses = System.Diagnostics.Process.GetProcessesByName(Resources2.StringTable.GetString(11018));
							// If any process with that name is found, the prompt is skipped
							// entirely.
							if (runningProcesses == null || runningProcesses.Length == 0)
							{
								// The shared loading form is hidden before the modal dialog is
								// shown, and this method does not make it visible again.
								TALRETRA.Main.CommonMethods.loadingForm.Visible = false;
								using (TALRETRA.Main.frmMigrationConfirmation frmMigrationConfirmation = new TALRETRA.Main.frmMigrationConfirmation(Resources2.StringTable.GetString(11044) + this.GetMigrationSourcePath() + Resources2.StringTable.GetString(11170)))
								{
									frmMigrationConfirmation.ShowDialog();
									// Any dialog result other than Cancel is treated as consent.
									if (frmMigrationConfirmation.DialogResult != System.Windows.Forms.DialogResult.Cancel)
									{
										string installPath = System.Windows.Forms.Application.StartupPath;
										Automation.Common.Routines.CertificateTypes certificateType = Automation.Common.Routines.GetCertificateType();
										// For these two certificate types the tool is looked for
										// one folder up. For example, C:\App\Bin becomes C:\App.
										if (certificateType == Automation.Common.Routines.CertificateTypes.ORCHESTRATOR || certificateType == Automation.Common.Routines.CertificateTypes.DEVELOPMENT)
										{
											installPath = System.IO.Directory.GetParent(installPath).ToString();
										}
										if (System.IO.File.Exists(System.IO.Path.Combine(System.IO.Path.Combine(installPath, Resources2.StringTable.GetString(11388)), Resources2.StringTable.GetString(11426))))
										{
											// The launch blocks the calling thread until the
											// started tool exits.
											using (System.Diagnostics.Process process = System.Diagnostics.Process.Start(System.IO.Path.Combine(System.IO.Path.Combine(installPath, Resources2.StringTable.GetString(11460)), Resources2.StringTable.GetString(11498))))
											{
												process.WaitForExit();
											}
										}
									}
								}
							}
						}
					}
				}
				catch
				{
				}
			}
		}
		public bool ValidateEnvironment()
		{
			try
			{
				this.CheckRequiredServices();
				if (!Automation.EventWatcherLibrary.GlobalMembers.IsAutomationScheduler)
				{
					return true;
				}
			}
			catch
			{
				return true;
			}
			return true;
		}
		/// <summary>
		/// Returns true only when none of the checked services is found not running. A bot-agent
		/// certificate checks no services and so returns true. Orchestrator checks three services,
		/// and any other certificate checks only the product service. Any exception leaves the
		/// result false.
		/// </summary>
		private bool CheckRequiredServices()
		{
			bool result = false;
			try
			{
				string stoppedServices = string.Empty;
				this.ReleaseServiceController();
				string firstService = Resources2.StringTable.GetString(11532);
				string productService;
				string lastService = Resources2.StringTable.GetString(11606);
				Automation.Common.Routines.ProductTypes productType = Automation.Common.Routines.GetProductType();
				// Any product type other than the two listed uses the third service name.
				switch (productType)
				{
				case Automation.Common.Routines.ProductTypes.ENTERPRISE_A2019:
					productService = Resources2.StringTable.GetString(11648);
					break;
				case Automation.Common.Routines.ProductTypes.TMA_A2019:
					productService = Resources2.StringTable.GetString(11694);
					break;
				default:
					productService = Resources2.StringTable.GetString(11736);
					break;
				}
				Automation.Common.Routines.CertificateTypes certificateType = Automation.Common.Routines.GetCertificateType();
				if (certificateType != Automation.Common.Routines.CertificateTypes.BOT_AGENT)
				{
					if (certificateType == Automation.Common.Routines.CertificateTypes.ORCHESTRATOR)
					{
						stoppedServices = this.GetStoppedServices(new string[]
						{
							firstService,
							productService,
							lastService
						});
					}
					else
					{
						stoppedServices = this.GetStoppedServices(new string[]
						{
							productService
						});
					}
				}
				if (!string.IsNullOrEmpty(stoppedServices))
				{
					// The list of stopped services is wrapped between a heading line and two
					// trailing text blocks, and is shown in a single message box.
					stoppedServices = Resources2.StringTable.GetString(11776) + System.Environment.NewLine + stoppedServices;
					stoppedServices += System.Environment.NewLine;
					stoppedServices += Resources2.StringTable.GetString(11854);
					stoppedServices += System.Environment.NewLine;
					stoppedServices += System.Environment.NewLine;
					stoppedServices += Resources2.StringTable.GetString(12114);
					TALRETRA.Main.Global.CloseSplashScreen = true;
					System.Windows.Forms.MessageBox.Show(stoppedServices, Automation.Resources.UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				}
				else
				{
					result = true;
				}
			}
			catch (System.Exception)
			{
			}
			// Runs after the try block, including after a caught exception, so the shared
			// controller is not held between calls.
			this.ReleaseServiceController();
			return result;
		}
		/// <summary>
		/// Creates the shared controller on first use and retargets it. If the name cannot be
		/// resolved, the failure is logged and NotInstalled is returned, with displayName left
		/// empty.
		/// </summary>
		private MigrationChecker.ServiceStatus GetServiceStatus(string serviceName, out string displayName)
		{
			displayName = string.Empty;
			try
			{
				if (this.serviceController == null)
				{
					this.serviceController = new System.ServiceProcess.ServiceController();
				}
				this.serviceController.ServiceName = serviceName;
				displayName = this.serviceController.DisplayName;
				if (this.serviceController.Status == System.ServiceProcess.ServiceControllerStatus.Running)
				{
					return MigrationChecker.ServiceStatus.Running;
				}
				return MigrationChecker.ServiceStatus.NotRunning;
			}
			catch (System.Exception ex)
			{
				Automation.Common.Log.Write(Automation.Common.Log.Modules.AASystem, Automation.Common.Log.LogTypes.Error, Resources2.StringTable.GetString(12262), string.Empty, ex);
			}
			return MigrationChecker.ServiceStatus.NotInstalled;
		}
		/// <summary>
		/// Builds a newline-terminated list of display names for services whose status is anything
		/// but Running, so stopped, paused and pending states all count. If a service cannot be
		/// queried, its raw name is listed instead. Example: A running and B stopped gives B's
		/// display name plus NewLine. An empty string means every service is running.
		/// </summary>
		private string GetStoppedServices(params string[] services)
		{
			string stoppedServices = string.Empty;
			if (this.serviceController == null)
			{
				this.serviceController = new System.ServiceProcess.ServiceController();
			}
			for (int i = 0; i < services.Length; i++)
			{
				try
				{
					// Setting ServiceName retargets the one shared controller, and Status is then
					// read for that service.
					this.serviceController.ServiceName = services[i];
					if (this.serviceController.Status != System.ServiceProcess.ServiceControllerStatus.Running)
					{
						stoppedServices = stoppedServices + this.serviceController.DisplayName + System.Environment.NewLine;
					}
				}
				catch (System.Exception)
				{
					// Falls back to the requested name because DisplayName cannot be read for a
					// service that failed to query.
					stoppedServices = stoppedServices + services[i] + System.Environment.NewLine;
				}
			}
			return stoppedServices;
		}
		/// <summary>
		/// Setting the field to null makes the next GetStoppedServices or GetServiceStatus call
		/// create a fresh controller.
		/// </summary>
		private void ReleaseServiceController()
		{
			try
			{
				if (this.serviceController != null)
				{
					this.serviceController.Close();
					this.serviceController.Dispose();
					this.serviceController = null;
				}
			}
			catch (System.Exception)
			{
			}
		}
	}
}
