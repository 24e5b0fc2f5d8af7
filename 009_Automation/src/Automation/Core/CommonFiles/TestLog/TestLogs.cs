/*
 * Supplies the base entry list with TestLog objects, one built from each XML node it is handed.
 */
using System.Xml;

namespace Automation.Core.CommonFiles.TestLog
{
    public sealed class TestLogs : AbstractEntryList
    {
        public TestLogs(AbstractFile file, XmlNode node) : base(file, node) { }

        public TestLogs(AbstractFile file) : base(file) { }

        /// <summary>
        /// Creates the entry object.
        /// </summary>
        /// <param name="containerFile">The container file.</param>
        /// <param name="node">The node.</param>
        /// <returns></returns>
        internal override AbstractEntry CreateEntryObject(AbstractFile containerFile, XmlNode node)
        {
            // The as-cast passes null when the container is not a TestLogFile.
            return new TestLog(containerFile as TestLogFile, node);
        }
    }
}
