/*
 * Binds a visual log's meta info to its VisualLogFile and XML node, adding nothing.
 */
using System.Xml;

namespace Automation.Core.CommonFiles.VisualLog
{
    public sealed class VisualLogMetaInfo : AbstractMetaInfo
    {
        public VisualLogMetaInfo(VisualLogFile containerFile, XmlNode node)
            : base(containerFile, node) { }
    }
}
