using System.Xml;

using System.ComponentModel;



namespace Automation.Core.CommonFiles

{
    /// <summary>

    /// Represents the properties of a node

    /// </summary>

    [LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]

    public abstract class AbstractProperties

    {

        protected AbstractFile containerFile;

        protected XmlNode node;



        static AbstractProperties()

        {

            LicenseManager.Validate(typeof(AbstractProperties));

        }



        /// <summary>

        /// Contructor

        /// </summary>

        /// <param name="containerFile"> </param>

        /// <param name="node"></param>

        public AbstractProperties(AbstractFile containerFile, XmlNode node)

        {

            this.containerFile = containerFile;

            if (node == null)

            {

                XmlNode propertyNode = containerFile.Document.CreateElement("Properties");

                containerFile.Document.DocumentElement.AppendChild(propertyNode);

                this.node = propertyNode;

            }

            else

                this.node = node;

        }



        /// <summary>

        /// Adds a new element to the XML structure

        /// </summary>

        /// <param name="elementName"></param>

        protected void AddElement(string elementName)

        {

            if (!string.IsNullOrEmpty(elementName) && node[elementName] == null)

            {

                node.AppendChild(containerFile.Document.CreateElement(elementName));

            }

        }



        /// <summary>

        /// Get the inner text of an element

        /// </summary>

        /// <param name="elementName"></param>

        /// <returns></returns>

        protected string GetElement(string elementName)

        {

            if (node != null && node[elementName] != null)

            {

                return node[elementName].InnerText;

            }

            return string.Empty;

        }



        /// <summary>

        /// Sets the inner text of an element

        /// </summary>

        /// <param name="elementName"></param>

        /// <param name="value"></param>

        protected void SetElement(string elementName, string value)

        {

            AddElement(elementName);
            if (node != null && node[elementName] != null)

            {

                node[elementName].InnerText = value;

            }

        }

    }

}
