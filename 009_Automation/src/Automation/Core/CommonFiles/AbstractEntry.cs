using System;
using System.Xml;
using System.Drawing;

namespace Automation.Core.CommonFiles
{
    /// <summary>
    /// This is the base class that all entires stored in an AbstractFile derive from
    /// </summary>
    public abstract class AbstractEntry
    {
        protected AbstractFile containerFile;
        
        private XmlNode node;
        /// <summary>
        /// The container element node for this entry.
        /// </summary>
        public XmlNode Node
        {
            get { return node; }
            set { node = value; }
        }
                
        /// <summary>
        /// Creates a new AbstractEntry.
        /// </summary>
        /// <param name="containerFile">The containter file.</param>
        /// <param name="entryNodeName">The name of this entry.</param>
        protected AbstractEntry(AbstractFile containerFile, string entryNodeName)
        {
            this.containerFile = containerFile;
            this.node = containerFile.Document.CreateElement(entryNodeName);
        }

        /// <summary>
        /// Creates a new AbstractEntry.
        /// </summary>
        /// <param name="containerFile">The containter file.</param>
        /// <param name="node">The entry element node.</param>
        protected AbstractEntry(AbstractFile containerFile, XmlNode node)
        {
            this.containerFile = containerFile;
            this.node = node ?? containerFile.Document.CreateElement(GetType().Name);
        }

        /// <summary>
        /// Adds a child element to the entry node (that is, this.node).  If the child node
        /// already exists (elementName is matched), nothing is changed and null is returned.
        /// </summary>
        /// <param name="elementName">The element name to add.</param>
        /// <returns>The child node that was added.  Null if it already exists.</returns>
        protected XmlNode AddElement(string elementName)
        {
            if (!(string.IsNullOrEmpty(elementName)) && this.node[elementName] == null)
            {
                XmlNode newChild = containerFile.Document.CreateElement(elementName);
                this.node.AppendChild(newChild);
                return newChild;
            }
            return null;
        }

        /// <summary>
        /// Gets the InnerText for the element called elementName in this.node.
        /// If the element is not found, an empty string is returned.
        /// </summary>
        /// <param name="elementName">The child element name to look up.</param>
        /// <returns>The InnerText for the element, or an empty string if not found.</returns>
        protected string GetElement(string elementName)
        {
            if (this.node != null && this.node[elementName] != null)
            {
                return this.node[elementName].InnerText;
            }
            return string.Empty;
        }

        /// <summary>
        /// Gets the file contained in the child element as an Image.  If the element does not
        /// exist or no image exists at that location, null is returned.
        /// </summary>
        /// <param name="elementName">The child element containing the path to an image.</param>
        /// <returns>The image, or null if it could not be found or loaded.</returns>
        protected Image GetElementAsImage(string elementName)
        {
            string filename = this.GetElement(elementName);
            if (!String.IsNullOrEmpty(filename))
            {
                return containerFile.LoadImage(filename);
            }
            return null;
        }

        /// <summary>
        /// Gets the Element as an Integer.
        /// </summary>
        /// <param name="elementName">The name of the Element to get as an Integer</param>
        /// <returns>The specified element as an integer, or -1 if the element
        /// requested was not found or was not a valid integer.</returns>
        protected int GetElementAsInteger(string elementName)
        {
            try
            {
                return Convert.ToInt32(GetElement(elementName));
            }
            catch { return -1; }
        }

        /// <summary>
        /// Gets the Element as a Long.
        /// </summary>
        /// <param name="elementName">The name of the Element to get as a Long</param>
        /// <returns>The specified element as a long, or -1 if the element
        /// requested was not found or was not a valid long.</returns>
        protected long GetElementAsLong(string elementName)
        {
            try
            {
                return Convert.ToInt64(GetElement(elementName));
            }
            catch { return -1; }
        }

        /// <summary>
        /// Sets the InnerText value for the element called elementName in this.node.
        /// The element is added when it is not found.
        /// </summary>
        /// <param name="elementName">The child element name to look up.</param>
        /// <param name="value">The value the set InnerText to.</param>
        protected void SetElement(string elementName, string value)
        {
            AddElement(elementName);
            if (this.node != null && this.node[elementName] != null)
            {
                this.node[elementName].InnerText = value;
            }
        }

        /// <summary>
        /// Sets the image in the child element.  The image is saved into the
        /// abstract file and the child element receives its reference.
        ///
        /// If the element already exists and in turn references a stored image, that image
        /// will be removed.
        /// 
        /// </summary>
        /// <param name="elementName">The child element to set with image.</param>
        /// <param name="image">The image to write to the child elment specified by elementName.</param>
        protected void SetElementAsImage(string elementName, Image image)
        {
            string oldFile = this.GetElement(elementName);
            if (!string.IsNullOrEmpty(oldFile))
            {
                containerFile.DeleteResource(oldFile);
            }
            this.SetElement(elementName, containerFile.SaveImageToPackage(image));
        }
    }
}
