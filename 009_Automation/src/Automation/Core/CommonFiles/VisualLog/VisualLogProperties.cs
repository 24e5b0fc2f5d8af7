/*
 * Gives a visual log file a property set with no properties of its own; VisualLogFile creates it
 * with a null node.
 */
using System.Xml;

namespace Automation.Core.CommonFiles.VisualLog
{
    public sealed class VisualLogProperties : AbstractProperties
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VisualLogProperties"/> class.
        /// </summary>
        /// <param name="generalFile">The general file.</param>
        /// <param name="node">The node.</param>
        public VisualLogProperties(VisualLogFile generalFile, XmlNode node)
            : base(generalFile, node)
        { }
    }
}
