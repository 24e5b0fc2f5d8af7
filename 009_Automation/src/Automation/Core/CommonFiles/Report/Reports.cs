/*
 * Entry list behind ReportFile.Logs that wraps each XML node it holds as a Report.
 */
using Automation.Core.Shared;
using System.ComponentModel;
using System.Xml;

namespace Automation.Core.CommonFiles.Report
{
    [LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
    public sealed class Reports : AbstractEntryList
    {
        public Reports(AbstractFile file, XmlNode node) : base(file, node) { }

        public Reports(AbstractFile file) : base(file) { }

        static Reports()
        {
            LicenseManager.Validate(typeof(Reports));
        }

        /// <summary>
        /// Overrides the AbstractEntryList factory. The `as` cast yields null when the container is
        /// not a ReportFile, and that null is passed on to Report.
        /// </summary>
        internal override AbstractEntry CreateEntryObject(AbstractFile containerFile, XmlNode node)
        {
            return new Report(containerFile as ReportFile, node);
        }
    }
}
