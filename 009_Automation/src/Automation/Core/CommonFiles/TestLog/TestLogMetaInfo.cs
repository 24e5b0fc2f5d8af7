/*
 * Binds a test log's meta info to its TestLogFile and XML node, adding nothing.
 */
using System.Xml;

namespace Automation.Core.CommonFiles.TestLog
{
    public sealed class TestLogMetaInfo : AbstractMetaInfo
    {
        public TestLogMetaInfo(TestLogFile containerFile, XmlNode node)
            : base(containerFile, node)
        {
        }
    }
}
