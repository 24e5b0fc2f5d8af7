using System;
using System.Collections.Generic;
using static Automation.Core.Shared.Enums;
using System.Xml;
using System.ComponentModel;
using App.Settings;
using App.Menus;
using Automation.Xml.Licensed;

namespace Products
{
    /// <summary>
    /// This class will define a product and its divisions
    /// </summary>
    [LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
    internal class Product
    {

        #region Variables

        /// <summary>
        /// Stores the types of this product
        /// </summary>
        private List<SettingDefinition> _Types;

        /// <summary>
        /// Stores the result of the last parsed type
        /// </summary>
        private String _parseResult;

        #endregion

        #region Properties

        /// <summary>
        /// The index
        /// </summary>
        internal String Index
        {
            get;
            set;
        }

        /// <summary>
        /// The name
        /// </summary>
        internal String Name
        {
            get;
            set;
        }

        /// <summary>
        /// The types of this product
        /// </summary>
        internal List<SettingDefinition> Types
        {
            get { return _Types; }
            set { _Types = value; }
        }

        #endregion



        #region Methods

        /// <summary>
        /// Converts an xml node to a standard singleproduct object
        /// </summary>
        internal String LoadFromXml(XmlNode pNode)
        {
            SettingDefinition definition;
            try
            {
                // The name of the product
                Name = pNode.Attributes[BaseXmlAttribs.NAM.ToString()].Value;

                foreach (XmlNode xChild in pNode.ChildNodes)
                {
                    if (xChild.Name.Equals(BaseXmlNodes.TYP.ToString()))
                    {
                        definition = new SettingDefinition(Index);
                        definition.Product = this;
                        _parseResult = definition.LoadData(xChild);
                        if (_parseResult != "")
                        {
                            return "Invalid product: " + Name
                                + ". ERROR: " + _parseResult;
                        }
                        if (Types == null)
                            Types = new List<SettingDefinition>();
                        Types.Add(definition);

                    }

                }
            }
            catch (Exception ex)
            {
                return "Unexpected exception ocurred parsing the product: " + Name
                    + ". ERROR: " + ex.Message;
            }

            // Return an empty value, means everything is ok

            return "";
        }

        /// <summary>
        /// Gets the menu item by its name
        /// </summary>
        internal XmlMenuItem FindMember(string name)
        {
            XmlMenuItem item;
            if (Types == null)
                return null;
            foreach (SettingDefinition definition in Types)
            {
                foreach (LicensedXmlItem category in definition.GetCategories())
                {
                    item = category.FindGroupByName(name);
                    if (item != null)
                    {
                        return item;
                    }
                }

            }
            return null;

        }

        static Product()
        {
            // Validates the license of this type
            LicenseManager.Validate(typeof(Product));
        }

        #endregion

    }
}
