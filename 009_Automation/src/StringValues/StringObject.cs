/*
 * Holds text tagged BaseObjectsTypes.String and writes it to a TaskFileStore node or returns it as
 * a string. The field stays null when the object is built from null or empty text, and the readers
 * treat that case differently: Value reports "", while SaveToXml and ConvertToString pass the null
 * on. Create returns null, not an object, for null or empty input, so callers must check its
 * result.
 */
using System;
using System.ComponentModel;
using System.Xml;
using Automation.Core.BaseObjects;
using Automation.Core.Shared;
using static Automation.Core.Shared.Enums;
using TaskFileStorage;

namespace StringValues
{
    [LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
    internal class StringObject : IBaseObject
    {
        #region variables
        private String text;
        #region constructors

        static StringObject()
        {
            // Runs once before first use; if validation throws, the type cannot be initialized and
            // later uses fail.
            LicenseManager.Validate(typeof(StringObject));
        }

        //constructor
        public StringObject()   
        {
        }

        //constructor with value
        public StringObject(String e)
        {
            // Null or empty text leaves the field null; any other text goes through the Value
            // setter.
            if (!string.IsNullOrEmpty(e))
            {

                Value = e;
            }
        }
        #endregion

        #endregion     

        #region properties

        /// <summary>
        /// Returns the type of the field.
        /// </summary>
        public BaseObjectsTypes Type
        {
            get { return BaseObjectsTypes.String; }
        }

        /// <summary>
        /// Any type of Value can be passed as an object
        /// </summary>
        public Object Value
        {
            get
            {
                // A missing text is reported as an empty string, so readers of Value never see
                // null.
                if (text == null)
                {
                    return "";
                }
                return (Object)text;
            }
            set
            {
                // Any object is stored as its ToString result, for example 42 becomes "42"; a null
                // value throws here.
                text = value.ToString();
            }
        }

        #region static methods
        //static method create instance
        public static StringObject Create(string e)
        {
            StringObject newStr = null;
            try
            {
                if (!string.IsNullOrEmpty(e))
                {
                    newStr = new StringObject();
                    // Sets the field directly, skipping the setter's ToString conversion.
                    newStr.text = e;
                    return newStr;
                }
                // Null or empty input gives a null result instead of an object.
                return null;
            }
            catch (Exception ex)
            {
                Common.Log(Integrity.StringTable.eP6ceQ9J7g(60148) + ex.Message);
                throw ex;
            }
        }
        #endregion

        #endregion

        #region public methods

        internal string SaveToXml(TaskFileStore xmldoc, XmlNode xmlnode)
        {
            if (xmldoc == null)
            {
                return CoreErrors.InvalidScriptManagerObject.ToString();
            }
            // Passes the text as it is, which may be null when no text was ever set.
            xmldoc.SetText(xmlnode, text);
            return "";
        }

        /// <summary>
        /// Returns the value as a string.
        /// </summary>
        /// <returns></returns>
        public string ConvertToString()
        {
            // Returns the raw field, so this can be null where Value would give "".
            return text;
        }
        #endregion
    }
        
}
