/*
 * Selects configuration children by matching a value against the '|'-separated REFS attribute of a
 * switch element. CollectParameters matches the value ignoring case and gathers PAR children as
 * ObjectModel.BaseObject parameters. ParseSwitchCommands matches with case, comparing only the
 * first dot-separated segment when it takes the dot branch, and builds a UiNode for each CMD
 * child. Both append to a list passed by ref, creating it when null, and return an empty string on
 * success or when nothing matches.
 */
using System;
using System.Collections.Generic;
using Automation.Core.Shared;
using static Automation.Core.Shared.Enums;
using Automation.UiTree;
using Automation.Core.BaseXML;
using XmlConfig;
using CommandLicenseProvider;
using System.ComponentModel;
using System.Xml;

namespace ReferenceSwitches
{
    [LicenseProvider(typeof(LicenseKeyProvider))]
    [Serializable]
    class SwitchReferenceParser
    {
        #region Members

        private string enabledStatus;
        /// <summary>
        /// Holds the most recent load error from either method; each method overwrites it before
        /// checking it.
        /// </summary>
        private string errorMessage;
        #endregion

        #region Public

        /// <summary>
        /// Adds the PAR children of node to param only when value appears in the REFS list. A null
        /// node returns the name of InvalidDataSupplied, a blank value returns the empty-refswitch
        /// message, and a missing REFS attribute or no match returns an empty string with param
        /// unchanged.
        /// </summary>
        internal string CollectParameters(XmlNode node, ref List<ObjectModel.BaseObject> param, string value)
        {
            if (node == null)
            {
                return CoreErrors.InvalidDataSupplied.ToString();
            }

            if (value.Trim().Length == 0)
            {
                return VelleVelStrings.LBL_AVAILABLE_REFSWT_EMPTY;
            }

            Boolean validaterefs = false;
            //step 1.
            enabledStatus = XmlConfigReader.GetStringAttribute(node, BaseXmlAttribs.REFS.ToString().ToString(), "");
            if (!String.IsNullOrEmpty(enabledStatus))
            {
                string[] e_violations = enabledStatus.Split(new char[] { '|' });
                if (e_violations != null)
                {
                    foreach (string perspective in e_violations)
                    {
                        // The comparison ignores case: with REFS "Alpha|beta" and value "BETA",
                        // the second entry matches.
                        if (perspective.ToUpper().Equals(value.ToUpper()))
                        {
                            validaterefs = true;
                        }
                    }
                }
            }
            //step 2
            if (validaterefs)
            {
                
                //step 3.
                foreach (XmlNode f_violation in node.ChildNodes)
                {
                    //step 4.
                    if (f_violation.Name.Equals(BaseXmlNodes.PAR.ToString()))
                    {
                        ObjectModel.BaseObject driver = new ObjectModel.BaseObject();
                        errorMessage = driver.LoadFromXml(f_violation);
                        if (errorMessage != "")
                        {
                            // The first PAR that fails to load ends the method, and parameters
                            // added before it stay in param.
                            return errorMessage + VelleVelStrings.LBL_ERROR_IN_EXTRACTING_PARAM;
                        }

                        if (param == null)
                        {
                            param = new List<ObjectModel.BaseObject>();
                        }
                        param.Add(driver);
                    }
                }


            }
            return "";
        }

        /// <summary>
        /// value is checked before node, so a blank value reports the invalid-value message even
        /// when node is null. Each CMD child becomes a UiNode with the given index, value as owner,
        /// the event data, and timeout as level; other child kinds are skipped.
        /// </summary>
        internal string ParseSwitchCommands(XmlNode node, ref List<UiNode> cmd, string value, string index, string eventData, int timeout, CertificateTypes certificatetype)
        {

            //step 1.
            if (value.Trim().Length == 0)
            {
                return VelleVelStrings.LBL_VALUE_PARAM_INVALID;
            }

            //step 2.
            if (node == null)
            {
                return VelleVelStrings.LBL_ERROR_PROCESSING_SWT;
            }

            string[] refsv = XmlConfigReader.GetStringAttribute(node, BaseXmlAttribs.REFS.ToString(), "").Split(new char[] { '|' });
            Boolean partialmatch = true;

            if (refsv != null && refsv.Length > 0)
            {
                partialmatch = false;
                foreach (string item in refsv)
                {
                    // When value contains VelleVelStrings.LBL_DOT, it is split on '.' and only its
                    // first segment is compared, so with REFS "A|B" a value of "A.2" taking this
                    // branch matches "A". Otherwise the whole value is compared, and because
                    // Equals here is case-sensitive, "a" would not match "A".
                    if (value.Contains(VelleVelStrings.LBL_DOT))
                    {
                        string[] item_vlaue = value.Split(new char[] { '.' });
                        if (item.Equals(item_vlaue[0]))
                        {
                            partialmatch = true;
                        }
                    }
                    else
                    {
                        if (item.Equals(value))
                        {
                            partialmatch = true;
                        }
                    }
                }
            }
            if (partialmatch)
            {
                UiNode commands;
                try
                {
                    foreach (XmlNode swt_command in node.ChildNodes)
                    {
                        if (swt_command.Name.Equals(BaseXmlNodes.CMD.ToString()))
                        {
                            commands = new UiNode(index);
                            commands.SetOwner(value);
                            commands.SetEventData(eventData);
                            commands.SetLevel(timeout);
                            // The first CMD that fails to load returns its error, and UiNodes
                            // added before it stay in cmd; an exception while loading is returned
                            // as a message instead of propagating.
                            errorMessage = commands.LoadFromXml(swt_command, certificatetype);
                            if (errorMessage != "")
                            {
                                return VelleVelStrings.LBL_ERROR_EXTRACTING_COMMANDS + errorMessage;
                            }

                            if (cmd == null)
                            {
                                cmd = new List<UiNode>();
                            }
                            cmd.Add(commands);
                        }
                    }
                }
                catch (Exception ex)
                {
                    return VelleVelStrings.LBL_EXCEPTION_EXTRACTING_COMMANDS + ex.Message;
                }
            }
            return "";
        }

        #endregion Public
    }
}
