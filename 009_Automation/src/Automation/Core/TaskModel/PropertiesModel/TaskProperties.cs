/*
 * Holds one task's settings, statistics and last run result, and turns them into a label-to-value
 * dictionary for display or storage. CreateNameValueList chooses which members to list from the
 * mode the task was opened in, the task type, and the global Common.ProductType. Clone makes a
 * member-by-member copy, but some groups are copied only for certain product types. A static
 * constructor runs a license check once, before the type is first used. No instance method depends
 * on another or on call order; they only read the public members.
 */
using System;
using System.Collections.Generic;

using Automation.Core.Shared;
using static Automation.Core.Shared.Enums;

namespace Automation.Core.TaskModel.PropertiesModel
{
    /// <summary>
    /// This attribute names the provider that LicenseManager.Validate consults in the static
    /// constructor below. Removing it changes what that check finds when it looks up the license.
    /// </summary>
    [global::System.ComponentModel.LicenseProvider(typeof(global::CommandLicenseProvider.LicenseKeyProvider))]
    //The properties include the recording, scheduling etc
    public class TaskProperties : ICloneable
    {

        #region Variables

        /// <summary>
        /// Up to the Load region these are plain public fields, while the Load, Delay, Threshold
        /// and Validation members are auto-properties. Clone copies each member by hand, so a new
        /// member must be added there, and also in CreateNameValueList if it should be listed.
        /// </summary>
        public string Description;
        public string Created;
        public string RunDuration;
        /// <summary>
        /// The integer counters are turned into text with ToString when listed, so a value of 0 is
        /// listed as "0", not left out.
        /// </summary>
        public int TotalCommands;
        public int TotalClicks;
        public int TotalMouseClicks;
        public int TotalKeystrokes;
        /// <summary>
        /// Listed only for Process tasks, in Properties and Edit modes, yet Clone copies it for
        /// every product type.
        /// </summary>
        public int TotalKeyStrokesCommands;
        public int TotalObjectUsed;
        public int FileSize;
        public short ReplaySpeedType;

        public string HotKey;

        #region Scheduling

        /// <summary>
        /// RepeatType is a short, while RepeatTimes and RepeatInterval are stored as strings.
        /// Convert.ToString(string) returns the same reference, so a null here is listed as a null
        /// value.
        /// </summary>
        public string Schedule;
        public short RepeatType;
        public string RepeatTimes;
        public string RepeatInterval;
        public bool IsRepeatOnError;

        #endregion

        #region Result

        /// <summary>
        /// Status and LastRunTime are listed in both Properties and Play modes, under different key
        /// ids in each.
        /// </summary>
        public string Status;
        public string LastRunTime;

        #endregion

        #region Modified

        /// <summary>
        /// Listed in Properties and Edit modes, not in Play.
        /// </summary>
        public string LastModified;

        #endregion

        /// <summary>
        /// PlayModeType and PriorityType are shorts, listed through ToString. The bool flags below
        /// them are listed as "True" or "False".
        /// </summary>
        public short PlayModeType;
        public bool IsRunWithSimilerWindows;
        public bool IsNotifyEMail;
        public string Email;
        public short PriorityType;
        public bool IsBlockKeystroke;
        public bool IsStealthMode;
        public bool IsCapsLockOn;
        public bool IsNumLockOn;

        /// <summary>
        /// Listed only for Process tasks. Clone copies these three only when Common.ProductType is
        /// PI, and leaves them at 0 for any other product type.
        /// </summary>
        public int TotalBusinessCommands;
        public int TotalProcessClicks;
        public int TotalProcessKeystrokes;

        /// <summary>
        /// Listed only for RunSuite tasks in Properties or New mode. Clone copies them only for TA,
        /// TAS or TAES, so under any other product type a clone holds null here.
        /// </summary>
        public string DomainName;
        public string ProjectName;
        public string TestSet;

        /// <summary>
        /// This group and the four device fields below are listed, and copied by Clone, only when
        /// the product type is TA, TAS or TAES. Edit mode lists just three of them.
        /// </summary>
        public int PlayBrowsers;
        public string RepeatBrowsers;
        public string BrowserUsedInRecording;

        /// <summary>
        /// IsHybridSmartRecorder is a string and is added to the map as stored. IsBrowser and
        /// IsMobile are ints listed through ToString.
        /// </summary>
        public string IsHybridSmartRecorder;
        public bool IsDeviceSmartRecorder;
        public int IsBrowser;
        public int IsMobile;
        public string MobileIPAddress;
        public string ApplicationPackageName;

        #region Load

        /// <summary>
        /// The Load, Delay and Threshold members are listed only for LoadTest tasks, in
        /// Properties/New and Play modes. Clone copies them for every product type.
        /// </summary>
        public short TotalVirtualUsers { get; set; }
        public short LoadType { get; set; }
        public short StepUpVirtualUsers { get; set; }
        public int StepUpDuration { get; set; }
        public int RandomLoadMinTime { get; set; }
        public int RandomLoadMaxTime { get; set; }
        public int RandomLoadMinVUsers { get; set; }
        public int RandomLoadMaxVUsers { get; set; }
        public string LoadDuration { get; set; }
        #endregion

        #region Delay

        public short DelayType { get; set; }
        public int FixedDelaySeconds { get; set; }
        public int RandomMinDelay { get; set; }
        public int RandomMaxDelay { get; set; }
        #endregion

        #region Threshold

        public int PageLoadThreshold { get; set; }
        public int ResponseThreshold { get; set; }
        #endregion

        #region Validation

        /// <summary>
        /// The only member added after the switch. It therefore appears for a LoadTest task in
        /// every open mode, including any mode that has no case below.
        /// </summary>
        public ValidationStatus ValidationStatus { get; set; }
        #endregion

        #endregion

        #region This section is methods

        /// <summary>
        /// A static constructor runs once per app domain, before the first instance is created or a
        /// static member is used. The license check therefore happens before any TaskProperties
        /// exists.
        /// </summary>
        static TaskProperties()
        {
            // LicenseManager.Validate throws a LicenseException if no valid license can be granted
            // for the type. That exception then surfaces as a TypeInitializationException at first
            // use, and every later use of the type fails as well.
            global::System.ComponentModel.LicenseManager.Validate(typeof(TaskProperties));
        }

        /// <summary>
        /// Builds a fresh dictionary on each call. Keys come from Integrity.StringTable lookups and
        /// values come from this instance's members. The open mode picks the base block, and the
        /// task type and product type add further blocks. For example, a Process task in Properties
        /// mode under a product other than TA, TAS or TAES gives 28 base entries, plus 1 from the
        /// first Process check and 3 from the second, for 32 in all.
        /// </summary>
        public Dictionary<string, string> CreateNameValueList(TaskOpenModes taskOpenedMode, TaskTypes taskType)
        {
            {
                // Dictionary.Add throws ArgumentException if a key already exists, and
                // ArgumentNullException if a key is null. Every lookup below must therefore yield
                // a distinct, non-null string. Null values are accepted.
                Dictionary<string, string> taskPropertyList = new Dictionary<string, string>();

                // A mode with no matching case adds nothing here. The result then holds only the
                // ValidationStatus entry for LoadTest tasks, or is empty otherwise.
                switch (taskOpenedMode)
                {
                    // This label has no statements of its own, so New shares the Properties block
                    // and both modes produce the same entries.
                    case TaskOpenModes.New:

                    case TaskOpenModes.Properties:

                        // The base block of 28 entries, from Description through IsNumLockOn.
                        // String fields go in as stored, which may be null, and numbers and bools
                        // go in as text.
                        taskPropertyList.Add(global::Integrity.StringTable.GetString(73832), Description);
                        taskPropertyList.Add(global::Integrity.StringTable.GetString(73858), Created);
                        taskPropertyList.Add(global::Integrity.StringTable.GetString(73876), RunDuration);
                        taskPropertyList.Add(global::Integrity.StringTable.GetString(73902), TotalCommands.ToString());
                        taskPropertyList.Add(global::Integrity.StringTable.GetString(73932), TotalClicks.ToString());
                        taskPropertyList.Add(global::Integrity.StringTable.GetString(73958), TotalMouseClicks.ToString());
                        taskPropertyList.Add(global::Integrity.StringTable.GetString(73994), TotalKeystrokes.ToString());
                        taskPropertyList.Add(global::Integrity.StringTable.GetString(74028), TotalObjectUsed.ToString());
                        taskPropertyList.Add(global::Integrity.StringTable.GetString(74062), FileSize.ToString());
                        taskPropertyList.Add(global::Integrity.StringTable.GetString(74082), ReplaySpeedType.ToString());
                        taskPropertyList.Add(global::Integrity.StringTable.GetString(74116), HotKey);
                        taskPropertyList.Add(global::Integrity.StringTable.GetString(74132), Schedule);
                        taskPropertyList.Add(global::Integrity.StringTable.GetString(74152), System.Convert.ToString(RepeatType));
                        taskPropertyList.Add(global::Integrity.StringTable.GetString(74176), System.Convert.ToString(RepeatTimes));
                        taskPropertyList.Add(global::Integrity.StringTable.GetString(74202), System.Convert.ToString(RepeatInterval));
                        taskPropertyList.Add(global::Integrity.StringTable.GetString(74234), IsRepeatOnError.ToString());
                        taskPropertyList.Add(global::Integrity.StringTable.GetString(74268), Status);
                        taskPropertyList.Add(global::Integrity.StringTable.GetString(74284), LastRunTime);
                        taskPropertyList.Add(global::Integrity.StringTable.GetString(74310), LastModified);
                        taskPropertyList.Add(global::Integrity.StringTable.GetString(74338), PlayModeType.ToString());
                        taskPropertyList.Add(global::Integrity.StringTable.GetString(74366), IsRunWithSimilerWindows.ToString());
                        taskPropertyList.Add(global::Integrity.StringTable.GetString(74416), IsNotifyEMail.ToString());
                        taskPropertyList.Add(global::Integrity.StringTable.GetString(74446), Email);
                        taskPropertyList.Add(global::Integrity.StringTable.GetString(74460), PriorityType.ToString());
                        taskPropertyList.Add(global::Integrity.StringTable.GetString(74488), IsBlockKeystroke.ToString());
                        taskPropertyList.Add(global::Integrity.StringTable.GetString(74524), IsStealthMode.ToString());
                        taskPropertyList.Add(global::Integrity.StringTable.GetString(74554), IsCapsLockOn.ToString());
                        taskPropertyList.Add(global::Integrity.StringTable.GetString(74582), IsNumLockOn.ToString());

                        // Process tasks get entries from two separate checks: this one adds the
                        // keystroke-commands count, and the else-if branch below adds the three
                        // process counters. Together they add 4 entries.
                        if (taskType == TaskTypes.Process)
                        {
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(74608), TotalKeyStrokesCommands.ToString());
                        }

                        // RunSuiteObject
                        if (taskType == TaskTypes.RunSuite)
                        {
                            // The three RunSuite strings are added as stored. Because of the
                            // else-if, a task type is never both RunSuite and Process here.
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(74656), DomainName);
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(74680), ProjectName);
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(74706), TestSet);
                        }
                        else if (taskType == TaskTypes.Process)
                        {
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(74724), TotalBusinessCommands.ToString());
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(74770), TotalProcessClicks.ToString());
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(74810), TotalProcessKeystrokes.ToString());
                        }

                        // This product check is independent of task type. Any task under TA, TAS
                        // or TAES gains these 9 entries; for example, a Process task then reaches
                        // 41 entries.
                        if (Common.ProductType == ProductTypes.TA || Common.ProductType == ProductTypes.TAS || Common.ProductType == ProductTypes.TAES)
                        {
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(74858), PlayBrowsers.ToString());
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(74886), RepeatBrowsers);
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(74918), BrowserUsedInRecording);
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(74966), IsHybridSmartRecorder);
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(75012), IsDeviceSmartRecorder.ToString());
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(75058), IsBrowser.ToString());
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(75080), IsMobile.ToString());
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(75100), MobileIPAddress);
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(75134), ApplicationPackageName);
                        }

                        // Adds 15 load, delay and threshold entries. A LoadTest task in Properties
                        // mode under another product type gets 28 + 15, plus 1 for
                        // ValidationStatus after the switch, giving 44 entries.
                        if (taskType == TaskTypes.LoadTest)
                        {
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(75182), System.Convert.ToString(TotalVirtualUsers));
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(75220), System.Convert.ToString(LoadType));
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(75240), System.Convert.ToString(StepUpVirtualUsers));
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(75280), System.Convert.ToString(StepUpDuration));
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(75312), System.Convert.ToString(RandomLoadMinTime));
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(75350), System.Convert.ToString(RandomLoadMaxTime));
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(75388), System.Convert.ToString(RandomLoadMinVUsers));
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(75430), System.Convert.ToString(RandomLoadMaxVUsers));
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(75472), System.Convert.ToString(LoadDuration));
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(75500), System.Convert.ToString(DelayType));
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(75522), System.Convert.ToString(FixedDelaySeconds));
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(75560), System.Convert.ToString(RandomMinDelay));
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(75592), System.Convert.ToString(RandomMaxDelay));
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(75624), System.Convert.ToString(PageLoadThreshold));
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(75662), System.Convert.ToString(ResponseThreshold));
                        }
                        break;

                    // Play mode lists only the run result: duration, status and last run time. For
                    // a LoadTest task it adds 15 more, and the ValidationStatus entry after the
                    // switch brings the total to 19.
                    case TaskOpenModes.Play:

                        taskPropertyList.Add(global::Integrity.StringTable.GetString(75700), RunDuration);
                        taskPropertyList.Add(global::Integrity.StringTable.GetString(75726), Status);
                        taskPropertyList.Add(global::Integrity.StringTable.GetString(75742), LastRunTime);

                        // These 15 lines use their own key ids, distinct from those in the
                        // Properties block. A change to one block's keys has to be repeated by
                        // hand in the other.
                        if (taskType == TaskTypes.LoadTest)
                        {
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(75768), System.Convert.ToString(TotalVirtualUsers));
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(75806), System.Convert.ToString(LoadType));
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(75826), System.Convert.ToString(StepUpVirtualUsers));
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(75866), System.Convert.ToString(StepUpDuration));
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(75898), System.Convert.ToString(RandomLoadMinTime));
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(75936), System.Convert.ToString(RandomLoadMaxTime));
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(75974), System.Convert.ToString(RandomLoadMinVUsers));
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(76016), System.Convert.ToString(RandomLoadMaxVUsers));
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(76058), System.Convert.ToString(LoadDuration));
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(76086), System.Convert.ToString(DelayType));
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(76108), System.Convert.ToString(FixedDelaySeconds));
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(76146), System.Convert.ToString(RandomMinDelay));
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(76178), System.Convert.ToString(RandomMaxDelay));
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(76210), System.Convert.ToString(PageLoadThreshold));
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(76248), System.Convert.ToString(ResponseThreshold));
                        }
                        break;

                    // Edit mode lists the creation value, five counters and LastModified, 7
                    // entries in all. It omits the description, schedule and run result.
                    case TaskOpenModes.Edit:

                        taskPropertyList.Add(global::Integrity.StringTable.GetString(76286), Created);
                        taskPropertyList.Add(global::Integrity.StringTable.GetString(76304), TotalCommands.ToString());
                        taskPropertyList.Add(global::Integrity.StringTable.GetString(76334), TotalClicks.ToString());
                        taskPropertyList.Add(global::Integrity.StringTable.GetString(76360), TotalMouseClicks.ToString());
                        taskPropertyList.Add(global::Integrity.StringTable.GetString(76396), TotalKeystrokes.ToString());
                        taskPropertyList.Add(global::Integrity.StringTable.GetString(76430), TotalObjectUsed.ToString());
                        taskPropertyList.Add(global::Integrity.StringTable.GetString(76464), LastModified);

                        // Unlike Properties mode, Edit adds all four process counters in one
                        // block, giving 11 entries for a Process task.
                        if (taskType == TaskTypes.Process)
                        {
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(76492), TotalKeyStrokesCommands.ToString());
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(76540), TotalBusinessCommands.ToString());
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(76586), TotalProcessClicks.ToString());
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(76626), TotalProcessKeystrokes.ToString());
                        }

                        // Edit mode lists only the three recorder fields from the product-specific
                        // group, so a TA-family product adds 3 entries here rather than 9.
                        if (Common.ProductType == ProductTypes.TA || Common.ProductType == ProductTypes.TAS || Common.ProductType == ProductTypes.TAES)
                        {
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(76674), BrowserUsedInRecording);
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(76722), IsHybridSmartRecorder);
                            taskPropertyList.Add(global::Integrity.StringTable.GetString(76768), IsDeviceSmartRecorder.ToString());
                        }

                        break;
                }

                //Validation Status
                if (taskType == TaskTypes.LoadTest)
                {
                    // ValidationStatus goes through Convert.ToInt32 first, so the entry holds its
                    // integer value as text rather than a name.
                    taskPropertyList.Add(global::Integrity.StringTable.GetString(76814), System.Convert.ToString(Convert.ToInt32(ValidationStatus)));
                }
                // The caller receives a new dictionary that it owns. Later changes to this
                // instance do not update it.
                return taskPropertyList;
            }
        }

        /// <summary>
        /// Returns a new TaskProperties as object, so callers must cast the result. Only the
        /// members assigned below are carried over, and any other member of the copy keeps its
        /// default value.
        /// </summary>
        public object Clone()
        {
            {
                // Strings are immutable, so copying their references gives the copy independent
                // values. Every other member assigned here is a number or a bool.
                TaskProperties taskPropertyObject = new TaskProperties();
                taskPropertyObject.Description = Description;
                taskPropertyObject.Created = Created;
                taskPropertyObject.RunDuration = RunDuration;
                taskPropertyObject.TotalCommands = TotalCommands;
                taskPropertyObject.TotalClicks = TotalClicks;
                taskPropertyObject.TotalMouseClicks = TotalMouseClicks;
                taskPropertyObject.TotalKeystrokes = TotalKeystrokes;
                taskPropertyObject.TotalKeyStrokesCommands = TotalKeyStrokesCommands;
                taskPropertyObject.TotalObjectUsed = TotalObjectUsed;
                taskPropertyObject.FileSize = FileSize;
                taskPropertyObject.ReplaySpeedType = ReplaySpeedType;
                taskPropertyObject.HotKey = HotKey;
                taskPropertyObject.Schedule = Schedule;
                taskPropertyObject.RepeatType = RepeatType;
                taskPropertyObject.RepeatTimes = RepeatTimes;
                taskPropertyObject.RepeatInterval = RepeatInterval;
                taskPropertyObject.IsRepeatOnError = IsRepeatOnError;
                taskPropertyObject.Status = Status;
                taskPropertyObject.LastRunTime = LastRunTime;
                taskPropertyObject.LastModified = LastModified;
                taskPropertyObject.PlayModeType = PlayModeType;
                taskPropertyObject.IsRunWithSimilerWindows = IsRunWithSimilerWindows;
                taskPropertyObject.IsNotifyEMail = IsNotifyEMail;
                taskPropertyObject.Email = Email;
                taskPropertyObject.PriorityType = PriorityType;
                taskPropertyObject.IsBlockKeystroke = IsBlockKeystroke;
                taskPropertyObject.IsStealthMode = IsStealthMode;
                taskPropertyObject.IsCapsLockOn = IsCapsLockOn;
                taskPropertyObject.IsNumLockOn = IsNumLockOn;

                // For TA, TAS and TAES this copies the RunSuite strings and the browser and device
                // group. Under any other product type, the copy holds null, 0 or false for these
                // 12 members.
                if (Common.ProductType == ProductTypes.TA || Common.ProductType == ProductTypes.TAS || Common.ProductType == ProductTypes.TAES)
                {
                    taskPropertyObject.ProjectName = ProjectName;
                    taskPropertyObject.DomainName = DomainName;
                    taskPropertyObject.TestSet = TestSet;
                    taskPropertyObject.PlayBrowsers = PlayBrowsers;
                    taskPropertyObject.RepeatBrowsers = RepeatBrowsers;
                    taskPropertyObject.BrowserUsedInRecording = BrowserUsedInRecording;
                    taskPropertyObject.IsHybridSmartRecorder = IsHybridSmartRecorder;
                    taskPropertyObject.IsDeviceSmartRecorder = IsDeviceSmartRecorder;
                    taskPropertyObject.IsBrowser = IsBrowser;
                    taskPropertyObject.IsMobile = IsMobile;
                    taskPropertyObject.MobileIPAddress = MobileIPAddress;
                    taskPropertyObject.ApplicationPackageName = ApplicationPackageName;
                }
                else if (Common.ProductType == ProductTypes.PI)
                {
                    // Reached only when the product type is not in the TA family and is PI. These
                    // three counters stay 0 in the copy for every other product type.
                    taskPropertyObject.TotalBusinessCommands = TotalBusinessCommands;
                    taskPropertyObject.TotalProcessClicks = TotalProcessClicks;
                    taskPropertyObject.TotalProcessKeystrokes = TotalProcessKeystrokes;
                }

                // From here on, the load, delay, threshold and validation members are copied
                // whatever the product type.
                taskPropertyObject.TotalVirtualUsers = TotalVirtualUsers;
                taskPropertyObject.LoadType = LoadType;
                taskPropertyObject.StepUpVirtualUsers = StepUpVirtualUsers;
                taskPropertyObject.StepUpDuration = StepUpDuration;
                taskPropertyObject.RandomLoadMinTime = RandomLoadMinTime;
                taskPropertyObject.RandomLoadMaxTime = RandomLoadMaxTime;
                taskPropertyObject.RandomLoadMinVUsers = RandomLoadMinVUsers;
                taskPropertyObject.RandomLoadMaxVUsers = RandomLoadMaxVUsers;
                taskPropertyObject.LoadDuration = LoadDuration;

                taskPropertyObject.DelayType = DelayType;
                taskPropertyObject.FixedDelaySeconds = FixedDelaySeconds;
                taskPropertyObject.RandomMinDelay = RandomMinDelay;
                taskPropertyObject.RandomMaxDelay = RandomMaxDelay;

                taskPropertyObject.PageLoadThreshold = PageLoadThreshold;
                taskPropertyObject.ResponseThreshold = ResponseThreshold;

                taskPropertyObject.ValidationStatus = ValidationStatus;

                // The copy is returned as object to satisfy ICloneable.Clone.
                return taskPropertyObject;
            }
        }
        #endregion
    }
}
