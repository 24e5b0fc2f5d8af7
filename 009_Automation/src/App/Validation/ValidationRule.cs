/*
 * Holds the settings of one validation rule and fills them from the attributes of an XML node. A
 * caller builds it with a parent index and then calls ReadRule. ReadRule makes a dotted Index from
 * that parent index and the node's INDX attribute, then copies the RUL, MIN, MAX, EXP and CUST
 * attributes into fields. It returns an empty string on success or an error text on failure.
 */
using System;
using System.Xml;
using XmlConfig;
using Automation.Core.Shared;

namespace App.Validation
{
    [Serializable]
    
    internal class ValidationRule
    {
        #region Attributes
        string _Index;
        string _ruleName;
        int _min;
        int _max;
        string _expression;
        string _custom;
        /// <summary>
        /// Set only by the constructor and used as the prefix of Index.
        /// </summary>
        string _fileAttributIndex;
        #endregion
        #region Constructor
        public ValidationRule(string pFileAttribIndex)
        {
            _fileAttributIndex = pFileAttribIndex;
        }
        #endregion
        #region Porperties
        internal string Index
        { get { return _Index; } set { _Index = value; } }
        /// <summary>
        /// GetUrl and SetUrl read and write _ruleName, which ReadRule fills from the RUL attribute.
        /// </summary>
        internal string GetUrl()
        { return _ruleName; }
        internal void SetUrl(string value)
        { _ruleName = value; }
        internal int GetMinimum()
        {
            return _min;
        }
        internal void SetMinimum(int value)
        {
            _min = value;
        }
       internal  int GetMaximum()
        { return _max; }
       internal  void SetMaximum(int value)
        { _max = value; }
        internal string Expression
        { get { return _expression; } set { _expression = value; } }

        internal  string Custom 
        {
            get {
                
                return _custom; } set { _custom = value; }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Failures come back as strings instead of exceptions; a null node returns the name of
        /// InvalidDataSupplied.
        /// </summary>
        internal string ReadRule(XmlNode pSignNode)
        {
            if (pSignNode == null)
            {
                return Enums.CoreErrors.InvalidDataSupplied.ToString();
            }
            try
            {
                // For example, parent index "3" with INDX "2" gives "3.2"; ".INDX Fail" is passed
                // as the fallback value.
                Index = _fileAttributIndex + '.' + XmlConfigReader.GetStringAttribute(pSignNode, Enums.BaseXmlAttribs.INDX.ToString(), ".INDX Fail");
                SetUrl(XmlConfigReader.GetStringAttribute(pSignNode, Enums.BaseXmlAttribs.RUL.ToString(), ""));
                // MIN and MAX get 0 as their fallback, and nothing checks that the minimum is not
                // above the maximum.
                SetMinimum(XmlConfigReader.GetIntAttribute(pSignNode, Enums.BaseXmlAttribs.MIN.ToString(), 0));
                SetMaximum(XmlConfigReader.GetIntAttribute(pSignNode, Enums.BaseXmlAttribs.MAX.ToString(), 0));
                Expression = XmlConfigReader.GetStringAttribute(pSignNode, Enums.BaseXmlAttribs.EXP.ToString(), "");
                Custom = XmlConfigReader.GetStringAttribute(pSignNode, Enums.BaseXmlAttribs.CUST.ToString(), "");

                return "";
            }
            catch (Exception ex)
            {
                // Fields set before the exception keep their new values.
                return ".CAT FAIL Exception: " + ex.Message;
            }
        }
        #endregion
    }
}
