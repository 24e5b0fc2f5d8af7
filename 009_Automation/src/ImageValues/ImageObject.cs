using System;
using System.ComponentModel;
using System.Xml;
using Automation.Core.BaseObjects;
using Automation.Core.Shared;
using static Automation.Core.Shared.Enums;
using TaskFileStorage;
using Licensing2;

namespace ImageValues
{
    [LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
    internal class ImageObject : IBaseObject
    {
        #region variables

        private String imageValue;
        
        #region constructors
        static ImageObject()
        {
            LicenseManager.Validate(typeof(ImageObject));
        }

        public ImageObject()   
        {
            Value =string.Empty;
        }

        public ImageObject(String e)
        {
            Value = e;       
        }
        #endregion

        #endregion       

        #region properties

        /// <summary>
        /// Any type of Value can be passed as an object
        /// </summary>
        public Object Value
        {
            get
            {
                return (Object)imageValue;
            }
            set
            {
                imageValue = Convert.ToString(value);
            }
        }

        /// <summary>
        /// Returns the type of the field.
        /// </summary>
        public BaseObjectsTypes Type
        {
            get { return BaseObjectsTypes.Image; }
        }

        /// <summary>
        /// Returns the value as a string.
        /// </summary>
        /// <returns></returns>
        public string ConvertToString()
        {
            return imageValue.ToString();
        }
        #endregion

        #region methods

        #region static methods
        public static ImageObject Create(String e)
        {
            ImageObject img = new ImageObject(e);
            return img;
        }
        #endregion
               
        /// <summary>
        /// To write an image to an existing XML doc.
        /// </summary>
        /// <param name="xmldoc">An initialized XML object assigned to script manager</param>
        /// <param name="xmlnode">A resultant xml node to be added to the document</param>
        /// <returns></returns>
        internal string SaveToXml(TaskFileStore xmldoc, XmlNode xmlnode)
        {
            if (xmldoc == null)
            {
                return CoreErrors.InvalidScriptManagerObject.ToString();
            }
            if (Value != null)
            {
                xmldoc.Items.Add(new LicenseInfo(Value.ToString()));
                xmldoc.SetText(xmlnode, Value.ToString());
            }

            return "";
        }

        #endregion
    }
}
