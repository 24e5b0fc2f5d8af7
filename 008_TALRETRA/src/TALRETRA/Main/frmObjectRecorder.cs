/*
 * Lets the user pick a window, record actions in it through the static recorder
 * MWC.clsObjectRecorder, and save what was recorded as a task file. On Load, PreLoad_Before resets
 * the recorder, creates a task and command, fills the window list and the API combo, and ticks the
 * delay box. The Record button runs ClickButton, which passes the task, command, window, editor
 * form and a stop form to the recorder's static members before calling Record. Save runs
 * AddAllCmdsTask, which asks for a path, saves the recorder's task, writes the system and ROI logs
 * and closes the task; the recorder is stopped only if that succeeds.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using MWC = AA.Primer.MWC;
using TALRETRA.EditorX.UI;
using TALRETRA.EditorX.Controller;
using TALRETRA.Main.Properties;
using Automation.Core.Shared;
using Common = Automation.Common;


#endregion

namespace TALRETRA.Main
{
	#region frmObjectRecorder

	public partial class frmObjectRecorder : CustomControls.AAForm
	{
		#region Controls

		private CustomControls.AACompletePanel cpMain;
		private CustomControls.AAImageButton btnAddWindowLogLong;
		private CustomControls.AALineControl SepratorLine2;
		private CustomControls.AAComboRefresh cbxWindow;
		private CustomControls.AALabel lblIndicateKeysStrokes1;
		private CustomControls.AALabel lblIndicateKeysStrokes;
		private CustomControls.AACheckBox chkIntermediateDelay;
		private CustomControls.AACombobox cbObjectAPI;
		private CustomControls.AALabel lblAPIType;

		#endregion Controls

		#region Declarations
		/// <summary>
		/// Built in PreLoad_Before and given to the recorder in ClickButton; AddAllCmdsTask saves
		/// through clsObjectRecorder.ITask, which holds this same task only after ClickButton has
		/// run.
		/// </summary>
		private Automation.Core.TaskModel.ITask _iTask;
		private Automation.Core.TaskModel.CommandModel.ICommand _iCommand;
		private MWC.AAAutomation automationObject;

		Form frmEditor = null;
		private Window WindowControl;
		/// <summary>
		/// The same type list goes to FillWindows when the combo is filled and to
		/// GetWindowIndicatorFromIndx when a selection is resolved, so both read the list in the
		/// same way.
		/// </summary>
		private List<string> _buttonTypes = null;

		private string msgPleaseSelectWindow;
		private string lblIncludeTitle;
		private string lblRecordWindow;
		private string commandGroup;
		private string commandLabel;
		private string Button_Type;
		private string Image_Type;
		private string Link_Type;
		private string DropDown_Type;
		private string loadingWindow;
		private string Slider_Type;
		#endregion Declarations

		#region Constructor

		/// <summary>
		/// The type names and the placeholder text are set before InitializeComponent, and Load
		/// reads them later.
		/// </summary>
		public frmObjectRecorder(Form editor)
		{
			frmEditor = editor;
			commandGroup = "Object Cloning";
			commandLabel = "Object Cloning";
			Button_Type = "Button";
			Image_Type = "Image";
			Link_Type = "Link";
			DropDown_Type = "DropDown";
			Slider_Type = "Slider";
			loadingWindow = "Loading...";
			InitializeComponent();
		}

		private void frmObjectRecorder_Load(object sender, EventArgs e)
		{
			PreLoad_Before();
			ShowVersionTextIfTrial();
			
			// Set after PreLoad_Before, so it is applied even if loading logged an error.
			cpMain.aaHeaderPanel1.ChatContext = "FODT";
			
		}

		private void ShowVersionTextIfTrial()
		{
			// The version text is shown only when both are true: this is a trial and the product
			// type is Developer.
			if (Common.Routines.IsTrialVersion() && Common.Routines.GetProductType() == Common.Routines.ProductTypes.Developer)
			{
				cpMain.VersionTextVisible = true;
			}
		}

		private void PreLoad_Before()
		{
			try
			{
				// Added before CreateWindowCombo runs, so the shared exclusion list already holds
				// this executable's path when FillWindows builds the window list.
				Automation.Core.Shared.Common.ExcludeWindowsAppTitles.Add(Application.ExecutablePath);

				_iTask = new Automation.Core.TaskModel.Task();
				_iCommand = new Automation.Core.TaskModel.CommandModel.Command(_iTask, commandGroup, commandLabel);
				WindowControl = new Window();
				_buttonTypes = new List<string>();
				
				// The recorder keeps its state in static members that outlive any one form, so it
				// is reset on each load before new values are assigned.
				MWC.clsObjectRecorder.ResetAll();

				
				this.CreateWindowCombo();
				this.FillAPITypeCombo(cbObjectAPI);
				// Index 0 is the first entry added by FillAPITypeCombo, the API one; ClickButton
				// passes this combo's text to CreateObject.
				cbObjectAPI.SelectedIndex = 0;
				this.chkIntermediateDelay.Checked = true;
			}
			catch (Exception ex)
			{
				Common.Log.Write(Common.Log.Modules.ObjectRecorder, Common.Log.LogTypes.Error, Resources.frmObjectRecorderResource.errObjectRecorderLoad, String.Empty, ex);
			}
		}

		private void CreateWindowCombo()
		{
			try
			{
				List<string> lstRetClassCountList;
				_buttonTypes= new List<string>();
				//special inpFieldTypes
				_buttonTypes.Add(Button_Type);
				_buttonTypes.Add(Image_Type);
				_buttonTypes.Add(Link_Type);
				_buttonTypes.Add(DropDown_Type);
				_buttonTypes.Add(Slider_Type);

				// FillWindows returns the display texts; ClickButton maps a combo index back to a
				// window through WindowControl, so Refresh must rebuild both together.
				lstRetClassCountList = WindowControl.FillWindows(_iCommand, false, _buttonTypes);

				cbxWindow.ClearCombo();
				cbxWindow.FillCombo(lstRetClassCountList);
				// An index of -1 leaves no window selected after each fill or refresh.
				cbxWindow.SelectedIndex = -1;
			}
			catch (Exception ex)
			{
				Common.Log.Write(Common.Log.Modules.ObjectRecorder, Common.Log.LogTypes.Error, Resources.frmObjectRecorderResource.errObjectWindow, String.Empty, ex);
			}
		}


		private void FillAPITypeCombo(CustomControls.AACombobox obj)
		{
			obj.Items.Add(Resources.frmObjectRecorderResource.ObjectRecorderAPI);
			obj.Items.Add(Resources.frmObjectRecorderResource.ObjectRecorderRPA);
		}
		#endregion Constructor	

		#region Event Handlers

		private void btnAddWindowLogLong_Click(object sender, EventArgs e)
		{
			ClickButton();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// The stop flag is set before Close, so FormClosing takes the branch that shows the
			// editor and brings it to the front.
			MWC.clsObjectRecorder.isStopRecording = true;
			HideMainForm(true);
			this.Close();
		}

		private void RefreshClick(object sender, EventArgs e)
		{
			CreateWindowCombo();
		}

		/// <summary>
		/// Handle Save button click.
		/// Save the task and stop the recorder.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			try
			{
				// HideMainForm(true) makes the editor visible, and this form hides while the save
				// dialog is open; if saving fails or is cancelled, the form is shown again so the
				// user can retry.
				HideMainForm(true);
				this.Hide();
				if (AddAllCmdsTask())
				{
					MWC.clsObjectRecorder.Stop();
					this.Close();
				}
				else
				{
					this.Visible = true;
				}
			}
			catch (Exception ex)
			{
				Common.Log.Write(Common.Log.Modules.ObjectRecorder, Common.Log.LogTypes.Error, Resources.frmObjectRecorderResource.errOBRSave, String.Empty, ex);
			}
		}

		/// <summary>
		/// Write values to System Log
		/// </summary>
		public void SetValuesToWriteSysLog(string FullPath, string RelPath, string Desc)
		{
			try
			{
				Common.SystemLog.LogXml iLogXml = new Common.SystemLog.LogXml();
				String newDesc = String.Empty;
				
					iLogXml.SetDateTime();
					// SetFileNameAndPath sets FileRelPath; the main log type comes from its
					// trimmed, lowercased extension, and the description is that type, then
					// CreatedC, CommaC and the file name.
					iLogXml.SysLogSubC = Convert.ToInt32(Common.SystemLog.SysLogSubCat.Task);
					string tempFileName = iLogXml.SetFileNameAndPath(FullPath, RelPath);
					string iSystemLogType = iLogXml.SetSysLogMainType(Path.GetExtension(iLogXml.FileRelPath).Trim().ToLower());
					newDesc = iSystemLogType + iLogXml.CreatedC + iLogXml.CommaC + tempFileName;			
				
				iLogXml.Description = newDesc;
				iLogXml.WriteToSystemLog();
			}
			catch (Exception ex)
			{
				Common.Log.Write(Common.Log.Modules.ObjectRecorder, Common.Log.LogTypes.Error, Resources.frmObjectRecorderResource.errSysLog, String.Empty, ex);
			}
		}
		private void WriteToROILog(string taskName, int ObjectCommandCount)
		{				
				// The ROI value is the average-time constant times the count; for example, 4
				// matching commands give 4 × the constant.
				Common.ROI.ROILogClass iLogClass = new Common.ROI.ROILogClass(new Common.ROI.TaskROIProperty
				{
					taskName = taskName,
					taskStatus = Common.ROI.TaskStatusEnum.Created,
					taskRoi = Convert.ToDouble(Common.ROI.ROIConstant.ObjectRecorderRoiAvergaeTime) * ObjectCommandCount,
					renameTaskName = string.Empty
				});
				iLogClass.WriteToRoiLogFile();
		}

		/// <summary>
		/// Save the task file
		/// </summary>
		private bool AddAllCmdsTask()
		{
			string _status = string.Empty;
			Boolean fileSaved = false;
			try
			{
				// If nothing was recorded, no dialog appears; _status stays empty and the final
				// check shows msgNoCommandRecorded.
				if(MWC.clsObjectRecorder.ICommands!=null && MWC.clsObjectRecorder.ICommands.Length>0)
				{
					SaveFile _oSaveFile = new SaveFile();
					_oSaveFile.FileType = SaveFile.FileTypes.TaskFile;
					DialogResult _saveFileResult = DialogResult.Cancel;
					string FilePath = string.Empty;
					bool pathAccepted = false;

					BaseCommandUI iWinCommandUI = new BaseCommandUI(_oSaveFile);
					// The dialog is shown again only after a PathTooLongException while setting
					// the path or adding commands; a valid path or Cancel ends the loop. Cancel
					// leaves pathAccepted false, so the method returns false without a message.
					while (true)
					{
						_saveFileResult = iWinCommandUI.ShowSaveDialog(Resources.frmObjectRecorderResource.htSaveTask);
						// To get the user entered filename.
						_oSaveFile = iWinCommandUI.SaveFileAfterDialog;

						if (_saveFileResult == DialogResult.OK)
						{							
							// The path is DefaultPath, then the backSlash resource, then Filename.
							FilePath = _oSaveFile.DefaultPath + Resources.frmObjectRecorderResource.backSlash + _oSaveFile.Filename;
							try
							{
								MWC.clsObjectRecorder.ITask.FilePath = FilePath;
								MWC.clsObjectRecorder.ITask.Commands.Add(MWC.clsObjectRecorder.ICommands);
								pathAccepted = true;
								break;
							}
							catch (System.IO.PathTooLongException pathEx)
							{
								MessageBox.Show(Resources.frmObjectRecorderResource.pathTooLongException + Environment.NewLine + Environment.NewLine + pathEx.Message, Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
							}
						}
						else
						{
							break;
						}
					}

					if (pathAccepted)
					{
						_status = MWC.clsObjectRecorder.ITask.Save(FilePath, _oSaveFile.Password, _oSaveFile.WhileEditingTask, _oSaveFile.WhileRunningTask);
						// An empty status means the save worked, and only then is the system log
						// written.
						if (_status == string.Empty)
						{
							SetValuesToWriteSysLog(FilePath,string.Empty,string.Empty);
						}

						//Roi ibject recorder
						string relePath = Common.Routines.ConvertToRelativePath(FilePath);
						int objValue = 0;
						// Counts recorded commands whose lowercased Group equals the
						// ObjectutilityCommand resource; if 3 of 5 match, objValue is 3.
						foreach (var record in MWC.clsObjectRecorder.ICommands)
						{
							if (record.Group.ToLower() == Resources.frmObjectRecorderResource.ObjectutilityCommand)
							{
								objValue=objValue+1;
							}
						}
						if (_status == string.Empty)
						{
							WriteToROILog(relePath,objValue);
						}
						//ROI end

						string closeStatus = MWC.clsObjectRecorder.ITask.Close();
						if (_status == string.Empty)
						{
							_status = closeStatus;
						}

						// The desktop shortcut is made only if the file really exists at
						// Path.Combine(DefaultPath, Filename).
						if (_oSaveFile.CreateDesktopShortcut && File.Exists(Path.Combine(_oSaveFile.DefaultPath, _oSaveFile.Filename)))
						{
							AACommandExClass commands = new AACommandExClass();
							string shortCutName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + @"\" + Path.GetFileName(_oSaveFile.Filename) + ".lnk";
							commands.CreateShortcut(Path.Combine(_oSaveFile.DefaultPath, _oSaveFile.Filename), shortCutName);
						}
					}
					else
					{
						return false;
					}
				}

				
				// Returns true only when every step reported an empty status and commands exist;
				// otherwise the status message or the no-commands message is shown.
				if(_status == string.Empty && (MWC.clsObjectRecorder.ICommands!=null && MWC.clsObjectRecorder.ICommands.Length>0))
				{
					fileSaved=true;
				}				
				else
				{
					MessageBox.Show(_status != string.Empty ? _status : Resources.frmObjectRecorderResource.msgNoCommandRecorded, Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
					fileSaved = false;
				}
			}
			catch (Exception ex)
			{
				Common.Log.Write(Common.Log.Modules.ObjectRecorder, Common.Log.LogTypes.Error, Resources.frmObjectRecorderResource.errSaveTask, String.Empty, ex);
				fileSaved = false;
			}
			return fileSaved;
		}
		#endregion Event Handlers

		#region Utilities

		private void ClickButton()
		{
			try
			{
					// The title may be empty or the Loading placeholder; then focus goes back to
					// the combo after recording returns.
					string title = cbxWindow.SelectedText;
					automationObject = MWC.AAAutomation.CreateObject(cbObjectAPI.Text);

					MWC.clsObjectRecorder.ITask = _iTask;
					MWC.clsObjectRecorder.MyCommand = _iCommand;
					MWC.clsObjectRecorder.frmObjectRecord = this;
					MWC.clsObjectRecorder.WindowTitle = title;
				    
					// A window indicator is resolved only for an index above zero; for 0 or -1,
					// WndInd keeps its earlier value.
					if (cbxWindow.SelectedIndex > 0)
					{
						MWC.clsObjectRecorder.WndInd = WindowControl.GetWindowIndicatorFromIndx(cbxWindow.SelectedIndex, false, MWC.clsObjectRecorder.MyCommand, false, false, String.Empty, _buttonTypes);
					}
					MWC.clsObjectRecorder.mainform = frmEditor;
					MWC.frmStopRecording frm = new MWC.frmStopRecording();				
					// Reading Handle creates the stop form's window handle before the recorder
					// stores it.
					MWC.clsObjectRecorder.HwndfrmStop = frm.Handle;
					MWC.clsObjectRecorder.frmStop = frm;
					MWC.clsObjectRecorder.isIntermediateDelay = this.chkIntermediateDelay.Checked;
					// Record gets this form's handle and the object created for the chosen API
					// type; when it returns with the stop flag set, this form is shown again.
					MWC.clsObjectRecorder.Record(title, this.Handle, automationObject);
					frm = null;
					if (MWC.clsObjectRecorder.isStopRecording)
					{
						this.Visible = true;
					}
					if (title.Trim() == String.Empty || title.Trim()==loadingWindow)
					{
						cbxWindow.Focus();
					}
			}
			catch (Exception ex)
			{
				Common.Log.Write(Common.Log.Modules.ObjectRecorder, Common.Log.LogTypes.Error, Resources.frmObjectRecorderResource.errClickButton, String.Empty, ex);
			}
		}

		/// <summary>
		/// Sets the editor's visibility to value; every caller here passes true, which shows the
		/// editor.
		/// </summary>
		private void HideMainForm(bool value)
		{
			frmEditor.Visible = value; 
		}
		#endregion Utilities
		private void frmObjectRecorder_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// If recording was not stopped, the form closes without showing the editor; otherwise
			// the editor is shown and brought to the front.
			if (MWC.clsObjectRecorder.isStopRecording == false)
			{
				e.Cancel = false;
			}
			else
			{							
				frmEditor.Show();
				frmEditor.BringToFront();
			}	
		}
		private void frmObjectRecorder_KeyDown(object sender, KeyEventArgs e)
		{			
			switch (e.KeyCode)
			{
				case Keys.Escape:
					// The designer sets KeyPreview, so Escape reaches the form and follows the
					// cancel path; the handler ignores its null arguments.
					btnCancel_Click(null, null);
					break;
				case Keys.F1:
					// F1 is passed to F2Support.ShowHelpOnKeyDown with the original sender and key
					// arguments.
					F2Support.ShowHelpOnKeyDown(sender, e);
					break;
			}
		}
		#region Dispose

		/// <summary>
		/// Disposes only the designer's components container, then defers to the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion Dispose
	}

	#endregion frmObjectRecorder
}
