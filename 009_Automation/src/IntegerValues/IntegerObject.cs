/*
 * Holds any object tagged BaseObjectsTypes.Integer and writes it as text to a TaskFileStore node
 * or returns it as a string. The value field starts as an empty string, so a default-constructed
 * object already converts and saves as "". Create goes through the Value setter, and, like every
 * other write path, it stores the object as given, without parsing or range checks. The type is
 * license-validated once before first use.
 */
using System;
using System.ComponentModel;
using System.Xml;
using Automation.Core.BaseObjects;
using Automation.Core.Shared;
using static Automation.Core.Shared.Enums;
using TaskFileStorage;

namespace IntegerValues
{
    [LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
    internal class IntegerObject : IBaseObject
    {
        #region variables

        private Object currentValue;

        #region constructor region
        static IntegerObject()
        {
            LicenseManager.Validate(typeof(IntegerObject));
        }

        //constructor
        public IntegerObject()   
        {
            // An empty string rather than null lets ConvertToString and SaveToXml run on a freshly
            // built object.
            currentValue = string.Empty;
        }

        //constructor with value
        public IntegerObject(Object e)
        {
            currentValue = string.Empty;
            currentValue = e;       
        }
        #endregion
        


        
        #endregion

        #region properties

        public BaseObjectsTypes Type
        {
            get { return BaseObjectsTypes.Integer; }
        }

        public Object Value
        {
            get
            {
                return (Object)currentValue;
            }
            set
            {
                currentValue = value;
            }
        }

        #region static methods

        //static method create instance
        public static IntegerObject Create(Object e)
        {
            try
            {
                IntegerObject newInt = new IntegerObject();
                // Uses the Value setter rather than the field, which here stores the object
                // unchanged.
                newInt.Value = e;
                return newInt;
            }
            catch (Exception app)
            {
                // Logs with a prefix from the string table, then rethrows to the caller.
                Common.Log(Integrity.StringTable.eP6ceQ9J7g(59726) + app.Message);
                throw app;
            }
        }


        #endregion
        #endregion

        #region public methods
        /// <summary>
        /// Writes data from a int to xml nodes
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <param name="xmlnode"></param>
        /// <returns></returns>
        internal string SaveToXml(TaskFileStore xmldoc, XmlNode xmlnode)
        {
            if (xmldoc == null)
            {
                return CoreErrors.InvalidScriptManagerObject.ToString();
            }
            // There is no null check here, so a value set to null through Value, Create or the
            // constructor must be replaced before saving.
            xmldoc.SetText(xmlnode, currentValue.ToString());
            return "";
        }


        public string ConvertToString()
        {
            return currentValue.ToString();
        }


        #endregion
    }
}
