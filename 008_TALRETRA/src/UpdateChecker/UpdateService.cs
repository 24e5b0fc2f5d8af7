/*
 * Decides when to start an external updater and with which URL. LoadSettings reads the mode, the
 * all-or-selected flag and the last check date from the client user configuration.
 * RunScheduledUpdate launches only in Auto mode, and only when no date was loaded or at least
 * three days have passed. SaveSettings stores the mode and the flag but not the date, which
 * LaunchUpdater writes itself.
 */
using System;
using System.Globalization;
using Automation.Common;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using Automation.Common.Configuration;
using Automation.Util;
using Automation.Util.Configuration;

namespace UpdateChecker
{
    internal class UpdateService
	{
		private DateTime lastCheckDate;

		private UpdateService.UpdateModes updateMode = UpdateService.UpdateModes.Auto;

		public string InstallerPath;

		private bool allUpdate = true;

		/// <summary>
		/// Stays true until LoadSettings parses a stored date. While it is true, RunScheduledUpdate
		/// skips the three-day wait.
		/// </summary>
		private bool neverChecked = true;

		private string mainUpdateUrl;

		private string secondaryUpdateUrl;

		private string allUpdateUrl;

		private string selectedUpdateUrl;

		private string updateInfoUrl;

		private string defaultMainUpdateUrl;

		private string defaultSecondaryUpdateUrl;

		private string defaultAllUpdateUrl;

		private string defaultSelectedUpdateUrl;

		private string defaultUpdateInfoUrl;

		/// <summary>
		/// Only the default URLs are fetched here. LaunchUpdater copies them into the working
		/// fields on every launch.
		/// </summary>
		public UpdateService()
		{
			this.defaultMainUpdateUrl = WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.Client, WebLinksConfiguration.LinkName.UpdateMain);
			this.defaultSecondaryUpdateUrl = WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.Client, WebLinksConfiguration.LinkName.UpdateSecondary);
			this.defaultAllUpdateUrl = WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.Client, WebLinksConfiguration.LinkName.UpdateAll);
			this.defaultSelectedUpdateUrl = WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.Client, WebLinksConfiguration.LinkName.UpdateSelected);
			this.defaultUpdateInfoUrl = WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.Client, WebLinksConfiguration.LinkName.UpdateInfo);
		}

		public DateTime GetLastCheckDate()
		{
			return this.lastCheckDate;
		}

		public void SetLastCheckDate(DateTime value)
		{
			this.lastCheckDate = value;
		}

		internal UpdateService.UpdateModes GetUpdateMode()
		{
			return this.updateMode;
		}

		internal void SetUpdateMode(UpdateService.UpdateModes value)
		{
			this.updateMode = value;
		}

		public bool AllUpdate
		{
			get
			{
				return this.allUpdate;
			}
			set
			{
				this.allUpdate = value;
			}
		}

		public void LoadSettings()
		{
			// Enum.Parse throws for text it cannot parse, and this method does not catch that.
			this.updateMode = (UpdateService.UpdateModes)Enum.Parse(typeof(UpdateService.UpdateModes), UserConfiguration.GetValue(ProductComponents.Client, "Update", "Mode", UpdateService.UpdateModes.Auto.ToString()));
			// Only the exact text "1" enables AllUpdate. A missing value defaults to "1", so the
			// flag starts out true.
			this.AllUpdate = (UserConfiguration.GetValue(ProductComponents.Client, "Update", "All", "1").Equals("1") ? 1 : 0) != 0;
			string value = UserConfiguration.GetValue(ProductComponents.Client, "Update", "LastCheckDateTime", "");
			if (!string.IsNullOrEmpty(value))
			{
				DateTime minValue = DateTime.Now;
				CultureInfo provider = new CultureInfo("en-US");
				// A stored value in any other format leaves neverChecked true, so the next
				// scheduled run launches at once. The time of day is dropped.
				if (DateTime.TryParseExact(value, "MM-dd-yyyy", provider, DateTimeStyles.None, out minValue))
				{
					this.neverChecked = false;
					this.SetLastCheckDate(minValue.Date);
				}
			}
		}

		public void SaveSettings()
		{
			if (GetUpdateMode().Equals(UpdateModes.Auto))
			{
				UserConfiguration.SetValue(ProductComponents.Client, "Update", "Mode", UpdateModes.Auto.ToString());
			}
			else if (GetUpdateMode().Equals(UpdateModes.Manual))
			{
				UserConfiguration.SetValue(ProductComponents.Client, "Update", "Mode", UpdateModes.Manual.ToString());
			}
			if (AllUpdate)
			{
				UserConfiguration.SetValue(ProductComponents.Client, "Update", "All", "1");
				return;
			}
			UserConfiguration.SetValue(ProductComponents.Client, "Update", "All", "0");
		}

		public void RunScheduledUpdate()
		{
			if (!this.updateMode.Equals(UpdateService.UpdateModes.Auto))
			{
				return;
			}
			if (!this.neverChecked)
			{
				DateTime now = DateTime.Now;
				// With a date loaded from settings, a check two days before today gives 2.0 and
				// returns, while three days gives 3.0 and falls through to launch.
				if (now.Date.Subtract(this.GetLastCheckDate()).TotalDays < 3.0)
				{
					return;
				}
			}
			this.LaunchUpdater();
		}

		public void LaunchUpdater()
		{
			try
			{
				this.mainUpdateUrl = this.defaultMainUpdateUrl;
				this.secondaryUpdateUrl = this.defaultSecondaryUpdateUrl;
				this.allUpdateUrl = this.defaultAllUpdateUrl;
				this.selectedUpdateUrl = this.defaultSelectedUpdateUrl;
				this.updateInfoUrl = this.defaultUpdateInfoUrl;
				ProcessStartInfo processStartInfo = new ProcessStartInfo();
				processStartInfo.UseShellExecute = true;
				// With UseShellExecute, the runas verb asks for elevation. A declined prompt or a
				// missing file throws into the catch below, before the date is saved.
				processStartInfo.Verb = "runas";
				processStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
				// A bundled AAUpdate.exe in the startup folder overrides any InstallerPath set
				// from outside.
				if (File.Exists(Application.StartupPath + "\\AAUpdate.exe"))
				{
					this.InstallerPath = Application.StartupPath + "\\AAUpdate.exe";
				}
				processStartInfo.FileName = this.InstallerPath;
				// Only one of the copied URLs is passed, followed by a space.
				if (this.allUpdate)
				{
					processStartInfo.Arguments = this.allUpdateUrl + " ";
				}
				else
				{
					processStartInfo.Arguments = this.selectedUpdateUrl + " ";
				}
				Process.Start(processStartInfo);
				this.lastCheckDate = DateTime.Now;
				// Month 3 and day 4 give "03-04-" followed by the four-digit year, which matches
				// the MM-dd-yyyy format LoadSettings parses.
				string value = this.lastCheckDate.Month.ToString("00") + "-" + this.lastCheckDate.Day.ToString("00") + "-" + this.lastCheckDate.Year.ToString("0000");
				UserConfiguration.SetValue(ProductComponents.Client, "Update", "LastCheckDateTime", value);
			}
			catch (Exception exception)
			{
				Log.Write(Log.Modules.AdminConsole, Log.LogTypes.Error, "UpdateCheckBL: CheckForUpdate", string.Empty, exception);
			}
		}

		internal enum UpdateModes
		{
			Auto,
			Manual
		}
	}
}
