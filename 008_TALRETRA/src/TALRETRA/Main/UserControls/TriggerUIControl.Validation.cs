/*
 * Checks the input for each kind of trigger and fills the form from a saved trigger when it is
 * edited. Each Validate method tests its fields in a fixed order. At the first failure it shows
 * one information box, moves focus to the field at fault and returns false. It returns true only
 * when every check passes. OnEdit finds the trigger whose Id equals EditID in the collection for
 * TaskFile, then fills the type combo, the enabled box, that kind's fields and the task name box.
 * TaskFile, IsAdd and EditID are state it shares with the rest of the control.
 */
#region Namespace/s

using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Automation.EventWatcherLibrary.Triggers;
using Automation.EventWatcherLibrary;
using Automation.Common;
using Automation.Resources;

using AAResources = TALRETRA.Main.Properties.Resources;

#endregion

namespace TALRETRA.Main.UserControls
{
    public partial class TriggerUIControl : UserControl
    {
        #region TRIGGER VALIDATION METHODS

        /// <summary>
        /// Validates the performance fields in two stages. The first stage checks that category,
        /// action and value are not empty. The second stage runs only if the first passed and
        /// applies the rules for the selected category.
        /// </summary>
        private bool ValidatePerformanceInput()
        {
            // Stays false unless every check passes, so any early failure makes the method return
            // false.
            bool flag = false;

            if (CategoryBox.Text == string.Empty)
            {
                MessageBox.Show(string.Format(AAResources.TriggerSelectMsg, "a setting"), UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                CategoryBox.Focus();
            }
            else if (PerformanceActionBox.Text == "")
            {
                MessageBox.Show(AAResources.TriggerAction, UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                PerformanceActionBox.Focus();
            }
            else if (ValueBox.Text == string.Empty)
            {
                MessageBox.Show(AAResources.TriggerPerformanceValue, UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                ValueBox.Focus();
            }
            else
            {
                flag = true;
            }

            if (flag)
            {
                double value = 0;
                // SelectedValue is cast straight to the enum, so the category combo must be bound
                // to PerformanceCategories values.
                PerformanceCategories category = (PerformanceCategories)(CategoryBox.SelectedValue);

                if (category == PerformanceCategories.CPU)
                {
                    // For CPU the value must parse as a double and must not be above 100. For
                    // example, "75" passes, while "150" and "abc" both fail.
                    if (double.TryParse(ValueBox.Text, out value) == false || value > 100)
                    {
                        flag = false;
                        MessageBox.Show(AAResources.TriggerPerformanceValue, UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ValueBox.Focus();
                    }
                }
                else if(category == PerformanceCategories.MEMORY)
                {
                    // For memory the value only has to parse as a double; no range is applied.
                    if (double.TryParse(ValueBox.Text, out value) == false)
                    {
                        flag = false;
                        MessageBox.Show(AAResources.TriggerPerformanceValue, UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ValueBox.Focus();
                    }
                }
                else if(category == PerformanceCategories.SPACE)
                {
                    // For disk space a drive must be selected before the value is used.
                    if (DriveBox.SelectedValue == null)
                    {
                        flag = false;
                        MessageBox.Show(string.Format(AAResources.TriggerSelectMsg, "a drive"),
                                        UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        DriveBox.Focus();
                    }
                    else
                    {
                        // Looks for the selected drive among the drives on this machine.
                        DriveInfo[] drives = DriveInfo.GetDrives();
                        string drv = DriveBox.SelectedValue.ToString();
                        bool found = false;

                        foreach (DriveInfo d in drives)
                        {
                            // A drive counts as found when it is ready and its name, lowercased,
                            // starts with the selected value exactly as the combo holds it.
                            if (d.IsReady && d.ToString().ToLower().StartsWith(drv))
                            {
                                found = true;
                                break;
                            }
                        }

                        // If no ready drive matched, the user is told to pick an existing drive
                        // and the drive list is set up again.
                        if (!found)
                        {
                            flag = false;
                            MessageBox.Show(string.Format(AAResources.TriggerSelectMsg, "an existing drive"),
                                            UiStrings.ProductTitle, MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);
                            // Lets pending window messages run after the message box closes and
                            // before LoadDrives is called.
                            Application.DoEvents();
                            LoadDrives();
                            // Clears the selection with index -1, so the user has to choose a
                            // drive again instead of keeping the stale one.
                            DriveBox.SelectedIndex = -1;
                            DriveBox.Focus();
                        }
                    }
                }
            }

            return flag;
        }

        /// <summary>
        /// Validates the process trigger: a process name, then an action.
        /// </summary>
        private bool ValidateProcessInput()
        {
            bool flag = false;

            // The name is trimmed and lowercased before the ".exe" test. For example, "
            // Notepad.EXE " passes, while "notepad" and an empty box both fail with the same
            // message.
            if (ProcessNameBox.Text.Trim() == "" || !ProcessNameBox.Text.Trim().ToLower().EndsWith(".exe"))
            {
                MessageBox.Show(AAResources.TriggerProcessName, UiStrings.ProductTitle, MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                ProcessNameBox.Focus();
            }
            else if (ProcessActionBox.Text == "")
            {
                MessageBox.Show(AAResources.TriggerAction, UiStrings.ProductTitle, MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                ProcessActionBox.Focus();
            }
            else
            {
                flag = true;
            }

            return flag;
        }

        /// <summary>
        /// Validates the service trigger: a selected service, then an action.
        /// </summary>
        private bool ValidateServiceInput()
        {
            bool flag = false;

            // Convert.ToString turns a null SelectedValue into an empty string, so having no
            // selection and having an empty value both fail this one test.
            if (string.IsNullOrEmpty(Convert.ToString(ServiceNameBox.SelectedValue)))
            {
                MessageBox.Show(string.Format(AAResources.TriggerSelectMsg, "a service"),
                                UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                ServiceNameBox.Focus();
            }
            else if (ServiceActionBox.Text == "")
            {
                MessageBox.Show(AAResources.TriggerAction, UiStrings.ProductTitle, MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                ServiceActionBox.Focus();
            }
            else
            {
                flag = true;
            }

            return flag;
        }

        /// <summary>
        /// Validates the email trigger fields in this order: host, port, poll minutes, then user
        /// name. The password and SSL fields are not checked.
        /// </summary>
        private bool ValidateEmailInput()
        {
            bool flag = false;

            if (HostNameBox.Text.Trim() == "")
            {
                MessageBox.Show(string.Format(AAResources.TriggerInvalid, "SMTP Host"), 
                    UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                HostNameBox.Focus();
            }
            else if (PortBox.Text.Trim()=="")
            {
                MessageBox.Show(string.Format(AAResources.TriggerInvalid, "port number"),
                    UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                PortBox.Focus();
            }
            else
            {
                int portNo;
                // The port must parse as an int. Its range is not checked, so "0" or "99999"
                // passes here.
                if(int.TryParse(PortBox.Text.Trim(), out portNo)==false)
                {
                    MessageBox.Show(string.Format(AAResources.TriggerInvalid, "port number"),
                        UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // A port that won't parse is cleared, so the user enters it again from an
                    // empty box.
                    PortBox.Text = string.Empty;
                    PortBox.Focus();
                }
                else if (PollMinsBox.Text.Trim() == "")
                {
                    MessageBox.Show(string.Format(AAResources.TriggerInvalid, "minutes"),
                        UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    PollMinsBox.Focus();
                }
                else if (int.TryParse(PollMinsBox.Text.Trim(), out portNo)==false)
                {
                    MessageBox.Show(string.Format(AAResources.TriggerInvalid, "minutes"),
                        UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    PollMinsBox.Text = string.Empty;
                    PollMinsBox.Focus();
                }
                else if (int.TryParse(PollMinsBox.Text.Trim(), out portNo) && portNo <= 0)
                {
                    MessageBox.Show(string.Format(AAResources.TriggerInvalid, "minutes"),
                        UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    PollMinsBox.Text = string.Empty;
                    PollMinsBox.Focus();
                }
                else if (UserNameBox.Text.Trim() == "")
                {
                    MessageBox.Show(string.Format(AAResources.TriggerInvalid, "user id"),
                    UiStrings.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    UserNameBox.Focus();
                }
                else
                {
                    flag = true;
                }
            }

            return flag;
        }

        #endregion

        #region IO

        /// <summary>
        /// Switches the control to edit mode and loads the trigger whose Id matches EditID. The
        /// task file and kind-specific fields are then taken from that trigger.
        /// </summary>
        public void OnEdit()
        {
            try
            {
                // Marks the control as editing an existing trigger rather than adding a new one.
                IsAdd = false;

                // In TriggerManager mode the collection is looked up with an empty task file
                // instead of the current TaskFile.
                if (parentMode == ParentMode.TriggerManager)
                    TaskFile = string.Empty;

                ITrigger[] triggers = this.triggers.GetCollection(TaskFile);

                // A null or empty collection leaves the form unchanged.
                if (triggers != null && triggers.Length > 0)
                {
                    for (int i = 0; i < triggers.Length; i++)
                    {
                        if (triggers[i].Id == EditID)
                        {
                            TriggerEnabled = triggers[i].Enabled;

                            EnabledCheckBox.Checked = TriggerEnabled;

                            // The kind is taken from the runtime class name with "Trigger"
                            // removed. For example, WindowTrigger becomes "Window", which is used
                            // both for the combo lookup and for Enum.Parse.
                            string type = triggers[i].GetType().Name.Replace("Trigger", string.Empty);
                            string pType = "";

                            // Only the combo lookup uses the "perf" to "Performance" mapping;
                            // Enum.Parse below still receives the stripped name unchanged.
                            if (type.ToLower() == "perf")
                            {
                                pType = "Performance";
                            }

                            // FindStringExact returns -1 when no item matches, and that clears the
                            // combo's selection.
                            if (pType != "")
                                triggerTypeCombo.SelectedIndex = triggerTypeCombo.FindStringExact(pType);
                            else
                                triggerTypeCombo.SelectedIndex = triggerTypeCombo.FindStringExact(type);

                            // Enum.Parse throws if the stripped name is not a TriggerType member
                            // name; the catch below then logs it and the form stays partly filled.
                            TriggerType triggerType = (TriggerType)Enum.Parse(typeof(TriggerType), type);

                            // Each case casts the trigger to its concrete class, copies its task
                            // path into TaskFile and fills that kind's controls. A kind with no
                            // case leaves TaskFile as it was.
                            switch (triggerType)
                            {
                                case TriggerType.Window:
                                    WindowTrigger window = (WindowTrigger)triggers[i];
                                    {
                                        TaskFile = window.TaskPath;
                                        WindowTitleBox.Text = window.WindowTitle;
                                        WindowActionBox.SelectedValue = window.Action;
                                    }
                                    break;
                                case TriggerType.File:
                                    FileTrigger file = (FileTrigger)triggers[i];
                                    {
                                        {
                                            TaskFile = file.TaskPath;
                                            FilePathBox.Text = file.FilePath;
                                            FileActionBox.SelectedValue = file.Action;
                                        }
                                    }
                                    break;
                                case TriggerType.Folder:
                                    FolderTrigger folder = (FolderTrigger)triggers[i];
                                    {
                                        TaskFile = folder.TaskPath;
                                        folderPathTextBox.Text = folder.FolderPath;
                                        folderActionCombo.SelectedValue = folder.Action;
                                        SubFolderCheckBox.Checked = folder.IsSubFolder;
                                    }
                                    break;
                                case TriggerType.Performance:
                                    PerformanceTrigger performance = (PerformanceTrigger)triggers[i];
                                    {
                                        TaskFile = performance.TaskPath;
                                        CategoryBox.SelectedValue = performance.Category;
                                        PerformanceActionBox.SelectedValue = performance.Action;
                                        // The drive name is assigned whatever the category is, so
                                        // the drive box also gets a value for CPU and memory
                                        // triggers.
                                        DriveBox.SelectedValue = performance.DriveName;
                                        ValueBox.Text = performance.Value;
                                    }
                                    break;
                                case TriggerType.Process:
                                    ProcessTrigger process = (ProcessTrigger)triggers[i];
                                    {
                                        TaskFile = process.TaskPath;
                                        ProcessNameBox.Text = process.ProcessName;
                                        ProcessActionBox.SelectedValue = process.Action;
                                    }
                                    break;
                                case TriggerType.Service:
                                    ServiceTrigger service = (ServiceTrigger)triggers[i];
                                    {
                                        TaskFile = service.TaskPath;
                                        ServiceNameBox.SelectedValue = service.ServiceName;
                                        ServiceActionBox.SelectedValue = service.Action;
                                    }
                                    break;
                                case TriggerType.Email:
                                    EmailTrigger email = (EmailTrigger)triggers[i];
                                    {
                                        TaskFile = email.TaskPath;
                                        EmailActionBox.SelectedValue = email.Action;
                                        HostNameBox.Text = email.HostName;
                                        // The port is held as a number on the trigger and shown as
                                        // text, while PollMins is assigned to the text box
                                        // directly.
                                        PortBox.Text = email.PortNo.ToString();
                                        PollMinsBox.Text = email.PollMins;
                                        UserNameBox.Text = email.UserName;
                                        PasswordBox.Text = email.Password;
                                        UseSslCheckBox.Checked = email.UseSSL;
                                    }
                                    break;
                            }

                            // Shows the task path relative to the product. If the relative path
                            // starts with the product name, that name and the one character after
                            // it, the separator, are removed, leaving only the part below it.
                            string taskFile =
                                Routines.ConvertToRelativePath(TaskFile);

                            if (taskFile.StartsWith(Routines.GetProductName(false)))
                                taskFile = taskFile.Remove(0, Routines.GetProductName(false).Length + 1);

                            TaskNameBox.Text = taskFile;

                            // Stops at the first trigger whose Id matches, so any later duplicate
                            // Id is ignored.
                            break;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure while loading is logged under the Service module and not rethrown.
                // Fields filled before the failure keep their values.
                Log.Write(Log.Modules.Service, Log.LogTypes.Error, "Error in OnEdit()", string.Empty,
                          ex);
            }
        }

        #endregion

        #region HELPER METHODS

        /// <summary>
        /// Returns the details for the empty task path by passing string.Empty to
        /// GetTriggerDetails.
        /// </summary>
        public TriggerDetails[] GetAllTriggerDetails()
        {
            return GetTriggerDetails(string.Empty);
        }

        /// <summary>
        /// Passes the given task path unchanged to GetTriggerDetails, so a null taskPath goes
        /// through as null.
        /// </summary>
        public TriggerDetails[] GetAllTriggerDetails(string taskPath)
        {
            return GetTriggerDetails(taskPath);
        }

        #endregion

    }
}
