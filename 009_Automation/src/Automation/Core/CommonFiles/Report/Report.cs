/*
 * A single report definition held as an XML element. Each property reads or writes a same-named
 * child element as text through GetElement and SetElement from AbstractEntry. The two enum
 * properties parse that text and fall back to a default when reading fails. The four flag
 * properties go through Convert.ToBoolean. The static constructor runs the license check before
 * the type is first used, and the two constructors either start a new element named "Report" or
 * wrap an existing node.
 */
using Automation.Core.Shared;
using System;
using System.ComponentModel;
using System.Xml;

namespace Automation.Core.CommonFiles.Report
{
    [LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
    public sealed class Report : AbstractEntry
    {
        public ReportTypes ReportType
        {
            get
            {
                ReportTypes reportType;
                // Any exception from the read or from Enum.Parse makes the getter return Test. For
                // example, a stored "Chart", an empty element or a name in different case all read
                // back as Test.
                try
                {
                    reportType = (ReportTypes)Enum.Parse(typeof(ReportTypes), this.GetElement("Type"));
                }
                catch
                {
                    reportType = ReportTypes.Test;
                }
                return reportType;
            }
            set
            {
                // Stores the enum member name, such as "TestTimeLine", which is exactly what the
                // getter's Enum.Parse expects.
                this.SetElement("Type", value.ToString());
            }
        }

        public OptionTypes OptionType
        {
            get
            {
                OptionTypes optionType;
                // Same fallback pattern as ReportType, with AllReport as the default.
                try { optionType = (OptionTypes)Enum.Parse(typeof(OptionTypes), this.GetElement("OptionType")); }
                catch { optionType = OptionTypes.AllReport; }
                return optionType;
            }
            set
            {
                this.SetElement("OptionType", value.ToString());
            }
        }

        public string OptionVal
        {
            get
            {
                return this.GetElement("OptionVal");
            }
            set
            {
                this.SetElement("OptionVal", value);
            }
        }

        public bool RunEntriesIncluded
        {
            get
            {
                // Unlike the enum getters, this getter has no fallback. Convert.ToBoolean returns
                // false for a null string, accepts "True" or "False" in any case, and throws
                // FormatException for other text such as "" or "yes".
                return Convert.ToBoolean(this.GetElement("RunEntriesIncluded"));
            }
            set
            {
                // bool.ToString writes "True" or "False", which the getter parses back.
                this.SetElement("RunEntriesIncluded", value.ToString());
            }
        }

        public bool CreateEntriesIncluded
        {
            get
            {
                return Convert.ToBoolean(this.GetElement("CreateEntriesIncluded"));
            }
            set
            {
                this.SetElement("CreateEntriesIncluded", value.ToString());
            }
        }

        public bool ModifyEntriesIncluded
        {
            get
            {
                return Convert.ToBoolean(this.GetElement("ModifyEntriesIncluded"));
            }
            set
            {
                this.SetElement("ModifyEntriesIncluded", value.ToString());
            }
        }

        public bool DeleteEntriesIncluded
        {
            get
            {
                return Convert.ToBoolean(this.GetElement("DeleteEntriesIncluded"));
            }
            set
            {
                this.SetElement("DeleteEntriesIncluded", value.ToString());
            }
        }

        /// <summary>
        /// The date and time values are kept as raw strings; nothing here parses or checks them.
        /// </summary>
        public string DateOptionText { get { return this.GetElement("DateOptionText"); } set { this.SetElement("DateOptionText", value); } }

        public string DateOption { get { return this.GetElement("DateOption"); } set { this.SetElement("DateOption", value); } }

        public string StartRangeDate { get { return this.GetElement("StartRangeDate"); } set { this.SetElement("StartRangeDate", value); } }

        public string EndRangeDate { get { return this.GetElement("EndRangeDate"); } set { this.SetElement("EndRangeDate", value); } }

        public string SelectTime { get { return this.GetElement("SelectTime"); } set { this.SetElement("SelectTime", value); } }

        /// <summary>
        /// Member names are what gets stored, so a renamed member makes older saved values fall
        /// back to Test on read.
        /// </summary>
        public enum ReportTypes
        {
            Test, Workflow, TestTimeLine, WorkflowTimeLine, ROI, VisualLog, RunSuite
        }

        public enum OptionTypes
        {
            AllReport, SpecificFolder, SpecificTests, None
        }

        /// <summary>
        /// LicenseManager.Validate throws when no license is granted, so the type initializer fails
        /// and the class cannot be used.
        /// </summary>
        static Report()
        {
            LicenseManager.Validate(typeof(Report));
        }

        public Report(ReportFile file)
            : base(file, "Report")
        {
        }

        /// <summary>
        /// Wraps an existing XML node; Reports.CreateEntryObject uses this constructor for each
        /// loaded entry.
        /// </summary>
        public Report(ReportFile file, XmlNode node)
            : base(file, node)
        {
        }
    }
}
