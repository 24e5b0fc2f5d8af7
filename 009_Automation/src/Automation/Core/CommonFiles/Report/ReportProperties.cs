/*
 * Properties section of a report file. Each property is a string stored in a same-named child
 * element through GetElement and SetElement, with no parsing. When built without a node, the
 * constructor adds every element so a new section starts complete.
 */
using Automation.Core.Shared;
using static Automation.Core.Shared.Enums;
using System.ComponentModel;
using System.Xml;

namespace Automation.Core.CommonFiles.Report
{
    [LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
    public sealed class ReportProperties : AbstractProperties
    {
        #region Properties
        /// <summary>
        /// Sets or Gets the description of the Report.
        /// </summary>
        public string Description { get { return this.GetElement("Description"); } set { this.SetElement("Description", value); } }

        public string Created { get { return this.GetElement("Created"); } set { this.SetElement("Created", value); } }

        public string FileSize { get { return this.GetElement("FileSize"); } set { this.SetElement("FileSize", value); } }

        public string LastModified { get { return this.GetElement("LastModified"); } set { this.SetElement("LastModified", value); } }

        public string LastRunTime { get { return this.GetElement("LastRunTime"); } set { this.SetElement("LastRunTime", value); } }

        /// <summary>
        /// IsNotifyEmail and OnReportDashBoard are plain strings here, unlike Report's bool flags,
        /// so callers interpret the text themselves.
        /// </summary>
        public string IsNotifyEmail { get { return this.GetElement("IsNotifyEmail"); } set { this.SetElement("IsNotifyEmail", value); } }

        public string OnReportDashBoard { get { return this.GetElement("OnReportDashBoard"); } set { this.SetElement("OnReportDashBoard", value); } }

        public string Email { get { return this.GetElement("Email"); } set { this.SetElement("Email", value); } }

        public string Status { get { return this.GetElement("Status"); } set { this.SetElement("Status", value); } }

        public string Schedule { get { return this.GetElement("Schedule"); } set { this.SetElement("Schedule", value); } }
        #endregion

        static ReportProperties()
        {
            LicenseManager.Validate(typeof(ReportProperties));
        }

        /// <summary>
        /// ReportFile passes null from LoadXmlFile, or when the opened document has no Properties
        /// element.
        /// </summary>
        public ReportProperties(ReportFile generalFile, XmlNode node)
            : base(generalFile, node)
        {
            // Only a null node triggers element creation; a loaded node is used as is, so elements
            // missing from it are not added. The children are added in this order, which puts
            // OnReportDashBoard before IsNotifyEmail.
            if (node == null)
            {
                this.AddElement("Description");
                this.AddElement("Created");
                this.AddElement("FileSize");
                this.AddElement("LastModified");
                this.AddElement("LastRunTime");
                this.AddElement("OnReportDashBoard");
                this.AddElement("IsNotifyEmail");
                this.AddElement("Email");
                this.AddElement("Status");
                this.AddElement("Schedule");
            }
        }
    }
}
