/*
 * Wraps any object as a value tagged BaseObjectsTypes.Float, with no parsing or type check on what
 * is stored, so the Float tag comes only from the Type property. The constructors, Create and the
 * Value setter all write the single field that SaveToXml, ConvertToString and GetValue read back.
 * The class is license-validated once before first use.
 */
using System;
using System.ComponentModel;
using System.Xml;
using Automation.Core.BaseObjects;
using Automation.Core.Shared;
using static Automation.Core.Shared.Enums;
using TaskFileStorage;

namespace FloatValues
{
    [LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
    internal class FloatObject : IBaseObject
    {
        #region variables

        private Object currentValue;
        
        #region constructor region

        static FloatObject()
        {
            // Validation happens once per type; if it throws, the type initializer fails and the
            // class cannot be used afterwards.
            LicenseManager.Validate(typeof(FloatObject));
        }

        //constructor
        public FloatObject()   
        {
        }

        //constructor with value
        public FloatObject(Object e)
        {
            currentValue = e;       
        }

        #endregion




        #endregion  

        #region properties

        public BaseObjectsTypes Type
        {
            get { return BaseObjectsTypes.Float; }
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
        public static FloatObject Create(Object e)
        {
            try
            {
                FloatObject newFloat = new FloatObject();
                // Assigns the field directly, keeping the caller's object as given.
                newFloat.currentValue = e;
                return newFloat;
            }
            catch (Exception ex)
            {
                // The message is logged after a prefix taken from the string table, and the
                // exception then goes on to the caller.
                Common.Log(Integrity.StringTable.eP6ceQ9J7g(59690) + ex.Message);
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
            // Null is saved as an empty string instead of failing.
            xmldoc.SetText(xmlnode, currentValue == null ? "" : currentValue.ToString());
            return "";
        }

        public string ConvertToString()
        {
            // Requires a non-null value, unlike SaveToXml.
            return currentValue.ToString();
        }


        #endregion

        #region private methods

        //get my value
        public object GetValue()
        {
   
                return currentValue;
            
        }


        #endregion
    }

    
}
