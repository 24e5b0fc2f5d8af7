using System;



using System.ComponentModel;

using System.Xml;



namespace Automation.Core.CommonFiles

{
    /// <summary>

    /// An abstract class that implements properties and methods needed by EA, TA, MA or RA files.

    /// </summary>

    [LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]

    public abstract class AbstractMetaInfo

    {

        private AbstractFile containerFile;

        protected XmlNode node;



        /// <summary>
        /// The meta info of a file: the given node, or a new one describing this product.
        /// </summary>
        protected AbstractMetaInfo(AbstractFile containerFile, XmlNode node)
        {
            this.containerFile = containerFile;
            if (node == null)
            {
                node = containerFile.Document.CreateElement("MetaInfo");
                foreach (string[] item in new string[][] {
                    new string[] { "v", "1.0" },
                    new string[] { "pn", Automation.Core.Shared.Common.ProductName },
                    new string[] { "pt", Automation.Core.Shared.Common.ProductType.ToString() },
                    new string[] { "pv", Automation.Core.Shared.Common.ProductVersion },
                    new string[] { "pb", Automation.Core.Shared.Common.ProductBuild } })
                {
                    XmlNode child = containerFile.Document.CreateElement(item[0]);
                    child.InnerText = item[1];
                    node.AppendChild(child);
                }
                containerFile.Document.DocumentElement.AppendChild(node);
            }
            this.node = node;
        }

        static AbstractMetaInfo()

        {

            LicenseManager.Validate(typeof(AbstractMetaInfo));

        }



        /// <summary>

        /// Gets or sets the file version

        /// </summary>

        public string FileVersion

        {

            get { return node["v"].InnerText; }

            set { node["v"].InnerText = value; }

        }



        /// <summary>

        /// Gets the product name

        /// </summary>

        public string ProductName

        {

            get { return node["pn"].InnerText; }

        }



        /// <summary>

        /// Gets the product type

        /// </summary>

        public Automation.Core.Shared.Enums.ProductTypes ProductType

        {

            get

            {

                try

                {

                    return (Automation.Core.Shared.Enums.ProductTypes)Enum.Parse(typeof(Automation.Core.Shared.Enums.ProductTypes), node["pt"].InnerText);

                }

                catch

                {

                    return Shared.Enums.ProductTypes.TA;

                }

            }

        }



        /// <summary>

        /// Gets the product version

        /// </summary>

        public string ProductVersion

        {

            get { return node["pv"].InnerText; }

        }



        /// <summary>

        /// Gets the product build

        /// </summary>

        public string ProductBuild

        {

            get { return node["pb"].InnerText; }

        }

    }

}
