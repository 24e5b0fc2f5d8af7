/*
 * Reads one argument element into a ParameterNode: ParseXml takes its value, text, index and event
 * data from attributes and loads each PAR child as an ObjectModel.BaseObject into the node's
 * parameter list. It returns an empty string on success and otherwise a message that includes the
 * value.
 */
using System;

using System.Collections.Generic;

using System.Xml;
using Automation.Core.Shared;
using static Automation.Core.Shared.Enums;

using XmlConfig;
using CommandLicenseProvider;
using System.ComponentModel;

namespace ParameterValues
{
    [LicenseProvider(typeof(LicenseKeyProvider))]
    [Serializable]
    class ParameterNode
    {
        #region Members

        private string paramValue;
        private string index;
        private string paramText;
        private string eventData;
        private List<ObjectModel.BaseObject> parameters;
        /// <summary>
        /// Prefix set by the constructor and joined to the INDX attribute with a dot to form Index.
        /// </summary>
        private string parentIndex;
        private string Err;
        #endregion

        #region Constructor

        public ParameterNode(string e)
        {
            parentIndex = e;
        }
        #endregion


        #region Properties

        internal string Index
        {
            get { return index; }
            set { index = value; }
        }

        internal string GetEventData()
        {
            return eventData;
        }

        internal void SetEventData(string e)
        {
            eventData = e;
        }

        internal string Value
        {
            get { return paramValue; }
            set { paramValue = value; }
        }

        internal string Text
        {
            get { return paramText; }
            set { paramText = value; }
        }


        internal List<ObjectModel.BaseObject> GetParameters()
        {
            return parameters;
        }

        internal void SetParameters(List<ObjectModel.BaseObject> value)
        {
            parameters = value;
        }


        #endregion


        /// <summary>
        /// A null element returns the name of InvalidDataSupplied. Children other than PAR are
        /// ignored, and the first PAR that fails to load stops parsing with its error, keeping any
        /// parameters already added.
        /// </summary>
        internal string ParseXml(XmlNode argsnode)
        {
            if (argsnode == null)
            {
                return CoreErrors.InvalidDataSupplied.ToString();
            }

            ObjectModel.BaseObject param;
            try
            {
                Value = XmlConfigReader.GetStringAttribute(argsnode, BaseXmlAttribs.VAL.ToString(), "");
                Text = XmlConfigReader.GetStringAttribute(argsnode, BaseXmlAttribs.TXT.ToString(), "");
                // With parentIndex "2.1" and INDX "4", Index becomes "2.1.4".
                Index = parentIndex + '.' + XmlConfigReader.GetStringAttribute(argsnode, BaseXmlAttribs.INDX.ToString(), VelleVelStrings.LBL_DEFAULT_INDEX);
                SetEventData(XmlConfigReader.GetStringAttribute(argsnode, BaseXmlAttribs.EVTDAT.ToString(), ""));
                #region GitHub#1636
                foreach (XmlNode node in argsnode.ChildNodes)
                {
                    if (node.Name.Equals(BaseXmlNodes.PAR.ToString()))
                    {
                        param = new ObjectModel.BaseObject();
                        Err = param.LoadFromXml(node);
                        if (Err != "")
                        {
                            return VelleVelStrings.SWT_OPTION_VALUE + paramValue + VelleVelStrings.LBL_ERROR_EXTRACTING_PARAMS + Err;
                        }

                        // The list is created only when null and never cleared, so calling
                        // ParseXml again on the same instance appends to the earlier parameters.
                        if (GetParameters() == null)
                        {
                            SetParameters(new List<ObjectModel.BaseObject>());
                        }
                        GetParameters().Add(param);

                    }
                }
                #endregion GitHub#1636
            }
            catch (Exception ex)
            {
                // An exception from attribute reads or loading becomes a message built from Value,
                // which holds whatever was set before the failure.
                return VelleVelStrings.SWT_OPTION_VALUE + Value + VelleVelStrings.LBL_ERROR_EXTRACTING_RUNTIME_PARAMETERS + ex.Message;
            }
            return "";


        }
    }
}
