/*
 * Loads an XML stylesheet from beside the executable and turns the elements that match a control
 * into a dictionary from dotted paths to property dictionaries. GetProperties and
 * HasCustomProperty choose the same top-level element name for a control. generateDictionary then
 * recurses through nested control elements to build keys such as "Form.btnOk". LoadFile must run
 * first; until it does, every lookup finds nothing.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.IO;

namespace Automation.Theme
{
    public class Theme : ITheme
    {
        #region "Fields"

        XmlDocument _xThemeDoc = new XmlDocument();
        Dictionary<string, object> _themeDictionary;
        #endregion
        /// <summary>
        /// To Load File
        /// </summary>
        /// <param name="fileName"></param>
        public void LoadFile(string fileName)
        {

            string strExecutePath;
            strExecutePath = Application.ExecutablePath;
            // The path is taken relative to the executable's folder; if the file is missing the
            // document is left as it is, so later lookups return empty results.
            strExecutePath = Path.Combine(Path.GetDirectoryName(strExecutePath), fileName);
            if (File.Exists(strExecutePath))
            {
                // With no resolver, external resources such as a referenced DTD are not fetched.
                _xThemeDoc.XmlResolver = null;
                _xThemeDoc.Load(strExecutePath);
            }
        }
		/// <summary>
        /// To get the Properties
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public Dictionary<string, object> GetProperties(Control control)
        {
            // A new dictionary on each call, so a dictionary returned earlier is unchanged by
            // later lookups.
            _themeDictionary = new Dictionary<string, object>();
            string selector;
            selector = control.GetType().Name;
            if (control is Form || control.GetType().BaseType.Name.Equals("AAUserControl") || control.GetType().BaseType.Name.Equals("AAXtraUserControl"))
            {
                selector = control.GetType().BaseType.Name;
            }
            // contains() is a substring test, so a control named "btn" also matches ID
            // "btnOk,btnCancel"; with no match, every element of that type is used.
            XmlNodeList xNodeList = _xThemeDoc.SelectNodes("/StyleSheet/" + selector + "[contains(@ID,\"" + control.Name + "\")]");
            if (xNodeList.Count == 0)
            {
                xNodeList = _xThemeDoc.SelectNodes("/StyleSheet/" + selector);
            }
            string nodekey = string.Empty;
            foreach (XmlNode node in xNodeList)
            {
                // An element with attributes is keyed by the control's name and one without is
                // keyed by the element name, matching ThemeManager's root key.
                nodekey = (node.Attributes != null && node.Attributes.Count > 0) ? control.Name : node.Name;
                generateDictionary(nodekey, node);
            }

            return _themeDictionary;
        }
        /// <summary>
        /// To check the Property in Has Custom Property
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>

        public bool HasCustomProperty(Control control)
        {
            string selector;
            selector = control.GetType().Name;
            if (control is Form || control.GetType().BaseType.Name.Equals("AAUserControl") || control.GetType().BaseType.Name.Equals("AAXtraUserControl"))
            {
                selector = control.GetType().BaseType.Name;
            }

            XmlNodeList xNodeList = _xThemeDoc.SelectNodes("/StyleSheet/" + selector + "[contains(@ID,\"" + control.Name + "\")]");

            if (xNodeList.Count > 0)
            {
                return true;

            }
            return false;

        }


        /// <summary>
        /// To generate the Dictionary
        /// </summary>
        /// <param name="nodeKey"></param>
        /// <param name="currentNode"></param>
        private void generateDictionary(string nodeKey, XmlNode currentNode)
        {
            foreach (XmlNode item in currentNode.ChildNodes)
            {

                // Only the first entry for a key is kept, so a later Property element, or one
                // placed after a nested control element, adds nothing.
                Dictionary<string, string> properties = new Dictionary<string, string>();

                if (item.Name.Equals("Property"))
                {
                    foreach (XmlNode propNode in item.ChildNodes)
                    {
                        // A repeated property name within one Property element makes Add throw.
                        properties.Add(propNode.Name, propNode.InnerText);
                    }
                    if (!_themeDictionary.ContainsKey(nodeKey))
                    {
                        _themeDictionary.Add(nodeKey, properties);
                    }
                }
                else
                {
                    if (!_themeDictionary.ContainsKey(nodeKey))
                    {
                        _themeDictionary.Add(nodeKey, properties);
                    }

                    string updatedonKey = string.Empty;
                    if (item.Attributes != null && item.Attributes.Count > 0)
                    {

                        // Each comma-separated ID gets its own copy of the subtree, so ID
                        // "btnOk,btnCancel" under "Form" gives "Form.btnOk" and "Form.btnCancel".
                        string[] controlNames = item.Attributes["ID"].Value.Split(',');
                        foreach (string item2 in controlNames)
                        {
                            updatedonKey = nodeKey + "." + item2;
                            generateDictionary(updatedonKey, item);
                        }

                    }
                    else
                    {
                        updatedonKey = nodeKey + "." + item.Name;
                        generateDictionary(updatedonKey, item);
                    }
                }

            }
        }
  
    }
}
