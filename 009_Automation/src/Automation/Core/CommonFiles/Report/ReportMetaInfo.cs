/*
 * Meta-information section of a ReportFile; all behaviour comes from AbstractMetaInfo, and the
 * static constructor checks the license before first use.
 */
using Automation.Core.Shared;
using System.ComponentModel;
using System.Xml;

namespace Automation.Core.CommonFiles.Report
{
    [LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
    public sealed class ReportMetaInfo : AbstractMetaInfo
    {
        static ReportMetaInfo()
        {
            LicenseManager.Validate(typeof(ReportMetaInfo));
        }

        /// <summary>
        /// The node may be null, as from LoadXmlFile or a file without a MetaInfo element.
        /// </summary>
        public ReportMetaInfo(ReportFile containerFile, XmlNode node)
            : base(containerFile, node)
        {
        }
    }
}
