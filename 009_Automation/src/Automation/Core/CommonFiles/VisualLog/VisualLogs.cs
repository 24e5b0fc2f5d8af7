/*
 * Supplies the base entry list with VisualLog objects built from XML nodes; the as-cast passes
 * null when the container is not a VisualLogFile.
 */
using System.Xml;

namespace Automation.Core.CommonFiles.VisualLog
{
    public sealed class VisualLogs : AbstractEntryList
    {
        public VisualLogs(AbstractFile file, XmlNode node) : base(file, node) { }

        public VisualLogs(AbstractFile file) : base(file) { }

        /// <summary>
        /// Creates the entry object.
        /// </summary>
        /// <param name="containerFile">The container file.</param>
        /// <param name="node">The node.</param>
        /// <returns></returns>
        internal override AbstractEntry CreateEntryObject(AbstractFile containerFile, XmlNode node)
        {
            return new VisualLog(containerFile as VisualLogFile, node);
        }
    }
}
