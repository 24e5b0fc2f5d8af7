/*
 * List base object that holds a List<string> and converts between that list, an XML string of the
 * form <LIST><VALUE>…</VALUE></LIST>, and LIST/VALUE elements written through TaskFileStore.
 * Assigning a string to Value, or calling FromString, parses that XML; ConvertToString produces it
 * with escaped items, so the two round-trip.
 */
using System;
using System.Collections.Generic;
using Automation.Core.Shared;
using static Automation.Core.Shared.Enums;
using System.ComponentModel;
using System.Xml;
using TaskFileStorage;

namespace ejKGYE9oldRMBCNEOt
{
    #region ejKGYE9oldRMBCNEOt.StringListObject

    [LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
    internal class StringListObject : Automation.Core.BaseObjects.IBaseObject
    {
        #region Private Parameters
        /// <summary>
        /// Null only when the list constructor receives null; the Value setter replaces null with
        /// an empty list.
        /// </summary>
        private List<string> data;
        #endregion

        #region Constructors
        static StringListObject()
        {
            LicenseManager.Validate(typeof(StringListObject));
        }

        public StringListObject()
        {
            this.data = new List<string>();
        }

        /// <summary>
        /// Stores the caller's list reference, so later changes to that list are visible through
        /// Value.
        /// </summary>
        public StringListObject(List<string> data)
        {
            this.data = data;
        }
        #endregion

        #region Public Members
        public BaseObjectsTypes Type
        {
            get { return BaseObjectsTypes.List; }
        }

        public object Value
        {
            get
            {
                return this.data;
            }
            // Accepts a List<string>, matched by type name case-insensitively and stored by
            // reference, or a string parsed as list XML; null is ignored and keeps the current
            // list, and any other type throws.
            set
            {
                if (this.data == null)
                    this.data = new List<string>();
                if (value == null)
                    return;
                if (value.GetType().ToString().ToLower().Equals(this.data.GetType().ToString().ToLower()))
                    this.data = (List<string>)value;
                else if (value.GetType().ToString().ToLower().Equals("system.string"))
                    this.data = AddItemsFromXmlString(value.ToString());
                else if (value != null)
                    throw new Exception("ERROR Expected type is List or xml of list!");
            }
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Returns null, not an empty list, for null or empty input; malformed XML is logged and
        /// the exception rethrown.
        /// </summary>
        public static StringListObject FromString(string value)
        {
            try
            {
                if (!string.IsNullOrEmpty(value))
                {
                    StringListObject list = new StringListObject();
                    list.data.Clear();
                    list.data = list.AddItemsFromXmlString(value);
                    return list;
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                Common.Log("ERROR Creating new Instance of List Type! Message:  " + ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// An empty or null list appends nothing, so no LIST element is written; otherwise it
        /// appends one VALUE child per item, in list order. Returns an empty string except when
        /// engine is null.
        /// </summary>
        internal string WriteXml(TaskFileStore engine, System.Xml.XmlNode parentNode)
        {
            if (engine == null)
                return CoreErrors.InvalidScriptManagerObject.ToString();
            if (this.data != null && this.data.Count > 0)
            {
                System.Xml.XmlNode node = engine.CreateElement("LIST");
                for (int i = 0; i < this.data.Count; i++)
                {
                    engine.AddChildElement(node, "VALUE", this.data[i]);
                }
                engine.AppendNode(parentNode, node);
            }
            return "";
        }

        /// <summary>
        /// Example: items "a&lt;b" and "c" give
        /// "&lt;LIST&gt;&lt;VALUE&gt;a&amp;lt;b&lt;/VALUE&gt;&lt;VALUE&gt;c&lt;/VALUE&gt;&lt;/LIST&gt;";
        /// an empty list gives an empty string.
        /// </summary>
        public string ConvertToString()
        {
            string strXml;
            if (this.data != null && this.data.Count > 0)
            {
                strXml = "<LIST>";
                for (int i = 0; i < this.data.Count; i++)
                {
                    strXml = strXml + "<VALUE>" + System.Security.SecurityElement.Escape(this.data[i]) + "</VALUE>";
                }
                strXml += "</LIST>";
                return strXml;
            }
            else
                return "";
        }

        /// <summary>
        /// Returns the same list instance that Value exposes.
        /// </summary>
        public object ConvertToOriginalObject()
        {
            return this.data;
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Keeps the InnerText of each child named VALUE under the document's first child node and
        /// skips other nodes; empty input yields an empty list. Setting XmlResolver to null stops
        /// the parser from resolving external resources such as DTDs.
        /// </summary>
        private List<string> AddItemsFromXmlString(string strXml)
        {
            XmlDocument xmlDoc;
            List<string> list;
            List<string> tempList;
            try
            {
                xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                list = new List<string>();
                if (!string.IsNullOrEmpty(strXml))
                    xmlDoc.LoadXml(strXml);
                if (xmlDoc.ChildNodes != null && xmlDoc.ChildNodes.Count > 0)
                {
                    foreach (XmlNode node in xmlDoc.ChildNodes[0])
                    {
                        if (node.Name.Equals("VALUE"))
                            list.Add(node.InnerText);
                    }
                }
                tempList = list;
            }
            catch
            {
                tempList = null;
                throw;
            }
            return tempList;
        }
        #endregion
    }
    #endregion
}
