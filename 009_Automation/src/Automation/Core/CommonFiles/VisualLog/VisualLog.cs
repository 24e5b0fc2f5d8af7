/*
 * Represents one screenshot entry in a visual log: a line-number label and an image, both stored
 * through the base entry's element accessors. VisualLogFile builds these with a null node and sets
 * the image before the label.
 */
using System.Xml;
using System.Drawing;

namespace Automation.Core.CommonFiles.VisualLog
{
    public sealed class VisualLog : AbstractEntry
    {
        private const string PROPERTY_LINE_NUMBER = "LineNumber";
        private const string PROPERTY_VISUAL_IMAGE = "VisualImage";

        /// <summary>
        /// Gets or sets the line number.
        /// </summary>
        /// <value>
        /// The line number.
        /// </value>
        public string LineNumber
        {
            // Holds the whole label built by the loader, such as Line#7.png, rather than a bare
            // number.
            get { return GetElement(PROPERTY_LINE_NUMBER); }
            set { SetElement(PROPERTY_LINE_NUMBER, value); }
        }

        /// <summary>
        /// Gets or sets the visual image.
        /// </summary>
        /// <value>
        /// The visual image.
        /// </value>
        public Image VisualImage
        {
            get { return GetElementAsImage(PROPERTY_VISUAL_IMAGE); }
            set { SetElementAsImage(PROPERTY_VISUAL_IMAGE, value); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VisualLog"/> class.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <param name="node">The node.</param>
        public VisualLog(VisualLogFile file, XmlNode node) : base(file, node) { }
    }
}
