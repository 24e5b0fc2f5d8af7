/*
 * Prepares the application's working area and default settings: it creates the folder tree, seeds
 * the display settings, the notification file and sample files, starts a monitor process and
 * writes a default configuration on first run. Install runs these steps in a fixed order, and all
 * of them read the shared applicationPath field. The same class also keeps triggers, schedules and
 * a per-task side file in step when a task file is renamed, moved or deleted.
 * ChooseApplicationFolder lets the user pick a new location, runs a chain of checks that each
 * return an error message, and ends by calling Install.
 */
using System;
using System.IO;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;
using Resources2;
using Automation.Resources;
using AppBootstrap;
using Automation.EventWatcherLibrary.Schedules;
using Automation.EventWatcherLibrary.Triggers;
using Automation.Common;
using Automation.Common.Configuration;
using TALRETRA.Main;
using TALRETRA.Main.Properties;

namespace ApplicationSetup
{
	/// <summary>
	/// The steps communicate through the applicationPath field. Errors mostly travel as returned
	/// message strings, where an empty string means success, and are not raised as exceptions.
	/// </summary>
	internal class ApplicationInstaller
	{
		/// <summary>
		/// Returns an empty string on success or a message describing the first failure. Any
		/// exception thrown by the unguarded steps is turned into its message by the catch below.
		/// </summary>
		public string Install()
		{
			try
			{
				// The path is read again here instead of trusting the value captured in the
				// constructor, because ChooseApplicationFolder may have changed the location
				// between construction and this call.
				this.applicationPath = Routines.GetApplicationPath();
				// A folder failure stops installation before anything is copied, since every later
				// step writes into these folders.
				string text = this.CreateApplicationFolders();
				if (!string.IsNullOrEmpty(text))
				{
					return text;
				}
				// The display settings and the notification copy have no try of their own, so a
				// failure in either aborts the rest of Install. CopyDefaultFiles and
				// WriteDefaultConfiguration catch and log their own errors, so Install still
				// reports success when they fail.
				this.CreateDisplaySettings();
				this.CopyNotificationFile();
				this.CopyDefaultFiles();
				this.LaunchMonitorProcess();
				this.WriteDefaultConfiguration();
				return string.Empty;
			}
			catch (Exception ex)
			{
				return ex.Message;
			}
		}

		/// <summary>
		/// Writes a fixed set of defaults, each as a component, two lookup strings and a value.
		/// This happens only when the configuration file is missing, so an existing configuration
		/// is never overwritten or merged.
		/// </summary>
		private void WriteDefaultConfiguration()
		{
			// When StringTable.etbGwzCsr0j(92) returns true, no defaults are written at all.
			if (StringTable.etbGwzCsr0j(92))
			{
				return;
			}

			try
			{
				// This check runs once before all the writes. A later run therefore skips
				// everything as soon as the file exists, even if an earlier run stopped partway
				// through the list.
				if (!File.Exists(ProductConfiguration.AAConfigurationFilePath))
				{
                    // Server component entries.
                    ProductConfiguration.SetValue(ProductComponents.Server,
                        StringTable.e1tGXC4dm57(14346), StringTable.e1tGXC4dm57(14374), StringTable.e1tGXC4dm57(14414));
                    ProductConfiguration.SetValue(ProductComponents.Server,
                        StringTable.e1tGXC4dm57(14426), StringTable.e1tGXC4dm57(14458), StringTable.e1tGXC4dm57(14494));
                    ProductConfiguration.SetValue(ProductComponents.Server,
                        StringTable.e1tGXC4dm57(14536), StringTable.e1tGXC4dm57(14568), StringTable.e1tGXC4dm57(14602));
                    ProductConfiguration.SetValue(ProductComponents.Server,
                        StringTable.e1tGXC4dm57(14612), StringTable.e1tGXC4dm57(14622), StringTable.e1tGXC4dm57(14640));
                    ProductConfiguration.SetValue(ProductComponents.Server,
                        StringTable.e1tGXC4dm57(14654), StringTable.e1tGXC4dm57(14664), StringTable.e1tGXC4dm57(14690));
                    ProductConfiguration.SetValue(ProductComponents.Server,
                        StringTable.e1tGXC4dm57(14704), StringTable.e1tGXC4dm57(14714), StringTable.e1tGXC4dm57(14728));
                    ProductConfiguration.SetValue(ProductComponents.Server,
                        StringTable.e1tGXC4dm57(14742), StringTable.e1tGXC4dm57(14752), StringTable.e1tGXC4dm57(14766));
                    ProductConfiguration.SetValue(ProductComponents.Server,
                        StringTable.e1tGXC4dm57(14780), StringTable.e1tGXC4dm57(14790), StringTable.e1tGXC4dm57(14804));
                    ProductConfiguration.SetValue(ProductComponents.Server,
                        StringTable.e1tGXC4dm57(14818), StringTable.e1tGXC4dm57(14866), StringTable.e1tGXC4dm57(14876));
                    ProductConfiguration.SetValue(ProductComponents.Server,
                        StringTable.e1tGXC4dm57(14886), StringTable.e1tGXC4dm57(14934), StringTable.e1tGXC4dm57(14946));

                    // Notification component entries.
                    ProductConfiguration.SetValue(ProductComponents.Notification,
                        StringTable.e1tGXC4dm57(14956), StringTable.e1tGXC4dm57(14974), StringTable.e1tGXC4dm57(15004));
                    ProductConfiguration.SetValue(ProductComponents.Notification,
                        StringTable.e1tGXC4dm57(15016), StringTable.e1tGXC4dm57(15034), StringTable.e1tGXC4dm57(15066));
                    ProductConfiguration.SetValue(ProductComponents.Notification,
                        StringTable.e1tGXC4dm57(15078), StringTable.e1tGXC4dm57(15096), StringTable.e1tGXC4dm57(15130));
                    ProductConfiguration.SetValue(ProductComponents.Notification,
                        StringTable.e1tGXC4dm57(15142), StringTable.e1tGXC4dm57(15160), StringTable.e1tGXC4dm57(15190));
                    ProductConfiguration.SetValue(ProductComponents.Notification,
                        StringTable.e1tGXC4dm57(15202), StringTable.e1tGXC4dm57(15220), StringTable.e1tGXC4dm57(15242));
                    ProductConfiguration.SetValue(ProductComponents.Notification,
                        StringTable.e1tGXC4dm57(15254), StringTable.e1tGXC4dm57(15272), StringTable.e1tGXC4dm57(15304));
                    ProductConfiguration.SetValue(ProductComponents.Notification,
                        StringTable.e1tGXC4dm57(15312), StringTable.e1tGXC4dm57(15330), StringTable.e1tGXC4dm57(15356));
                    ProductConfiguration.SetValue(ProductComponents.Notification,
                        StringTable.e1tGXC4dm57(15444), StringTable.e1tGXC4dm57(15462), StringTable.e1tGXC4dm57(15492));
                    ProductConfiguration.SetValue(ProductComponents.Notification,
                        StringTable.e1tGXC4dm57(15506), StringTable.e1tGXC4dm57(15524), StringTable.e1tGXC4dm57(15556));
                    ProductConfiguration.SetValue(ProductComponents.Notification,
                        StringTable.e1tGXC4dm57(15568), StringTable.e1tGXC4dm57(15586), StringTable.e1tGXC4dm57(15620));
                    ProductConfiguration.SetValue(ProductComponents.Notification,
                        StringTable.e1tGXC4dm57(15632), StringTable.e1tGXC4dm57(15650), StringTable.e1tGXC4dm57(15680));
                    ProductConfiguration.SetValue(ProductComponents.Notification,
                        StringTable.e1tGXC4dm57(15692), StringTable.e1tGXC4dm57(15710), StringTable.e1tGXC4dm57(15732));
                    ProductConfiguration.SetValue(ProductComponents.Notification,
                        StringTable.e1tGXC4dm57(15744), StringTable.e1tGXC4dm57(15762), StringTable.e1tGXC4dm57(15794));
                    ProductConfiguration.SetValue(ProductComponents.Notification,
                        StringTable.e1tGXC4dm57(15802), StringTable.e1tGXC4dm57(15812), StringTable.e1tGXC4dm57(15830));
                    ProductConfiguration.SetValue(ProductComponents.Notification,
                        StringTable.e1tGXC4dm57(15844), StringTable.e1tGXC4dm57(15854), StringTable.e1tGXC4dm57(15880));
                    ProductConfiguration.SetValue(ProductComponents.Notification,
                        StringTable.e1tGXC4dm57(15894), StringTable.e1tGXC4dm57(15904), StringTable.e1tGXC4dm57(15918));
                    ProductConfiguration.SetValue(ProductComponents.Notification,
                        StringTable.e1tGXC4dm57(15932), StringTable.e1tGXC4dm57(15942), StringTable.e1tGXC4dm57(15956));
                    ProductConfiguration.SetValue(ProductComponents.Notification,
                        StringTable.e1tGXC4dm57(15970), StringTable.e1tGXC4dm57(15980), StringTable.e1tGXC4dm57(15994));

                    // Client component entries. Several of them are written with an empty value,
                    // and some take their values from the running environment instead of the
                    // string table.
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(16008), StringTable.e1tGXC4dm57(16026), StringTable.e1tGXC4dm57(16042));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(16050), StringTable.e1tGXC4dm57(16068), StringTable.e1tGXC4dm57(16078));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(16092), StringTable.e1tGXC4dm57(16110), StringTable.e1tGXC4dm57(16154));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(16160), StringTable.e1tGXC4dm57(16188), StringTable.e1tGXC4dm57(16224));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(16236), StringTable.e1tGXC4dm57(16254), StringTable.e1tGXC4dm57(16280));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(16294), StringTable.e1tGXC4dm57(16344), "");
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(16368), StringTable.e1tGXC4dm57(16418), "");
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(16434), StringTable.e1tGXC4dm57(16484), "");
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(16506), StringTable.e1tGXC4dm57(16556), "");
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(16576), StringTable.e1tGXC4dm57(16628), StringTable.e1tGXC4dm57(16660));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(16670), StringTable.e1tGXC4dm57(16722), StringTable.e1tGXC4dm57(16760));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(16766), StringTable.e1tGXC4dm57(16818), StringTable.e1tGXC4dm57(16852));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(16858), StringTable.e1tGXC4dm57(16910), StringTable.e1tGXC4dm57(16948));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(16954), StringTable.e1tGXC4dm57(17006), StringTable.e1tGXC4dm57(17042));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(17048), StringTable.e1tGXC4dm57(17100), StringTable.e1tGXC4dm57(17150));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(17156), StringTable.e1tGXC4dm57(17208), StringTable.e1tGXC4dm57(17254));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(17260), StringTable.e1tGXC4dm57(17312), StringTable.e1tGXC4dm57(17350));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(17356), StringTable.e1tGXC4dm57(17408), StringTable.e1tGXC4dm57(17438));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(17444), StringTable.e1tGXC4dm57(17496), StringTable.e1tGXC4dm57(17528));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(17534), StringTable.e1tGXC4dm57(17586), StringTable.e1tGXC4dm57(17618));
                    // The path comes from Routines at write time, not from the applicationPath
                    // field.
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(17628), StringTable.e1tGXC4dm57(17680), Routines.GetApplicationPath());
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(17714), StringTable.e1tGXC4dm57(17752), StringTable.e1tGXC4dm57(17774));
                    // Records the account name of the user running the installer.
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(17780), StringTable.e1tGXC4dm57(17818), Environment.UserName);
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(17838), StringTable.e1tGXC4dm57(17876), StringTable.e1tGXC4dm57(17910));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(18034), StringTable.e1tGXC4dm57(18072), StringTable.e1tGXC4dm57(18108));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(18232), StringTable.e1tGXC4dm57(18270), "");
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(18290), StringTable.e1tGXC4dm57(18338), StringTable.e1tGXC4dm57(18362));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(18374), StringTable.e1tGXC4dm57(18422), StringTable.e1tGXC4dm57(18446));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(18458), StringTable.e1tGXC4dm57(18504), "");
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(18528), StringTable.e1tGXC4dm57(18574), StringTable.e1tGXC4dm57(18586));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(18594), StringTable.e1tGXC4dm57(18640), StringTable.e1tGXC4dm57(18672));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(18678), StringTable.e1tGXC4dm57(18724), StringTable.e1tGXC4dm57(18756));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(18762), StringTable.e1tGXC4dm57(18808), StringTable.e1tGXC4dm57(18824));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(18830), StringTable.e1tGXC4dm57(18876), "");
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(18888), StringTable.e1tGXC4dm57(18934), "");
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(18964), StringTable.e1tGXC4dm57(18996), StringTable.e1tGXC4dm57(19010));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(19042), StringTable.e1tGXC4dm57(19074), StringTable.e1tGXC4dm57(19086));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(19118), StringTable.e1tGXC4dm57(19150), StringTable.e1tGXC4dm57(19170));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(19180), StringTable.e1tGXC4dm57(19206), StringTable.e1tGXC4dm57(19224));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(19238), StringTable.e1tGXC4dm57(19264), StringTable.e1tGXC4dm57(19280));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(19288), StringTable.e1tGXC4dm57(19336), StringTable.e1tGXC4dm57(19358));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(19380), StringTable.e1tGXC4dm57(19428), UiStrings.GetProductLabel());
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(19452), StringTable.e1tGXC4dm57(19480), StringTable.e1tGXC4dm57(19502));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(19508), StringTable.e1tGXC4dm57(19536), StringTable.e1tGXC4dm57(19560));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(19566), StringTable.e1tGXC4dm57(19594), StringTable.e1tGXC4dm57(19610));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(19616), StringTable.e1tGXC4dm57(19644), StringTable.e1tGXC4dm57(19666));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(19672), StringTable.e1tGXC4dm57(19700), StringTable.e1tGXC4dm57(19722));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(19728), StringTable.e1tGXC4dm57(19756), StringTable.e1tGXC4dm57(19796));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(19808), StringTable.e1tGXC4dm57(19850), StringTable.e1tGXC4dm57(19874));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(19880), StringTable.e1tGXC4dm57(19890), StringTable.e1tGXC4dm57(19904));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(19918), StringTable.e1tGXC4dm57(19928), StringTable.e1tGXC4dm57(19942));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(19956), StringTable.e1tGXC4dm57(19966), StringTable.e1tGXC4dm57(19980));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(19994), StringTable.e1tGXC4dm57(20004), StringTable.e1tGXC4dm57(20022));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(20036), StringTable.e1tGXC4dm57(20046), StringTable.e1tGXC4dm57(20072));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(20086), StringTable.e1tGXC4dm57(20138), StringTable.e1tGXC4dm57(20168));
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(20174), StringTable.e1tGXC4dm57(20226), "");
                    // A bool's ToString gives "True" or "False", so the stored value follows the
                    // static LogEnabled flag at the moment of writing.
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(20272), StringTable.e1tGXC4dm57(20306), ApplicationInstaller.LogEnabled.ToString());
                    ProductConfiguration.SetValue(ProductComponents.Client,
                        StringTable.e1tGXC4dm57(20350), StringTable.e1tGXC4dm57(20384), StringTable.e1tGXC4dm57(20416));

                    // ControlRoom component entries. The first two are written with empty values.
                    ProductConfiguration.SetValue(ProductComponents.ControlRoom,
                        StringTable.e1tGXC4dm57(20436), StringTable.e1tGXC4dm57(20472), "");
                    ProductConfiguration.SetValue(ProductComponents.ControlRoom,
                        StringTable.e1tGXC4dm57(20508), StringTable.e1tGXC4dm57(20544), "");
                    ProductConfiguration.SetValue(ProductComponents.ControlRoom,
                        StringTable.e1tGXC4dm57(20578), StringTable.e1tGXC4dm57(20618), StringTable.e1tGXC4dm57(20650));
                    ProductConfiguration.SetValue(ProductComponents.ControlRoom,
                        StringTable.e1tGXC4dm57(20656), StringTable.e1tGXC4dm57(20696), StringTable.e1tGXC4dm57(20730));
                    ProductConfiguration.SetValue(ProductComponents.ControlRoom,
                        StringTable.e1tGXC4dm57(20738), StringTable.e1tGXC4dm57(20748), StringTable.e1tGXC4dm57(20762));
                    ProductConfiguration.SetValue(ProductComponents.ControlRoom,
                        StringTable.e1tGXC4dm57(20776), StringTable.e1tGXC4dm57(20786), StringTable.e1tGXC4dm57(20800));
                    ProductConfiguration.SetValue(ProductComponents.ControlRoom,
                        StringTable.e1tGXC4dm57(20814), StringTable.e1tGXC4dm57(20824), StringTable.e1tGXC4dm57(20838));
                    ProductConfiguration.SetValue(ProductComponents.ControlRoom,
                        StringTable.e1tGXC4dm57(20852), StringTable.e1tGXC4dm57(20862), StringTable.e1tGXC4dm57(20880));
                    ProductConfiguration.SetValue(ProductComponents.ControlRoom,
                        StringTable.e1tGXC4dm57(20894), StringTable.e1tGXC4dm57(20904), StringTable.e1tGXC4dm57(20930));
                }
			}
			catch (Exception ex)
			{
				// The failure is only logged, so Install still returns an empty string.
				Log.Write(Log.Modules.NONE, Log.LogTypes.Error, StringTable.e1tGXC4dm57(20944), string.Empty, ex);
			}

		}

		/// <summary>
		/// Copies only the top-level files from folder e into folder i; subfolders are not copied.
		/// It does nothing when either folder is missing. CopyTo is called without overwrite, so a
		/// file that already exists in i raises an IOException, which ends the loop and reaches the
		/// caller.
		/// </summary>
		public void CopyFiles(string e, string i)
		{
			if (Directory.Exists(e) && Directory.Exists(i))
			{
				DirectoryInfo directoryInfo = new DirectoryInfo(e);
				FileInfo[] files = directoryInfo.GetFiles();
				foreach (FileInfo fileInfo in files)
				{
					string destFileName = Path.Combine(i, fileInfo.Name);
					fileInfo.CopyTo(destFileName);
				}
			}
		}

		/// <summary>
		/// A rename is a path change with no schedule control file names, so both are passed as
		/// empty strings.
		/// </summary>
		public void RenameTask(string oldTaskPath, string newTaskPath)
		{
			this.ChangeTaskPath(oldTaskPath, newTaskPath, "", "");
		}

		/// <summary>
		/// Removes every trace of a task: the triggers that point at it, its schedule entries and
		/// its side file under the application path. Any error is logged and not rethrown.
		/// </summary>
		public void DeleteTask(string folderPath)
		{
			// When StringTable.etbGwzCsr0j(96) returns true, nothing is deleted.
			if (StringTable.etbGwzCsr0j(96))
			{
				return;
			}


			try
			{
				// Triggers store relative task paths, so the lookup and the equality test both use
				// the converted path. Only an exact, case-sensitive match is deleted.
				TriggerCollection triggerCollection = new TriggerCollection();
				string path = Routines.ConvertToRelativePath(folderPath);
				ITrigger[] collection = triggerCollection.GetCollection(path);
				if (collection != null)
				{
					int i;
					for (i = 0; i < collection.Length; i++)
					{
						if (collection[i].TaskPath.Equals(path))
						{
							triggerCollection.Delete(collection[i].Id);
						}
					}
				}
				// Schedules are cleared using the path exactly as the caller passed it, not the
				// relative form.
				Schedule schedule = new Schedule();
				schedule.DeleteScheduleByTask(folderPath);
				// Builds the side file's path by appending the task's relative path, with the
				// product name replaced, to the application path. Then it swaps the task file's
				// extension for a different one. String.Replace changes every occurrence of the
				// product name and of the extension text, not only the first.
				string text = Routines.GetApplicationPath();
				text += Routines.ConvertToRelativePath(folderPath).Replace(Routines.GetProductName(false), StringTable.e1tGXC4dm57(20990));
				text = text.Replace(Path.GetExtension(text), StringTable.e1tGXC4dm57(21002));
				if (File.Exists(text))
				{
					File.Delete(text);
				}
			}
			catch (Exception ex)
			{
				Log.Write(Log.Modules.NONE, Log.LogTypes.Error, StringTable.e1tGXC4dm57(21014), string.Empty, ex);
			}

		}

		/// <summary>
		/// Moves everything tied to a task from oldTaskPath to newTaskPath: trigger records,
		/// schedule entries and the side file. Both paths are converted to relative form first, so
		/// absolute and relative inputs are treated the same. Any error is logged and stops the
		/// remaining steps.
		/// </summary>
		public void ChangeTaskPath(string oldTaskPath, string newTaskPath, string oldSchedCtrlFileName = "", string newSchedCtrlFileName = "")
		{
			// When StringTable.etbGwzCsr0j(100) returns true, nothing is changed.
			if (StringTable.etbGwzCsr0j(100))
			{
				return;
			}

			try
			{
				TriggerCollection triggerCollection = new TriggerCollection();
				oldTaskPath = Routines.ConvertToRelativePath(oldTaskPath);
				newTaskPath = Routines.ConvertToRelativePath(newTaskPath);
				ITrigger[] collection = triggerCollection.GetCollection(oldTaskPath);
				if (collection != null)
				{
					int i;
					for (i = 0; i < collection.Length; i++)
					{
						if (collection[i].TaskPath.Equals(oldTaskPath))
						{
							// Each matching trigger is changed in memory and then written back by
							// Id. Without the Edit call the new path would not be stored.
							collection[i].TaskPath = newTaskPath;
							triggerCollection.Edit(collection[i].Id, collection[i]);
						}
					}
				}
				Schedule schedule = new Schedule();
				// Unlike DeleteTask, schedules here receive the already-converted relative paths,
				// together with the optional control file names.
				schedule.UpdateTaskFilesInSchedules(oldTaskPath, newTaskPath, oldSchedCtrlFileName, newSchedCtrlFileName);
				string text = Routines.GetApplicationPath();
				// The side file path is derived the same way as in DeleteTask. oldTaskPath is
				// already relative at this point, so it is converted a second time.
				text += Routines.ConvertToRelativePath(oldTaskPath).Replace(Routines.GetProductName(false), StringTable.e1tGXC4dm57(21052));
				text = text.Replace(Path.GetExtension(text), StringTable.e1tGXC4dm57(21064));
				if (File.Exists(text))
				{
					// Renames the side file by swapping the old file-name stem for the new one,
					// keeping the directory part from the old path. For example, old "X\Task1" and
					// new "Y\Task2" give a side file whose name contains "Task2" but which stays
					// in X's folder. File.Move throws if the target already exists, and that error
					// is logged below.
					File.Move(text, text.Replace(Path.GetFileNameWithoutExtension(oldTaskPath), Path.GetFileNameWithoutExtension(newTaskPath)));
				}
			}
			catch (Exception ex)
			{
				Log.Write(Log.Modules.NONE, Log.LogTypes.Error, StringTable.e1tGXC4dm57(21076), string.Empty, ex);
			}

		}

		/// <summary>
		/// Returns an empty string when the folders exist or were created, and an error message
		/// otherwise. When Routines.GetDirectoryStructure returns null, no folders are created and
		/// success is still returned.
		/// </summary>
		private string CreateApplicationFolders()
		{
			try
			{
				ApplicationPathMethods applicationPathMethods = new ApplicationPathMethods();
				string[] directoryStructure = Routines.GetDirectoryStructure();
				if (directoryStructure != null)
				{
					// The base folder is created by ApplicationPathMethods, which reports failure
					// as a message and not as an exception.
					string text = applicationPathMethods.CreateApplicationFolder(this.applicationPath);
					if (!string.IsNullOrEmpty(text))
					{
						return text;
					}
					// Every name in the directory structure is created under this single
					// subfolder, not directly under the application path.
					string text2 = Path.Combine(this.applicationPath, StringTable.e1tGXC4dm57(21122));
					if (!Directory.Exists(text2))
					{
						this.CreateFolder(text2);
					}

                    DirectoryInfo directoryInfo = new DirectoryInfo(text2);
					string[] array = directoryStructure;
					string text3;
					string text4;
					for (int i = 0; i < array.Length; i++)
					{
						text3 = array[i];
						text4 = Path.Combine(text2, text3);
						// The existence checks make the method safe to run again on a folder tree
						// that is already partly built.
						if (!Directory.Exists(text4))
						{
							this.CreateFolder(text4);
						}
					}
					// A separate folder for the base executables sits directly under the
					// application path.
					text4 = Path.Combine(this.applicationPath, TALRETRA.Main.StringLib.StringContants.ATOMATION_BASEEXEFOLDER);
					if (!Directory.Exists(text4))
					{
						this.CreateFolder(text4);
					}
				}
				return string.Empty;
			}
			catch (Exception ex)
			{
				return ex.Message;
			}
		}

		/// <summary>
		/// Seeds the display column settings under the application path. The file check and its
		/// creation are delegated to DisplayColumns.
		/// </summary>
		private void CreateDisplaySettings()
		{
			DisplayColumns displayColumns = new DisplayColumns();
			displayColumns.CheckAndCreateSettingsXMLFile(this.applicationPath);
		}

		/// <summary>
		/// Copies the notification file from the program's startup folder into the application
		/// path. The paths are joined by plain concatenation, so the separator comes from the
		/// string table entry.
		/// </summary>
		private void CopyNotificationFile()
		{
			string text = Application.StartupPath + StringTable.e1tGXC4dm57(21164) + Resources.NotificationFileName;
			string text2 = this.applicationPath + StringTable.e1tGXC4dm57(21170) + Resources.NotificationFileName;
			// Copying only when the target is missing keeps a user-edited file. If the source file
			// is missing, File.Copy throws and Install stops.
			if (!File.Exists(text2))
			{
				File.Copy(text, text2);
			}
		}

		/// <summary>
		/// Seeds two folders under the application path with sample files shipped beside the
		/// executable. This only happens while the target folder holds none of the files the check
		/// looks for.
		/// </summary>
		private void CopyDefaultFiles()
		{
			// The guard is the reverse of the others: this method only runs when
			// StringTable.etbGwzCsr0j(104) returns true.
			if (!StringTable.etbGwzCsr0j(104))
			{
				return;
			}
			try
			{
				string path = Path.Combine(this.applicationPath, Routines.GetProductName(false));
				string text = Path.Combine(path, StringTable.e1tGXC4dm57(21176));
				text = Path.Combine(text, StringTable.e1tGXC4dm57(21196));
				if (!Directory.Exists(text))
				{
					this.CreateFolder(text);
				}
				// The check is repeated after CreateFolder so that copying never starts into a
				// folder that could not be created.
				if (Directory.Exists(text))
				{
					DirectoryInfo directoryInfo = new DirectoryInfo(text);
					// Only files with the task file extension count here. A folder holding other
					// files is therefore still seeded.
					if (directoryInfo.GetFiles("*" + EnvironmentVariables.EXT_TASKFILE).Count<FileInfo>() == 0)
					{
						// The source is the matching folder structure under the program's startup
						// folder. Copying is skipped silently if any level of that structure is
						// missing.
						string path2 = Path.Combine(Application.StartupPath, Routines.GetProductName(false));
						if (Directory.Exists(path2))
						{
							path2 = Path.Combine(path2, StringTable.e1tGXC4dm57(21224));
							if (Directory.Exists(path2))
							{
								path2 = Path.Combine(path2, StringTable.e1tGXC4dm57(21244));
								this.CopyFiles(path2, text);
							}
						}
					}
				}
				string text2 = Path.Combine(path, StringTable.e1tGXC4dm57(21272));
				text2 = Path.Combine(text2, StringTable.e1tGXC4dm57(21296));
				if (!Directory.Exists(text2))
				{
					this.CreateFolder(text2);
				}
				if (Directory.Exists(text2))
				{
					DirectoryInfo directoryInfo2 = new DirectoryInfo(text2);
					// For the second folder, any file at all counts as already populated.
					if (directoryInfo2.GetFiles().Count<FileInfo>() == 0)
					{
						string path3 = Path.Combine(Application.StartupPath, Routines.GetProductName(false));
						if (Directory.Exists(path3))
						{
							path3 = Path.Combine(path3, StringTable.e1tGXC4dm57(21328));
							if (Directory.Exists(path3))
							{
								path3 = Path.Combine(path3, StringTable.e1tGXC4dm57(21352));
								this.CopyFiles(path3, text2);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.Write(Log.Modules.NONE, Log.LogTypes.Error, StringTable.e1tGXC4dm57(21384), string.Empty, ex);
			}

		}

		/// <summary>
		/// Directory.CreateDirectory also creates any missing parent folders, and it does nothing
		/// if the folder already exists.
		/// </summary>
		private void CreateFolder(string c)
		{
			Directory.CreateDirectory(c);
		}

		/// <summary>
		/// Starts the monitor executable from the startup folder, but only when it is not already
		/// running and the file exists on disk. It is skipped when the certificate type is Free and
		/// the license file check fails.
		/// </summary>
		public void LaunchMonitorProcess()
		{
			if (Routines.GetCertificateType() == Routines.CertificateTypes.Free && !Routines.IsLicenseFileValid(false))
			{
				return;
			}
			Process processByName = Routines.GetProcessByName(Application.StartupPath, StringTable.e1tGXC4dm57(21442), false);
			if (processByName == null && File.Exists(Path.Combine(Application.StartupPath, StringTable.e1tGXC4dm57(21490))))
			{
				Process.Start(Path.Combine(Application.StartupPath, StringTable.e1tGXC4dm57(21546)));
			}
		}

        internal void CheckRuntimeClient()
		{
			if (Routines.GetCertificateType() == Routines.CertificateTypes.Free && !Routines.IsLicenseFileValid(false))
			{
				return;
			}
			if (Routines.IsRuntimeClient())
			{
				return;
			}
		}

		/// <summary>
		/// Asks the user for a parent folder, then runs a chain of steps on a fixed subfolder
		/// inside it: validation, creation, access check, registry update, closing running
		/// applications and Install. Each step returns a message, and the first non-empty message
		/// is shown and ends the chain with false. True is returned only when every step, including
		/// Install, succeeds.
		/// </summary>
		public bool ChooseApplicationFolder()
		{
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			bool result;
			try
			{
				folderBrowserDialog.Description = StringTable.e1tGXC4dm57(21602);
				// The dialog opens at the user's desktop folder.
				folderBrowserDialog.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
				if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
				{
					// Cancelling the dialog, or choosing a path that is empty or does not exist,
					// returns false without showing any message.
					if (folderBrowserDialog.SelectedPath.Length > 0 && Directory.Exists(folderBrowserDialog.SelectedPath))
					{
						string path = Path.Combine(folderBrowserDialog.SelectedPath, StringTable.e1tGXC4dm57(21632));
						ApplicationPathMethods applicationPathMethods = new ApplicationPathMethods();
						// The static NewApplicationPath is set before ValidatePath is called,
						// because ValidatePath takes no arguments. Creation below also reads the
						// path from this same static.
						ApplicationPathMethods.NewApplicationPath = path;
						string text = applicationPathMethods.ValidatePath();
						if (!text.Equals(string.Empty))
						{
							MessageBox.Show(text, Routines.GetProductTitle(), MessageBoxButtons.OK);
							result = false;
						}
						else
						{
							text = applicationPathMethods.CreateApplicationFolder(ApplicationPathMethods.NewApplicationPath);
							if (!text.Equals(string.Empty))
							{
								MessageBox.Show(text, UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
								result = false;
							}
							else
							{
								text = applicationPathMethods.CheckAccessOfApplicationPath(false);
								if (!text.Equals(string.Empty))
								{
									MessageBox.Show(text, Routines.GetProductTitle(), MessageBoxButtons.OK);
									result = false;
								}
								else
								{
									text = applicationPathMethods.UpdateRegistry(false);
									if (!text.Equals(string.Empty))
									{
										MessageBox.Show(text, Routines.GetProductTitle(), MessageBoxButtons.OK);
										result = false;
									}
									else
									{
										// Running applications are closed only after the registry
										// points at the new location, and before Install writes
										// into it.
										text = applicationPathMethods.CloseApplications();
										if (!text.Equals(string.Empty))
										{
											MessageBox.Show(text, Routines.GetProductTitle(), MessageBoxButtons.OK);
											result = false;
										}
										else
										{
											// Install re-reads the application path through
											// Routines, so it works on the new location and not on
											// the value stored when this object was constructed.
											text = this.Install();
											if (!text.Equals(string.Empty))
											{
												MessageBox.Show(text, Routines.GetProductTitle(), MessageBoxButtons.OK);
												result = false;
											}
											else
											{
												this.CheckRuntimeClient();
												result = true;
											}
										}
									}
								}
							}
						}
					}
					else
					{
						result = false;
					}
				}
				else
				{
					result = false;
				}
			}
			catch (Exception ex)
			{
				// Any exception thrown in the chain is shown to the user and reported as false.
				MessageBox.Show(ex.Message, Routines.GetProductTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				result = false;
			}
			finally
			{
				// The dialog is disposed on every path, including after an exception.
				folderBrowserDialog.Dispose();
			}
			return result;
		}

		/// <summary>
		/// Bootstrapper.Run must run before Routines is used. It runs again here, per instance,
		/// after the static constructor has already run it once.
		/// </summary>
		public ApplicationInstaller()
		{
			Bootstrapper.Run();
			this.applicationPath = Routines.GetApplicationPath();
		}

		/// <summary>
		/// Runs once before the first use of the class, including access to its static flags.
		/// </summary>
		static ApplicationInstaller()
		{
			Bootstrapper.Run();
		}

		/// <summary>
		/// The root folder that every install step builds under. It is set in the constructor and
		/// refreshed at the start of Install.
		/// </summary>
		private string applicationPath;

		public static bool IsSilentMode;

		public static bool IsUpgradeInstall;

		/// <summary>
		/// Written into the client configuration as "True" or "False" when defaults are first
		/// created.
		/// </summary>
		public static bool LogEnabled;
	}
}
