using Automation.Core.Shared;
using System.ComponentModel;
using System.Xml;

namespace Automation.Core.CommonFiles.Report
{
    [LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
    public sealed class Reports : AbstractEntryList
    {
        static Reports()
        {
            LicenseManager.Validate(typeof(Reports));
        }

        internal override AbstractEntry CreateEntryObject(AbstractFile containerFile, XmlNode node)
        {
            return new Report(containerFile as ReportFile, node);
        }
    }
}
