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
