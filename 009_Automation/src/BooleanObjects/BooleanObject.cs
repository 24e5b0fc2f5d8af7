/*
 * Boolean base object that normalises whatever value it is given to true or false on assignment
 * and writes that value as text into an XML node.
 */
using System;
using Automation.Core.BaseObjects;
using static Automation.Core.Shared.Enums;
using Automation.Core.Shared;
using System.ComponentModel;
using System.Xml;
using TaskFileStorage;

namespace BooleanObjects
{
    #region BooleanObjects.BooleanObject

    [LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
    internal class BooleanObject : Automation.Core.BaseObjects.IBaseObject
    {
        #region Private Parameters
        /// <summary>
        /// Null until a value is assigned; SaveToXml writes an empty string in that case, while
        /// ConvertToString needs a value to exist.
        /// </summary>
        object _data;
        #endregion

        #region Constructors
        /// <summary>
        /// Same license check as the other base objects: a failed validation makes the type
        /// unusable.
        /// </summary>
        static BooleanObject()
        {
            LicenseManager.Validate(typeof(BooleanObject));
        }

        public BooleanObject()
        {
        }

        public BooleanObject(object e)
        {
            Value = e;
        }
        #endregion

        #region Public Members
        public BaseObjectsTypes Type
        {
            get { return BaseObjectsTypes.Boolean; }
        }

        public object Value
        {
            get
            {
                return _data;
            }
            set
            {
                // Matching is case-insensitive, so "true", "True" and "TRUE" all give true; other
                // text goes to bool.TryParse, which leaves the flag false when parsing fails, so
                // "yes" or "1" become false. A null value throws when ToString is called.
                if (value.ToString().ToUpper() == "TRUE")
                    this._data = true;
                else if (value.ToString().ToUpper() == "FALSE")
                    this._data = false;
                else
                {
                    bool flag = false;
                    bool.TryParse(value.ToString(), out flag);
                    this._data = flag;
                }
            }
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Failures are logged before being rethrown to the caller.
        /// </summary>
        public static BooleanObject FromValue(object value)
        {
            try
            {
                return new BooleanObject(value);
            }
            catch (Exception ex)
            {
                Common.Log("ERROR Creating new Instance of Boolean Type! Message:  " + ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Writes the text into parentNode itself, not into a child element; bool.ToString gives
        /// "True" or "False". Returns an empty string on success, an error code name for a null
        /// engine, or the logged exception message.
        /// </summary>
        internal string SaveToXml(TaskFileStore engine, System.Xml.XmlNode parentNode)
        {
            if (engine == null)
                return CoreErrors.InvalidScriptManagerObject.ToString();
            try
            {
                engine.SetText(parentNode, this._data == null ? "" : this._data.ToString());
                return "";
            }
            catch (Exception ex)
            {
                Common.Log("ERROR Serialization Boolean Error: " + ex.Message);
                return ex.Message;
            }
        }

        public string ConvertToString()
        {
            return this._data.ToString();
        }

        public object GetRawValue()
        {
            return this._data;
        }
        #endregion
    }
    #endregion
}
