/*
 * Expands a reference element from the loaded configuration document into UiNode commands.
 * ParseCommands reads the element's target, index, event data and type, and looks the target up in
 * XMLMap.CurrentDocument. It then either builds one UiNode from a referenced CMD element, or walks
 * the referenced element's children: CMD children become UiNodes, REF children recurse through a
 * new CommandNode, and REFSWT children go to SwitchReferenceParser. ParseCommandNode handles only
 * the COMMAND type and merges the loaded command and its parameters into an existing parent
 * UiNode. Both methods return an empty string on success and a message on failure, and Index,
 * GetTarget and GetEventData hold values only after a parse.
 */
using System;
using System.Collections.Generic;
using Automation.Core.Shared;
using static Automation.Core.Shared.Enums;

using ReferenceSwitches;
using ParameterValues;

using Automation.Core.BaseXML;

using Automation.UiTree;

using XmlConfig;
using CommandLicenseProvider;
using System.ComponentModel;
using System.Xml;

namespace CommandTree
{
    [LicenseProvider(typeof(LicenseKeyProvider))]
    [Serializable]
    class CommandNode
    {
        #region Memebers
        /// <summary>
        /// Holds the event data read from the EVTDAT attribute; GetEventData and SetEventData read
        /// and write it.
        /// </summary>
        private string Name;
        private string owner;
        private string index;
        private string type;
        private string target;
        private string parentIndex;
        /// <summary>
        /// Last error string returned by a UiNode load or a nested parse; an empty string means
        /// that step succeeded.
        /// </summary>
        private string Err;
        /// <summary>
        /// Integer passed to every created UiNode through SetLevel; GetLevel and SetLevel read and
        /// write this field.
        /// </summary>
        private int timeout;
        #endregion

        #region Constructor

        /// <summary>
        /// e becomes the parent index that both parse methods prefix to this node's own INDX value,
        /// and p becomes the owner copied to each created UiNode.
        /// </summary>
        public CommandNode(string e, string p)
        {
            parentIndex = e;
            owner = p;
        }
        #endregion

        #region Properties

        internal string GetEventData()
        {
            return Name;
        }

        internal void SetEventData(string e)
        {
            this.Name = e;
        }

        internal string Index
        {
            get { return index; }
            set { index = value; }
        }

        internal string Type
        {
            get { return type; }
            set { type = value; }
        }

        internal string GetTarget()
        {
            return target;
        }

        internal void SetTarget(string e)
        {
            target = e;
        }

        public string GetOwner()
        {
            return owner;
        }

        public void SetOwner(string e)
        {
            owner = e;
        }

        public int GetLevel()
        {
            return timeout;
        }

        public void SetLevel(int e)
        {
            timeout = e;
        }


        #endregion

        #region Public


        /// <summary>
        /// Parses one reference element and appends the UiNodes it resolves to onto cmduis,
        /// creating the list when it is null. Because cmduis is passed by ref, a list created here,
        /// including by nested REF calls, is visible to the caller, and nodes are appended in
        /// document order. A blank target, a type that is neither COMMAND nor EVENT, or a target
        /// that finds no node returns an empty string and adds nothing.
        /// </summary>
        internal string ParseCommands(XmlNode node, ref List<Automation.UiTree.UiNode> cmduis, CertificateTypes certificatetype)
        {
            if (node == null)
            {
                return CoreErrors.InvalidDataSupplied.ToString();
            }

            try
            {
                XmlNode refnode = null;
                SetTarget(XmlConfigReader.GetStringAttribute(node, BaseXmlAttribs.TO.ToString(), ""));
                // Index is hierarchical: with parentIndex "1" and an INDX attribute of "3", Index
                // becomes "1.3", and nested REF children then build on "1.3".
                Index = parentIndex + '.' + XmlConfigReader.GetStringAttribute(node, BaseXmlAttribs.INDX.ToString(), VelleVelStrings.LBL_DEFAULT_INDEX);
                SetEventData(XmlConfigReader.GetStringAttribute(node, BaseXmlAttribs.EVTDAT.ToString(), ""));
                Type = XmlConfigReader.GetStringAttribute(node, BaseXmlAttribs.TYPE.ToString(), "");

             
                #region Github#Defect#1157
                if (GetTarget().Trim().Length > 0)
                {
                    // Type is upper-cased before the comparison, so its letter case in the XML
                    // does not decide which branch runs.
                    if (Type.ToUpper().Equals(VelleVelStrings.COMMAND))
                    {
                        // Records the owner against the target in the shared settings lookup
                        // before the referenced node is resolved.
                        App.Settings.SettingDefinition.lookup.Add(owner, GetTarget());

                        refnode = XMLMap.CurrentDocument.SelectSingleNode(VelleVelStrings.OQ + GetTarget() + VelleVelStrings.CQ);

                        // If no node matches this query, or the status attribute is absent, the
                        // member access throws, and the catch at the end turns that into an error
                        // string naming the target.
                        XmlNode refnode_processName = XMLMap.CurrentDocument.SelectSingleNode(VelleVelStrings.REFS[0] + GetTarget() + VelleVelStrings.REFS[2]);
                        if (!string.IsNullOrEmpty(refnode_processName.Attributes[VelleVelStrings.CERTIFICATEACTIONSTATUS].Value))
                        {
                            // Enum.Parse throws on a name that is not a CertificateTypes member,
                            // which also ends in the catch block. The parsed value replaces only
                            // the local certificatetype parameter, so it reaches the UiNodes and
                            // nested calls made here but not the caller.
                            CertificateTypes certificateType = (CertificateTypes)Enum.Parse(typeof(CertificateTypes), refnode_processName.Attributes[VelleVelStrings.CERTIFICATETYPE].Value);
                            certificatetype = certificateType;
                        }
                    }
                    else if (Type.ToUpper().Equals(VelleVelStrings.EVENT))
                    {
                        // EVENT targets are looked up with the OB/CB pair and REFS[1]/REFS[3]
                        // instead of the command pair; the certificate handling is the same.
                        refnode = XMLMap.CurrentDocument.SelectSingleNode(VelleVelStrings.OB + GetTarget() + VelleVelStrings.CB);

                        XmlNode refnode_processName = XMLMap.CurrentDocument.SelectSingleNode(VelleVelStrings.REFS[1] + GetTarget() + VelleVelStrings.REFS[3]);
                        if (!string.IsNullOrEmpty(refnode_processName.Attributes[VelleVelStrings.CERTIFICATEACTIONSTATUS].Value))
                        {
                            CertificateTypes certificateType = (CertificateTypes)Enum.Parse(typeof(CertificateTypes), refnode_processName.Attributes[VelleVelStrings.CERTIFICATETYPE].Value);
                            certificatetype = certificateType;
                        }
                    }
                #endregion Github#Defect#1157

                    if (refnode != null)
                    {
                        UiNode command;
                        CommandNode childs;
                        SwitchReferenceParser refswt;
                        #region GItHub#1422

                        // A target that is itself a CMD element yields exactly one UiNode, built
                        // with the second constructor argument true. Any other element is treated
                        // as a container whose children are expanded one by one.
                        if (refnode.Name.Equals(BaseXmlNodes.CMD.ToString()))
                        {
                            command = new UiNode(Index, true);
                            command.SetOwner(GetOwner());
                            command.SetEventData(GetEventData());
                            command.SetLevel(GetLevel());
                            Err = command.LoadFromXml(refnode, certificatetype);
                            if (Err != "")
                            {
                                // Here the load error comes first and the label after it, while
                                // the container branches below put the label before the nested
                                // error.
                                return Err + VelleVelStrings.LBL_ERROR_EXTRACTING_COMMAND + GetTarget() + VelleVelStrings.LBL_CLOSE_BRACE;
                            }

                            if (cmduis == null)
                            {
                                cmduis = new List<UiNode>();
                            }
                            cmduis.Add(command);
                        }
                        #endregion GItHub#1422
                        else
                        {
                            // Children other than CMD, REF and REFSWT are skipped. The first
                            // failing child stops the loop and returns its error, and UiNodes
                            // added before it stay in cmduis.
                            foreach (XmlNode cn in refnode.ChildNodes)
                            {

                                if (cn.Name.Equals(BaseXmlNodes.CMD.ToString()))
                                {
                                    command = new UiNode(Index);
                                    command.SetOwner(GetOwner());
                                    command.SetEventData(GetEventData());
                                    command.SetLevel(GetLevel());
                                    Err = command.LoadFromXml(cn, certificatetype);
                                    if (Err != "")
                                    {
                                        return VelleVelStrings.LBL_ERROR_EXTRACTING_REFERENCE + GetTarget() + VelleVelStrings.LBL_CLOSE_BRACE + Err;
                                    }

                                    if (cmduis == null)
                                    {
                                        cmduis = new List<UiNode>();
                                    }
                                    cmduis.Add(command);
                                }
                                else if (cn.Name.Equals(BaseXmlNodes.REF.ToString()))
                                {
                                    // The child CommandNode takes this node's Index as its parent
                                    // index, so indexes nest one level per reference. Owner and
                                    // level carry over, but event data is reread from the child
                                    // element.
                                    childs = new CommandNode(Index, GetOwner());
                                    childs.SetOwner(GetOwner());
                                    childs.SetLevel(GetLevel());
                                    Err = childs.ParseCommands(cn, ref cmduis,certificatetype);
                                    if (Err != "")
                                    {
                                        return VelleVelStrings.LBL_ERROR_EXTRACTING_REFERENCE + GetTarget() + VelleVelStrings.LBL_CLOSE_BRACE + Err;
                                    }
                                }
                                else if (cn.Name.Equals(BaseXmlNodes.REFSWT.ToString()))
                                {
                                    refswt = new SwitchReferenceParser();
                                    // The owner string is passed as the value that the switch
                                    // element's REFS list is matched against, and -1 is passed as
                                    // the level for the commands it creates.
                                    Err = refswt.ParseSwitchCommands(cn, ref cmduis, GetOwner(), Index, GetEventData(), -1, certificatetype);
                                    if (Err != "")
                                    {
                                        return VelleVelStrings.LBL_ERROR_EXTRACTING_SWITCH + GetTarget() + VelleVelStrings.LBL_CLOSE_BRACE + Err;
                                    }
                                }
                            }

                        }

                    }
                }
                return "";
            }
            catch (Exception ex)
            {
                // Any exception in the steps above, including one from a lookup that returned
                // null, comes back as a message rather than propagating.
                return VelleVelStrings.LBL_EXCEPTION_EXTRACTING_REF + GetTarget() + VelleVelStrings.LBL_CLOSE_BRACE + ex.Message;
            }
        }
        #endregion

        #region Private

        /// <summary>
        /// Resolves a COMMAND-type reference and merges it into parentCommand instead of adding a
        /// new UiNode: the parent's command is replaced and the referenced parameters are appended.
        /// Attributes are read directly, so a missing TO, INDX, EVTDAT or TYPE attribute, or a null
        /// node, throws and returns the event-reference error from the catch block.
        /// </summary>
        internal string ParseCommandNode(XmlNode node, UiNode parentCommand, CertificateTypes certificatetype)
        {

            try
            {
                XmlNode refnode = null;

                SetTarget(node.Attributes[BaseXmlAttribs.TO.ToString()].Value);
                Index = parentIndex + '.' + node.Attributes[BaseXmlAttribs.INDX.ToString()].Value;
                SetEventData(node.Attributes[BaseXmlAttribs.EVTDAT.ToString()].Value);
                Type = node.Attributes[BaseXmlAttribs.TYPE.ToString()].Value;


                // Only COMMAND references are resolved here; any other type, or a blank target,
                // leaves refnode null and returns an empty string with parentCommand unchanged.
                if (GetTarget().Trim().Length > 0 && Type.ToUpper().Equals(VelleVelStrings.COMMAND))
                {
                    refnode = XMLMap.CurrentDocument.SelectSingleNode(VelleVelStrings.OQ + GetTarget() + VelleVelStrings.CQ);

                    XmlNode refnode_processName = XMLMap.CurrentDocument.SelectSingleNode(VelleVelStrings.REFS[0] + GetTarget() + VelleVelStrings.REFS[2]);
                    if (!string.IsNullOrEmpty(refnode_processName.Attributes[VelleVelStrings.CERTIFICATEACTIONSTATUS].Value))
                    {
                        CertificateTypes certificateType = (CertificateTypes)Enum.Parse(typeof(CertificateTypes), refnode_processName.Attributes[VelleVelStrings.CERTIFICATETYPE].Value);
                        certificatetype = certificateType;
                    }
                }


                if (refnode != null)
                {
                    UiNode command = new UiNode(Index, true);
                    command.SetOwner(GetOwner());
                    command.SetEventData(GetEventData());
                    command.SetLevel(GetLevel());
                    Err = command.LoadFromXml(refnode, certificatetype);
                    if (Err != "")
                    {
                        return Err + VelleVelStrings.LBL_ERROR_EXTRACTING_COMMAND + GetTarget() + VelleVelStrings.LBL_CLOSE_BRACE;
                    }

                    // The parent takes the referenced command value and keeps its existing
                    // parameters: if the parent has 2 and the loaded command has 3, the parent
                    // ends with 5, in that order.
                    parentCommand.SetCommand(command.GetCommand());
                    if (command.GetParameters() != null)
                    {
                        // Parameters are copied into an array first and then appended, and the
                        // parent's list is created when it is null.
                        ObjectModel.BaseObject[] parameters = new ObjectModel.BaseObject[command.GetParameters().Count];
                        command.GetParameters().CopyTo(parameters);
                        if (parentCommand.GetParameters() == null)
                        {
                            parentCommand.SetParameters(new List<ObjectModel.BaseObject>());
                        }
                        parentCommand.GetParameters().AddRange(parameters);
                    }
                }
                return "";
            }
            catch (Exception ex)
            {
                return VelleVelStrings.LBL_EXCEPTION_EXTRACTING_EVENT_REF + GetTarget() + VelleVelStrings.LBL_CLOSE_BRACE + ex.Message;

            }
        }

        #endregion
    }
}
