using System;
using System.Collections.Generic;
using System.Linq;
using static Automation.Core.Shared.Enums;
using System.Xml;
using System.IO;
using System.ComponentModel;
using System.Runtime.Serialization;
using App.Validation;
using ParameterValues;
using XmlConfig;

namespace ObjectModel
{
    /// <summary>
    /// This class represents the pair key=value parsed from the xml file
    /// </summary>
    [Serializable, LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
    internal class BaseObject
    {

        #region Variables
        #region Functionality

        /// <summary>
        /// The current value of the pair
        /// </summary>
        private String _Value;

        /// <summary>
        /// Stores a list of posible values for the alphanumeric field
        /// </summary>
        private List<ParameterNode> _Switches;

        /// <summary>
        /// Stores the validation values of the pair
        /// </summary>
        private List<ValidationRule> _Values;

        /// <summary>
        /// Stores the result of the last parsed child node
        /// </summary>
        private String _parseResult;
        #endregion

        #region XML Attributes

        /// <summary>
        /// Stores the index of the pair
        /// </summary>
        private String _Index;

        /// <summary>
        /// Stores the name of the pair
        /// </summary>
        private String _Name;

        /// <summary>
        /// Value of the associated EXT attribute
        /// </summary>
        private String _Ext;

        /// <summary>
        /// Value of the associated DEFVAL attribute
        /// </summary>
        private String _DefVal;

        /// <summary>
        /// Value of the associated CAP attribute
        /// </summary>
        private String _Ename;

        /// <summary>
        /// Value of the associated HINT attribute
        /// </summary>
        private String _Hint;

        /// <summary>
        /// Value of the ENA attribute of the pair
        /// </summary>
        private bool _Ena;

        /// <summary>
        /// Stores the type of the alpha(string/double/datetime/file/user/url
        /// </summary>
        private BaseObjectsTypes _Type;

        /// <summary>
        /// Value of the optional flag of the pair
        /// </summary>
        private bool _Opt;
        /// <summary>
        /// Value of the event data type of the pair
        /// </summary>
        private String _EvtDat;

        /// <summary>
        /// Value of the event data is visible to user
        /// </summary>
        private bool _ExpVisi;

        /// <summary>
        /// Value of the F2 support for the pair
        /// </summary>
        private bool _F2Sup;


        /// <summary>
        /// Value of the alpha is required too
        /// </summary>
        private bool _Memo=false;

        /// <summary>
        /// Stores the expanded word of the pair
        /// </summary>
        private String _expPair;
        #endregion


        #endregion

        #region Properties

        /// <summary>
        /// The default value of this pair (value if no value is supplied)
        /// </summary>
        internal String DefaultValue
        {
            get { return _DefVal; }
            set { _DefVal = value; }
        }

        /// <summary>
        /// Stores the current value of the pair
        /// </summary>
        internal String CurrentValue
        {
            get { return _Value; }
            set { _Value = value; }
        }

        /// <summary>
        /// Checks the enabled value of the pair
        /// </summary>
        internal Boolean Enabled
        {
            get { return _Ena; }
            set { _Ena = value; }
        }

        /// <summary>
        /// This will inform Automation about 
        /// visibility states of default values
        /// </summary>
        internal Boolean ExpandVisible
        {
            get { return _ExpVisi; }
            set { _ExpVisi = value; }
        }

        /// <summary>
        /// Gets or sets the event data when is of DT type
        /// </summary>
        internal String EventData
        {
            get { return _EvtDat; }
            set { _EvtDat = value; }
        }

        /// <summary>
        /// Stores the expWord of the pair
        /// </summary>
        internal string ExpandWord
        {
            get { return _expPair; }
            set { _expPair = value; }
        }

        /// <summary>
        /// The displayed name of the pair
        /// </summary>
        public String Caption
        {
            get { return _Ename; }
            set { _Ename = value; }
        }

        /// <summary>
        /// Checks the value of the F2SUP attribute
        /// </summary>
        internal Boolean F2Support
        {
            get { return _F2Sup; }
            set { _F2Sup = value; }
        }

        /// <summary>
        /// Stores the index of the pair
        /// </summary>
        internal String Index
        {
            get { return _Index; }
            set { _Index = value; }
        }

        /// <summary>
        /// The name of the pair
        /// </summary>
        internal String Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// Checks the value of the OPT attribute
        /// </summary>
        internal Boolean Optional
        {
            get { return _Opt; }
            set { _Opt = value; }
        }

        /// <summary>
        /// The hint of the pair
        /// </summary>
        internal String Hint
        {
            get { return _Hint; }
            set { _Hint = value; }
        }

        /// <summary>
        /// The expected extension of files
        /// </summary>
        public String Extension
        {
            get { return _Ext; }
            set { _Ext = value; }
        }

        /// <summary>
        /// Checks the value of the Memo attribute
        /// </summary>
        internal Boolean Memo
        {
            get { return _Memo; }
            set { _Memo = value; }
        }

        /// <summary>
        /// Stores the type of the pair(string/double/datetime/file/user/url
        /// </summary>
        internal BaseObjectsTypes Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        /// <summary>
        /// Stores the switches of the pair
        /// </summary>
        internal List<ParameterNode> Switches
        {
            get { return _Switches; }
            set { _Switches = value; }
        }

        /// <summary>
        /// Stores the validation values of the pair
        /// </summary>
        internal List<ValidationRule> Values
        {
            get { return _Values; }
            set { _Values = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Description: Displays the type and the expanded word of the object
        /// </summary>
        internal string GetLabel()
        {
            return string.Format("Name: {0} - Value {1}",
                                Type.ToString(),
                                ExpandWord.Length > 0 ? ExpandWord : "None");
        }

        /// <summary>
        /// Gets the value of the AlphaNumeric String
        /// </summary>
        internal String GetDescription()
        {
            if (Type == BaseObjectsTypes.Boolean)
            {
                return string.Format(
                    "{0}={1}",
                    ExpandWord,
                    CurrentValue.ToUpper() == "TRUE" ? "YES" : "NO");
            }
            return string.Format(
                "{0}={1}",
                ExpandWord,
                string.IsNullOrEmpty(CurrentValue) ? DefaultValue : CurrentValue);

        }

        internal String LoadFromXml(XmlNode pNode)
        {
            if (pNode == null)
                return CoreErrors.InvalidDataSupplied.ToString();

            ValidationRule item;
            ParameterNode _nextItem;
            try
            {
                Name = XmlConfigReader.GetStringAttribute(
                    pNode,
                    BaseXmlAttribs.NAM.ToString(),
                    "");

                Enabled = XmlConfigReader.GetBoolAttribute(
                    pNode,
                    BaseXmlAttribs.ENA.ToString(),
                    true);

                Index = XmlConfigReader.GetStringAttribute(
                    pNode,
                    BaseXmlAttribs.INDX.ToString(),
                    "0");

                Hint = XmlConfigReader.GetStringAttribute(
                    pNode,
                    BaseXmlAttribs.HINT.ToString(),
                    "");

                EventData = XmlConfigReader.GetStringAttribute(
                    pNode,
                    BaseXmlAttribs.EVTDAT.ToString(),
                    "");

                Extension = XmlConfigReader.GetStringAttribute(
                    pNode,
                    BaseXmlAttribs.EXT.ToString(),
                    "");

                DefaultValue = XmlConfigReader.GetStringAttribute(
                    pNode,
                    BaseXmlAttribs.DEFVAL.ToString(),
                    "");

                CurrentValue = DefaultValue;

                ExpandWord = XmlConfigReader.GetStringAttribute(
                    pNode,
                    BaseXmlAttribs.EXPWRD.ToString(),
                    string.Empty);

                Caption = XmlConfigReader.GetStringAttribute(
                    pNode,
                    BaseXmlAttribs.CAP.ToString(),
                    string.Empty);

                F2Support = XmlConfigReader.GetBoolAttribute(
                    pNode,
                    BaseXmlAttribs.F2SUP.ToString(),
                    false);

                _Memo = XmlConfigReader.GetBoolAttribute(
                    pNode,
                    BaseXmlAttribs.MEMO.ToString(),
                    false);


                _Opt = XmlConfigReader.GetBoolAttribute(
                    pNode,
                    BaseXmlAttribs.OPT.ToString(),
                    false);

                Type = (BaseObjectsTypes)Enum.Parse(
                    typeof(BaseObjectsTypes),
                    XmlConfigReader.GetStringAttribute(
                    pNode,
                    BaseXmlAttribs.TYPE.ToString(),
                    BaseObjectsTypes.String.ToString()));

                ExpandVisible = XmlConfigReader.GetBoolAttribute(
                    pNode,
                    BaseXmlAttribs.EXPVISI.ToString(),
                    true);

                // Apply the verification to every child node inside
                foreach (XmlNode xChild in pNode.ChildNodes)
                {

                    if (xChild.Name.Equals(BaseXmlNodes.VAL.ToString()))
                    {
                        item = new ValidationRule(Index);
                        _parseResult = item.ReadRule(xChild);

                        if (_parseResult != "")
                        {
                            return "Invalid pair: " + Name + " - Details: " + _parseResult;
                        }

                        if (Values == null)
                        {
                            Values = new List<ValidationRule>();
                        }

                        Values.Add(item);

                    }
                    else if (xChild.Name.Equals(BaseXmlNodes.SWT.ToString()))
                    {
                        _nextItem = new ParameterNode(Index);
                        _parseResult = _nextItem.ParseXml(xChild);

                        if (_parseResult != "")
                        {
                            return "Invalid pair: " + Name + " - Details: " + _parseResult;
                        }

                        if (Switches == null)
                        {
                            Switches = new List<ParameterNode>();
                        }

                        if (_nextItem.Value.ToLower().Equals(DefaultValue.ToLower()))
                        {
                            CurrentValue = _nextItem.Text;
                        }

                        Switches.Add(_nextItem);

                    }
                }

            }
            catch (Exception ex)
            {
                return "Invalid pair: " + Name + " - Details: " + ex.Message;

            }


            return "";

        }

        /// <summary>
        /// Does a copy of this value. Used to store a value for internal processing
        /// </summary>
        internal BaseObject DeepCopy()
        {
            // Will use a stream to serialize this object in memory
            MemoryStream stream = new MemoryStream();
            // Will use a data contract serializer to serialize/deserialize this value
            DataContractSerializer serializer = new DataContractSerializer(typeof(BaseObject), null, int.MaxValue, false, true, null);
            // Serialize this object
            serializer.WriteObject(stream, this);
            // Restore position back
            stream.Position = 0;
            // Deseriailize this object
            var objectResult = serializer.ReadObject(stream);
            // Close the stream
            stream.Close();

            return (BaseObject)objectResult;

        }

        static BaseObject()
        {
            // Validates the license of this type
            LicenseManager.Validate(typeof(BaseObject));
        }


        #endregion




    }
}
