/*
 * Represents one step of an automation task. It identifies the step by group, name and API, holds
 * flags such as breakpoint, disabled and snap, and keeps a ParameterCollection built from the
 * command definitions that Common.MyXmlMap returns. LoadFromXml reads the saved attributes, builds
 * parameters from the definitions and then applies the saved values; SaveToXml writes them back.
 * The EventData getter turns the definition's template and the current parameter values into
 * command text, resolving switch branches recursively. Validate first trims the parameters to the
 * active switch branches and then checks them; image and stream values live as resources in the
 * task package or in the task's resource file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.IO;
using Automation.Core.BaseObjects;
using Automation.Core.Properties;
using Automation.Core.Shared;
using static Automation.Core.Shared.Enums;
using Automation.Core.TaskModel.CommandModel.ParameterModel;
using Automation.Core.TaskModel.WindowModel;
using Automation.UiTree;
using CommandDescriptions;
using CommandLicenseProvider;
using ImageValues;
using ObjectModel;
using Packaging.Resources2;
using ParameterValues;
using TaskFileStorage;
using XmlConfig;

namespace Automation.Core.TaskModel.CommandModel
{
    [LicenseProvider(typeof(LicenseKeyProvider))]
    public partial class Command : ICommand
    {

        #region Fields
        /// <summary>
        /// Within this class it is only copied by Clone.
        /// </summary>
        private int staticId = 0;
        string groupCaption;
        string group;
        string name;
        string api;
        string expertWord;
        string caption;
        string description;
        bool allowSnap;
        bool hasBreakPoint;
        bool hasAfterPoint;
        bool isDisabled;
        bool hasSnapPoint;
        /// <summary>
        /// Text read from the EventData child element of a saved command; SaveToXml writes it in
        /// place of the computed EventData whenever it is non-empty.
        /// </summary>
        string fileEventData;
        /// <summary>
        /// The EventData getter does not read this field; it gets custom text from CommandDescriber
        /// through GetCustomEventData.
        /// </summary>
        string customEventData;
        /// <summary>
        /// Fallback text that the EventData getter returns when no definition is found for Group
        /// and API. It is set through the EventData setter, as Create does.
        /// </summary>
        string eventData;
        /// <summary>
        /// Working value shared by ReserveTokenParameterValue: the event data of the matched
        /// switch, which is then formatted step by step into the returned fragment.
        /// </summary>
        string parameterValue;
        public string groupExpert;
        ParameterCollection parameters;
        /// <summary>
        /// Rebuilt by RebuildParameters as the ordered list of parameters that belong to the
        /// definition's active branches.
        /// </summary>
        List<Parameter> autoUpdatedParameters;
        Task parentTask;
        /// <summary>
        /// lastWroteGroup and lastWroteName remember the command of the previous
        /// InitializeParameters run. Running it again for the same command, case-insensitively,
        /// keeps the parameters already in the collection instead of clearing them.
        /// </summary>
        string lastWroteGroup = "";
        string lastWroteName = "";
        /// <summary>
        /// Set only while ReadableEventData runs, so the EventData getter picks the definition's
        /// readable template instead of the normal one.
        /// </summary>
        bool readableEvenetDataCalled;
        /// <summary>
        /// Get or Set the <see cref="Task"/> that contains this command.
        /// </summary>
        public Task ParentTask
        {
            get { return parentTask; }
            set { parentTask = value; }
        }
        string commandID;
        int imageIndex = 0;
        public string Group
        {
            get { return group; }
            set { group = value; }
        }
        /// <summary>
        /// Get or Set the command name.
        /// Ex : Click , CheckProperties.
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// Get or Set the api name.
        /// Ex : click , ChecProperties.
        /// </summary>
        public string API
        {
            get { return api; }
            set { api = value; }
        }
        /// <summary>
        /// Get or Set the readable name of the command.
        /// Ex : Click , Check Properties.
        /// </summary>
        public string ExpertWord
        {
            get { return expertWord; }
            set { expertWord = value; }
        }
        public string Caption
        {
            get { return caption; }
            set { caption = value; }
        }
        /// <summary>
        /// Get or Set the description of the command.
        /// </summary>
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        /// <summary>
        /// Get or Set the configured values for the command parameters.
        /// </summary>
        public string EventData
        {
            // The getter tries the sources in order: custom text from CommandDescriber, then the
            // definition template filled with parameter fragments, then the stored eventData, and
            // finally the empty string.
            get
            {

                // A non-empty describer result takes precedence, so no definition lookup is done
                // for such commands.
                string customCommandEventData = GetCustomEventData(readableEvenetDataCalled);
                if (!string.IsNullOrEmpty(customCommandEventData))
                {
                    return customCommandEventData;
                }
                // API is recomputed from the current parameter values on every read, because
                // ParameterResolver can choose a different API when the values change. The
                // definition lookup below depends on this.
                API = GetAPI();
                if (this.Parameters != null)
                {
                    UiNode expert = Common.MyXmlMap.FindCommand(Group, API);
                    if (expert != null)
                    {
                        if (expert.Parameters != null)
                        {
                            // Each definition parameter's EventData is replaced by the fragment
                            // resolved from this command's matching parameter, so the token
                            // substitution below can copy it into the template.
                            foreach (BaseObject pe in expert.Parameters)
                            {
                                pe.EventData = ReserveTokenParameterValue(pe);
                            }
                            string data = expert.EventData;
                            if (readableEvenetDataCalled && !string.IsNullOrEmpty(expert.EventDataReadable))
                            {
                                data = expert.EventDataReadable;
                            }

                            // Collects single-digit tokens such as "{0}" from the template; the
                            // readable template is used when ReadableEventData is asking and the
                            // definition has one.
                            string[] expertMarks = GetTokensInExpertData(data);
                            if (expertMarks != null)
                            {
                                // Tokens that match no definition parameter Index are removed. For
                                // example, "{2}" disappears from the template when only indexes 0
                                // and 1 exist.
                                foreach (string tk in expertMarks)
                                {
                                    if (!expert.Parameters.Exists(delegate(BaseObject p1) { return tk.Equals('{' + p1.Index + '}'); }))
                                    {
                                        data = data.Replace(tk, string.Empty);
                                    }
                                }
                            }

                            if (expertMarks != null)
                            {
                                // Each remaining token is replaced by its parameter's fragment.
                                // For example, template "Run({0},{1})" with fragments "a" and "b"
                                // becomes "Run(a,b)".
                                foreach (string tk in expertMarks)
                                {
                                    BaseObject p = expert.Parameters.Find(delegate(BaseObject p1) { return tk.Equals('{' + p1.Index + '}'); });
                                    if (p != null)
                                    {
                                        data = data.Replace(tk, p.EventData);
                                    }
                                }
                            }
                            data = CorrectCommandData(data);
                            return data;
                        }
                        // A definition without parameters gives its template back unchanged.
                        return expert.EventData;
                    }
                }
                // A stored eventData that is only whitespace counts as absent and yields "".
                if (eventData.Trim().Length > 0)
                {
                    return eventData;
                }
                return "";
            }
            set { eventData = value; }
        }
        public string ReadableEventData
        {
            get
            {
                readableEvenetDataCalled = true;
                // The flag is cleared right after the read, so later plain EventData reads use the
                // normal template again.
                string value = EventData;
                readableEvenetDataCalled = false;
                return value;
            }
        }
        public string Signature
        {
            get
            {
                // An empty or blank API is resolved first, because the signature is looked up by
                // the key "Group.API".
                if (string.IsNullOrEmpty(this.API))
                    this.API = this.GetAPI();
                else if (this.API.Trim().Length == 0)
                    this.API = this.GetAPI();
                return Common.MyXmlMap.GetCommandSignature(this.Group + '.' + this.API);
            }
        }
        /// <summary>
        /// Get concatenated string for all paramater input text.
        /// </summary>
        public string InputText
        {
            get
            {
                // Joins the InputText of visible parameters with commas and drops the trailing
                // comma. For example, visible inputs "a" and "b" give "a,b"; with no parameters
                // the result is "".
                string inputText = "";
                if (Parameters != null)
                {
                    foreach (Parameter p in Parameters)
                    {
                        if (p.Visible)
                            inputText += p.InputText + ",";
                    }
                }
                inputText = inputText.Trim();
                if (inputText.EndsWith(","))
                    inputText = inputText.Substring(0, inputText.Length - 1);
                return inputText;

            }
        }
        /// <summary>
        /// Get the all decription in command name , parameters in the form of inputtext.
        /// </summary>
        public string FullInputText
        {
            get
            {
                if (string.IsNullOrEmpty(API) || API == "")
                    API = GetAPI();
                // The expression name comes from the map for "Group.API". Parentheses are added
                // only when Name is not blank, so a nameless command yields only the converted
                // group text, with the input texts appended if there are any.
                string fulltext = Common.MyXmlMap.ConvertNameToExp(Group + '.' + API);
                if (Name.Trim().Length > 0)
                    fulltext += '(';
                if (Parameters != null)
                {
                    foreach (Parameter p in Parameters)
                    {
                        if (p.Visible)
                            fulltext += p.InputText + ",";
                    }
                }
                // After trimming, one trailing comma is removed before the closing parenthesis is
                // added. For example, "Exp(" + "x," gives "Exp(x)".
                fulltext = fulltext.Trim();
                if (fulltext.EndsWith(","))
                    fulltext = fulltext.Substring(0, fulltext.Length - 1);
                if (Name.Trim().Length > 0)
                    fulltext += ')';
                return fulltext;
            }
        }
        /// <summary>
        /// Get the instructions which is configrued with the parmameter defintion.
        /// </summary>
        /// <returns></returns>
        public string GetInputText(bool withCommandName)
        {
            // API is resolved first when it is empty or blank, since the map looks up input text
            // by "Group.API".
            if (string.IsNullOrEmpty(API))
                API = GetAPI();
            else if (API.Trim().Length == 0)
                API = GetAPI();

            return Common.MyXmlMap.GetInputText(this.Group + '.' + this.API, withCommandName);
        }
        public string FileEventData
        {
            get
            {
                return fileEventData;
            }

            set
            {
                fileEventData = value;
            }
        }
        public string CustomEventData
        {
            get
            {
                return customEventData;
            }

            set
            {
                customEventData = value;
            }
        }

        /// <summary>
        /// Get or Set wheather the break point has set for the command.
        /// </summary>
        public bool HasBreakPoint
        {
            get { return hasBreakPoint; }
            set { hasBreakPoint = value; }
        }
        /// <summary>
        /// Get or Set whether the post point has set for the parameter.
        /// </summary>
        public bool HasHook
        {
            // Backed by the hasAfterPoint field. Neither LoadFromXml nor SaveToXml reads or writes
            // it, and Clone does not copy it.
            get { return hasAfterPoint; }
            set { hasAfterPoint = value; }
        }
        /// <summary>
        /// Get or Set whether the command is disabled to run.
        /// </summary>
        public bool IsDisabled
        {
            get { return isDisabled; }
            set { isDisabled = value; }
        }
        /// <summary>
        /// Get or Set wheather the snap point has set for the command.
        /// Ex : To create equal copy of that command in the successive path.
        /// </summary>
        public bool HasSnapPoint
        {
            get { return hasSnapPoint; }
            set { hasSnapPoint = value; }
        }
        /// <summary>
        /// Get or Set the parameters collection for the command.
        /// </summary>
        public ParameterCollection Parameters
        {
            get { return parameters; }
            set { parameters = value; }
        }
        /// <summary>
        /// InitializeParameters and Create overwrite this with the definition's ImageId.
        /// </summary>
        public int ImageIndex
        {
            get { return imageIndex; }
            set { imageIndex = value; }
        }
        /// <summary>
        /// Gates GetSnapImage and GetSnapImageStream; both return null while it is false.
        /// </summary>
        public bool AllowSnap
        {
            get { return allowSnap; }
            set { allowSnap = value; }
        }
        /// <summary>
        /// Set by InitializeParameters from the first matching definition; it stays at its initial
        /// value when no definition is found.
        /// </summary>
        CertificateTypes underProductType;
        /// <summary>
        /// Get under which product type the command is registered.
        /// </summary>
        public CertificateTypes UnderProductType
        {
            get { return underProductType; }
        }
        /// <summary>
        /// Get if the parameters are modified or not.
        /// Used to determine if parameter xml is loaded or not from the task structure.
        /// </summary>
        private bool isModified = false;
        /// <summary>
        /// Get if the parameters are modified or not.
        /// Used to determine if parameter xml is loaded or not from the task structure.
        /// </summary>
        public bool IsModified
        {
            get { return isModified; }
            set { isModified = value; }
        }

        /// <summary>
        /// Read-only; InitializeParameters sets it from the first matching definition.
        /// </summary>
        public string GroupCaption
        {
            get { return groupCaption; }
        }

        public string CommandID
        {
            get { return commandID; }
            set { commandID = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Reads the saved attributes, treating missing ones as "" or false, and rebuilds
        /// parameters from the definitions before any saved values are applied. It always returns
        /// "".
        /// </summary>
        internal string LoadFromXml(XmlNode node)
        {
            Group = XmlConfigReader.GetStringAttribute(node, CommandAttribs.GRP.ToString(), "");
            Name = XmlConfigReader.GetStringAttribute(node, CommandAttribs.NAM.ToString(), "");
            API = XmlConfigReader.GetStringAttribute(node, CommandAttribs.API.ToString(), "");
            Caption = XmlConfigReader.GetStringAttribute(node, CommandAttribs.CAP.ToString(), "");
            HasBreakPoint = XmlConfigReader.GetBoolAttribute(node, CommandAttribs.HBP.ToString(), false);
            IsDisabled = XmlConfigReader.GetBoolAttribute(node, CommandAttribs.IDBD.ToString(), false);
            commandID = XmlConfigReader.GetStringAttribute(node, CommandAttribs.CID.ToString(), "");
            Description = XmlConfigReader.GetStringAttribute(node, CommandAttribs.DESC.ToString(), "");
            // Must run before Parameters.Load, because it creates the collection and fills it with
            // definition parameters for the saved values to be applied to.
            InitializeParameters();
            // Only two kinds of child element are used: the PARS element loads the parameter
            // values and the "EventData" element is kept as FileEventData. Any other child is
            // ignored.
            foreach (XmlNode paramNode in node.ChildNodes)
            {
                if (paramNode.Name.Equals(TaskNodes.PARS.ToString()))
                {
                    Parameters.Load(this, paramNode);
                }
                else if (paramNode.Name.Equals("EventData"))
                {
                    FileEventData = paramNode.InnerText;
                }
            }
            return "";
        }
        /// <summary>
        /// Load parameters for the selected command.
        /// </summary>
        public void InitializeParameters()
        {
            // Does nothing unless both Group and Name are non-empty.
            if (Group.Length > 0 && Name.Length > 0)
            {
                bool sameCommand = false;
                // The comparison ignores case. For the same command the existing parameters are
                // kept and the definitions are added again through AddFromDefinition; for a
                // different command the collection is cleared and re-parented first.
                if (Group.ToUpper().Equals(lastWroteGroup.ToUpper()) && Name.ToUpper().Equals(lastWroteName.ToUpper()))
                {
                    sameCommand = true;
                }
                else
                {
                    lastWroteGroup = Group;
                    lastWroteName = Name;
                }

                List<UiNode> commandExperts = new List<UiNode>();
                // CollectCommands can return several definitions for one group and name. All of
                // them contribute parameters, but only the first supplies the command metadata
                // below.
                Common.MyXmlMap.CollectCommands(Group, Name, ref commandExperts);

                if (parameters == null)
                    parameters = new ParameterCollection(this);
                else if (!sameCommand)
                {
                    parameters.Clear();
                    parameters.ParentCommand = this;
                }
                if (commandExperts.Count > 0)
                {
                    underProductType = commandExperts[0].CertificateType;
                    imageIndex = commandExperts[0].ImageId;
                    allowSnap = commandExperts[0].Snapshot;
                    groupCaption = commandExperts[0].GroupCaption;
                    expertWord = commandExperts[0].ExpandWord;
                    caption = commandExperts[0].Caption;
                    // Each definition parameter is added, and so are the parameters nested under
                    // all of its switch branches through LoadChildValidation, whatever the current
                    // values are.
                    foreach (UiNode commandExpert in commandExperts)
                    {
                        if (commandExpert.Parameters != null)
                        {
                            foreach (BaseObject parameterExpert in commandExpert.Parameters)
                            {
                                parameters.AddFromDefinition(parameterExpert);
                                if (parameterExpert.Switches != null)
                                {
                                    foreach (ParameterNode validationExpert in parameterExpert.Switches)
                                    {
                                        LoadChildValidation(validationExpert);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        public override string ToString()
        {
            // Parameters must be non-null here. The flags come first, then each parameter's own
            // text on its own line.
            string message = "Group : {0} , Name : {1} , HasBreakPoint : {2} , IsDisabled : {3} , HasSnapPoint : {4} , {5}";
            string parameterString = "";
            foreach (Parameter p in Parameters)
                parameterString += p.ToString() + '\n';

            return string.Format(message, Group, Name, HasBreakPoint.ToString(), IsDisabled.ToString(), HasSnapPoint.ToString(), parameterString);
        }
        /// <summary>
        /// Save command as XML
        /// </summary>
        /// <param name="wXmlDoc">Writer XML document</param>
        /// <param name="parentNode">XML parent node</param>
        /// <returns>String masseges
        /// </returns>
        internal string SaveToXml(TaskFileStore wXmlDoc, XmlNode parentNode)
        {
            // Attributes are written only when non-blank or true, which matches the ""/false
            // defaults in LoadFromXml, so omitted attributes load back as the same values.
            XmlNode cmdNode = wXmlDoc.CreateElement(TaskNodes.CMD.ToString());
            string retVal;
            try
            {
                if (!string.IsNullOrEmpty(Group) && Group.Trim().Length > 0)
                    wXmlDoc.AddAttribute(cmdNode, CommandAttribs.GRP.ToString(), Group);
                if (!string.IsNullOrEmpty(Name) && Name.Trim().Length > 0)
                    wXmlDoc.AddAttribute(cmdNode, CommandAttribs.NAM.ToString(), Name);
                if (!string.IsNullOrEmpty(API) && API.Trim().Length > 0)
                    wXmlDoc.AddAttribute(cmdNode, CommandAttribs.API.ToString(), API);
                if (HasBreakPoint)
                    wXmlDoc.AddAttribute(cmdNode, CommandAttribs.HBP.ToString(), HasBreakPoint.ToString());
                if (IsDisabled)
                    wXmlDoc.AddAttribute(cmdNode, CommandAttribs.IDBD.ToString(), IsDisabled.ToString());
                if (!string.IsNullOrEmpty(commandID))
                    wXmlDoc.AddAttribute(cmdNode, CommandAttribs.CID.ToString(), commandID);
                if (!string.IsNullOrEmpty(Description))
                    wXmlDoc.AddAttribute(cmdNode, CommandAttribs.DESC.ToString(), Description);
                // Text that came from the file is written back unchanged. The computed EventData
                // is used only when no file text exists.
                string eventdata = FileEventData;
                if (eventdata == null || string.IsNullOrEmpty(eventdata))
                    eventdata = EventData;
                if (!string.IsNullOrEmpty(eventdata))
                    wXmlDoc.AddChildElement(cmdNode, "EventData", eventdata);
                // Parameters are saved only when both Group and Name are set, the same condition
                // under which InitializeParameters builds them.
                if (Group.Trim().Length > 0 && Name.Trim().Length > 0 && Parameters != null)
                    Parameters.SaveParameters(wXmlDoc, cmdNode);

                retVal = "";
            }
            catch (Exception caught)
            {
                Common.Log("Command - Save() : " + caught.Message);
                retVal = caught.Message;
            }
            finally
            {
                wXmlDoc.AppendNode(parentNode, cmdNode);
            }
            // Returns "" on success; callers treat any other text as an error message.
            return retVal;
        }
        /// <summary>
        /// Set a parameter by giving its name
        /// </summary>
        /// <param name="parameterName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public string SetParameter(string parameterName, object value)
        {
            try
            {
                // A null value leaves the parameter unchanged and returns "". An unknown parameter
                // name returns the resource message instead of throwing.
                if (value == null)
                    return "";
                if (Parameters[parameterName] == null)
                    return Resources.ParameterNotExist;
                // The type is compared by exact name, so only a value whose runtime type is
                // exactly Bitmap or Image takes this path. The image is added to the task package,
                // and the key it returns is stored wrapped in an ImageObject.
                if (value.GetType().ToString().Equals(typeof(Bitmap).ToString())
                        || value.GetType().ToString().Equals(typeof(Image).ToString()))
                {
                    ImageObject bitmap = new ImageObject();
                    bitmap.Value = ParentTask.GetTaskPackage().AddResource((Image)value);
                    Parameters[parameterName].BaseValue = bitmap;
                }
                else if (value.GetType().ToString().Equals(typeof(MemoryStream).ToString())
                        || value.GetType().ToString().Equals(typeof(FileStream).ToString())
                        || value.GetType().ToString().Equals(typeof(Stream).ToString()))
                {
                    AABinaryData bitmap = new AABinaryData();
                    bitmap.Value = ParentTask.GetTaskPackage().AddResource((Stream)value);
                    Parameters[parameterName].BaseValue = bitmap;
                }
                else
                {
                    // Every other value is handed to the parameter's Value setter without
                    // conversion.
                    Parameters[parameterName].Value = value;
                }

                return "";
            }
            catch (Exception caught)
            {
                Common.Log(Resources.ExceptionInSetParameter + caught.Message);
                return caught.Message;
            }
        }
        /// <summary>
        /// Set value for a parameter which has set a expert view.
        /// Ex: Name of the property.
        /// Group Expert and expert can be viewed set in paameter command.
        /// Value can be the text which is the text of the value we gave in expert value.
        /// </summary>
        /// <param name="parameterCaption">Caption of the parameter. Ex: Name/ Property name</param>
        /// <param name="value">Value to be set. Ex : Ok. ExpertValue will be saved/returnd.</param>
        /// <returns></returns>
        public string SetParameterByExpertWord(string parameterCaption, object value)
        {
            // The first parameter whose ExpertWord equals the caption exactly is set, and the
            // method then returns. The value must not be null, since ToString is called on it.
            if (this.Parameters != null)
            {
                foreach (Parameter p in this.Parameters)
                {
                    if (p.ExpertWord.Equals(parameterCaption))
                    {
                        Dictionary<string, string> Enumerations = p.GetEnumValues(true);
                        if (Enumerations != null)
                        {
                            // When the value is one of the parameter's display values, it is
                            // swapped for the matching key. For example, enum {"1":"Ok"} turns
                            // "Ok" into "1". ContainsValue matches case-sensitively, while the key
                            // search below ignores case.
                            if (Enumerations.ContainsValue(value.ToString()))
                            {
                                string[] keys = new string[Enumerations.Count];
                                Enumerations.Keys.CopyTo(keys, 0);
                                foreach (string key in keys)
                                {
                                    if (Enumerations[key].ToLower().Equals(value.ToString().ToLower()))
                                    {
                                        value = key;
                                        break;
                                    }
                                }
                            }
                        }
                        // Boolean parameters accept only true, false, yes or no in any case; any
                        // other text returns the InvalidValue message and leaves the value
                        // unchanged.
                        if (p.Type == BaseObjectsTypes.Boolean
                            && !value.ToString().ToLower().Equals("true")
                            && !value.ToString().ToLower().Equals("false")
                            && !value.ToString().ToLower().Equals("yes")
                            && !value.ToString().ToLower().Equals("no"))
                        {
                            return string.Format(Resources.InvalidValue, p.Caption);
                        }
                        else if (p.Memo)
                        {
                            // Memo parameters store the value after Common.ConvertToNormalText.
                            string temp = Common.ConvertToNormalText(Convert.ToString(value));
                            p.BaseValue.Value = temp;
                        }
                        else
                        {
                            p.BaseValue.Value = value;
                        }
                        return "";
                    }
                }
            }
            return string.Format("Couldnt find any parameter with caption '{0}'", parameterCaption);
        }

        public string SetParameter(string parameterName, object value, bool underLayingObject)
        {

            // Finds the parameter by exact ExpertWord and writes BaseValue.Value directly, with no
            // image, stream or enum conversion. A null value returns "" without any change.
            foreach (Parameter p in Parameters)
            {
                if (p.ExpertWord == parameterName)
                {
                    if (value == null)
                        return "";
                    else
                        p.BaseValue.Value = value;
                    return "";
                }
            }
            return "No such parameter.";
        }
        /// <summary>
        /// Get the value which was set to a parameter.
        /// </summary>
        /// <param name="parameterName"></param>
        /// <returns></returns>
        public object GetParameter(string parameterName)
        {
            // Matches on Name without regard to case and returns the raw BaseValue.Value, or null
            // when no parameter matches.
            foreach (Parameter p in Parameters)
            {
                if (p.Name.ToLower().Equals(parameterName.ToLower()))
                {
                    return p.BaseValue.Value;
                }
            }
            return null;
        }
        public object GetParameter(string parameterName, bool underLayingObject)
        {
            // The parameter's Value is treated as a resource key. The task package is checked
            // first; otherwise the resource file at ResourceFilePath is opened read-only and
            // closed in finally. BinaryData parameters yield a stream, all other types an Image,
            // and a key found in neither place yields null.
            object obj = Parameters[parameterName].Value;
            if (obj != null)
            {
                if (ParentTask.GetTaskPackage().IsItemExists(obj.ToString()))
                {
                    if (Parameters[parameterName].Type == BaseObjectsTypes.BinaryData)
                        return ParentTask.GetTaskPackage().GetImageSteam(obj.ToString());
                    else
                        return ParentTask.GetTaskPackage().GetImage(obj.ToString());
                }
                else
                {
                    ResourcePackage package = new ResourcePackage();
                    try
                    {
                        package.OpenPackage(ParentTask.ResourceFilePath, FileAccess.Read, FileShare.Read);
                        if (package.IsItemExists(obj.ToString()))
                        {
                            if (Parameters[parameterName].Type == BaseObjectsTypes.BinaryData)
                                return package.GetImageSteam(obj.ToString());
                            else
                            {
                                Image boundImage = package.GetImage(obj.ToString());
                                return boundImage;
                            }
                        }
                    }
                    finally
                    {
                        package.ClosePackage();
                    }
                }
            }
            return null;
        }
        #endregion

        #region Static Methods
        public static ICommand Create(ITask task, string expertViewPath)
        {
            // Builds a command from the definition at the given path. Group comes from the
            // definition's QualifiedName, and ExpertWord is set to the caption.
            Command command = new Command(task, "", "");
            UiNode commadExpert = Common.MyXmlMap.FindCommandByPath(expertViewPath);
            if (commadExpert != null)
            {
                command.Group = commadExpert.QualifiedName;
                command.API = commadExpert.ApiName;
                command.Name = commadExpert.Name;
                command.Caption = commadExpert.Caption;
                command.ImageIndex = commadExpert.ImageId;
                command.allowSnap = commadExpert.Snapshot;
                command.ExpertWord = commadExpert.Caption;
                command.EventData = commadExpert.EventData;
                command.ParentTask = (Task)task;
                // A parameter collection is created only when the definition has parameters, and
                // it includes the parameters of every nested switch branch.
                if (commadExpert.Parameters != null)
                {
                    command.Parameters = new ParameterCollection(command);
                    foreach (BaseObject parameterExpert in commadExpert.Parameters)
                    {
                        command.Parameters.AddFromDefinition(parameterExpert);
                        if (parameterExpert.Switches != null)
                        {
                            foreach (ParameterNode validationExpert in parameterExpert.Switches)
                            {
                                command.LoadChildValidation(validationExpert);
                            }
                        }
                    }
                }
            }
            else if (!string.IsNullOrEmpty(expertViewPath))
            {
                command.Group = expertViewPath.Split('.')[0];
            }
            return command;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// The API depends on Group, the name and the current parameter values through
        /// ParameterResolver, so it may change whenever a parameter changes.
        /// </summary>
        public string GetAPI()
        {
            ParameterResolver filter = new ParameterResolver();
            return filter.ResolveParameter(Group, name, parameters);
        }
        /// <summary>
        /// A non-empty result overrides the whole template composition in the EventData getter.
        /// </summary>
        public string GetCustomEventData(bool bReadableEventData = false)
        {
            CommandDescriber filter = new CommandDescriber();
            return filter.DescribeCommand(this, bReadableEventData);

        }
        private string CorrectCommandData(string data)
        {
            // Only for group "aawindows", compared without regard to case: every "n." is removed.
            // For example, "n.Click" becomes "Click".
            if (Group.ToLower().Equals("aawindows"))
            {
                return data.Replace("n.", "");
            }
            return data;
        }

        #endregion

        #region Clone

        /// <summary>
        /// Only the fields assigned below are carried over. The parameters are cloned and
        /// re-parented to the new command, so editing the copy leaves the original's parameters
        /// untouched.
        /// </summary>
        public Command Clone()
        {
            Command command = new Command(parentTask, group, name);
            command.staticId = this.staticId;
            command.group = this.group;
            command.name = this.name;
            command.caption = this.caption;
            command.description = this.description;
            command.api = this.api;
            command.expertWord = this.expertWord;
            command.hasBreakPoint = this.hasBreakPoint;
            command.hasSnapPoint = this.hasSnapPoint;
            command.isDisabled = this.isDisabled;
            command.fileEventData = this.fileEventData;
            // This requires a non-null parameter collection on the source command.
            command.parameters = this.parameters.Clone();
            if (command.autoUpdatedParameters != null)
                command.autoUpdatedParameters.Clear();
            command.parentTask = this.parentTask;
            command.parameterValue = this.parameterValue;
            command.eventData = this.eventData;
            command.groupExpert = this.groupExpert;
            command.allowSnap = this.allowSnap;
            command.customEventData = this.customEventData;
            command.imageIndex = this.imageIndex;
            foreach (Parameter p in command.parameters)
            {
                p.ParentCommand = command;
            }
            return command;
        }
        #endregion


        /// <summary>
        /// Recomputes API, then walks the definition and keeps only the existing Parameter objects
        /// reached through the switch branches that match the current values, in definition order.
        /// Parameters from inactive branches are dropped. When no definition is found, the
        /// collection ends up empty.
        /// </summary>
        internal void RebuildParameters()
        {
            this.API = GetAPI();
            UiNode expert = Common.MyXmlMap.FindCommand(this.group, this.API);
            autoUpdatedParameters = new List<Parameter>();
            if (expert != null && expert.Parameters != null)
            {
                foreach (BaseObject pe in expert.Parameters)
                {
                    ParameterExpertRelatedUpdate(pe);
                }
            }
            // The kept objects are reinserted, so their values survive; only the membership and
            // order change.
            this.parameters.Clear();
            foreach (Parameter p in autoUpdatedParameters)
            {
                this.parameters.Add(p);
            }
        }
        /// <summary>
        /// Returns the event-data fragment for one definition parameter, using the value of the
        /// command parameter with the same name. A missing parameter gives the ParameterNotExists
        /// text in place of a fragment.
        /// </summary>
        private string ReserveTokenParameterValue(BaseObject pe)
        {

            if (pe.EventData.Trim().Length >= 0)
            {
                IParameter parameter = Parameters[pe.Name];
                if (parameter == null)
                    return Resources.ParameterNotExists;
                if (pe.Switches != null)
                {
                    // The first switch wins if its Value equals the parameter value without regard
                    // to case, or if it is "*". When no switch matches, the loop ends and the
                    // definition's EventData is returned unformatted.
                    for (int i = 0; i < pe.Switches.Count; i++)
                    {

                        if (pe.Switches[i].Value.ToUpper().Equals(parameter.Value.ToString().ToUpper())
                            || pe.Switches[i].Value.Equals("*"))
                        {
                            parameterValue = pe.Switches[i].GetEventData();
                            if (pe.Switches[i].GetParameters() != null)
                            {
                                // Child fragments are resolved recursively before the branch's own
                                // data is filled in.
                                foreach (BaseObject peChild in pe.Switches[i].GetParameters())
                                {
                                    peChild.EventData = ReserveTokenParameterValue(peChild);
                                }
                                string data = pe.Switches[i].GetEventData();
                                if (!string.IsNullOrEmpty(data))
                                {
                                    // Replaces the placeholders "[{0}]" through "[{29}]" with the
                                    // fragment of the child whose Index matches; higher indexes
                                    // stay as they are. For example, data "x[{0}]y" with child 0
                                    // fragment "A" becomes "xAy", and with EventData "run({0})"
                                    // the result is "run(xAy)".
                                    for (int expertMarks = 0; expertMarks < 30; expertMarks++)
                                    {
                                        for (int j = 0; j < pe.Switches[i].GetParameters().Count; j++)
                                        {

                                            if (pe.Switches[i].GetParameters()[j].Index.Equals(expertMarks.ToString()))
                                            {
                                                data = data.Replace("[{" + expertMarks.ToString() + "}]", pe.Switches[i].GetParameters()[j].EventData);
                                                break;
                                            }
                                        }
                                    }
                                }
                                parameterValue = string.Format(pe.EventData, data);
                                return parameterValue;
                            }
                            else if (pe.Switches[i].Value.Equals("*") && pe.Switches[i].Text.Equals("{}"))
                            {
                                parameterValue = string.Format(parameterValue, parameter.Value);
                            }
                            else
                            {
                                parameterValue = string.Format(parameterValue, pe.Switches[i].Text);
                            }
                            // The branch result is wrapped in the definition's EventData. It is
                            // then formatted once more with the parameter value, and if that
                            // formatting throws, the unformatted text is kept. For example, data
                            // "mode={0}", Text "fast" and EventData "opt {0}" give "opt
                            // mode=fast".
                            parameterValue = string.Format(pe.EventData, parameterValue);
                            string location;
                            try
                            {
                                location = string.Format(parameterValue, parameter.Value);
                            }
                            catch
                            {
                                location = parameterValue;
                            }

                            return location;
                        }
                    }
                }
                else
                {
                    // Without switches, boolean values are normalised: "true" or "yes" in any case
                    // becomes "true", and anything else becomes "false".
                    if (parameter.Type == BaseObjectsTypes.Boolean)
                    {
                        if (parameter.Value.ToString().ToLower().Equals("true") || parameter.Value.ToString().ToLower().Equals("yes"))
                            return string.Format(pe.EventData, "true");
                        else
                            return string.Format(pe.EventData, "false");
                    }
                    else
                    {
                        return string.Format(pe.EventData, parameter.Value);
                    }
                }
            }
            return pe.EventData;
        }
        private string[] GetTokensInExpertData(string data)
        {
            // The pattern matches only single-digit tokens, so "{10}" is not collected. When
            // nothing matches, the result is an empty array.
            MatchCollection matches = Regex.Matches(data, "{[0-9]}");
            if (matches != null)
            {
                string[] marks = new string[matches.Count];
                for (int i = 0; i < matches.Count; i++)
                {
                    marks[i] = matches[i].Value;
                }
                return marks;
            }
            return null;
        }

        /// <summary>
        /// Adds the first existing parameter whose Name equals the definition's, then descends only
        /// into the first switch branch matching the value of the most recently added parameter.
        /// Through recursion, this collects the parameters of every active branch.
        /// </summary>
        private void ParameterExpertRelatedUpdate(BaseObject pe)
        {
            foreach (Parameter p in parameters)
            {
                if (p.Name.Equals(pe.Name))
                {
                    autoUpdatedParameters.Add(p);
                    break;
                }
            }
            if (pe.Switches != null)
            {
                string parameterValue = autoUpdatedParameters[autoUpdatedParameters.Count - 1].BaseValue.Value.ToString();
                for (int i = 0; i < pe.Switches.Count; i++)
                {
                    if (pe.Switches[i].Value.ToUpper() == parameterValue.ToUpper()
                        || pe.Switches[i].Value.Equals("*"))
                    {
                        if (pe.Switches[i].GetParameters() != null)
                        {
                            foreach (BaseObject childParameter in pe.Switches[i].GetParameters())
                            {
                                ParameterExpertRelatedUpdate(childParameter);
                            }
                        }
                        break;
                    }

                }
            }
        }

        /// <summary>
        /// Adds the parameters of a switch branch and all of their nested branches, whatever the
        /// current values are. RebuildParameters later trims them to the active branches.
        /// </summary>
        private void LoadChildValidation(ParameterNode validationExpert)
        {
            if (validationExpert != null)
            {
                if (validationExpert.GetParameters() != null)
                {
                    foreach (BaseObject parameterExpert in validationExpert.GetParameters())
                    {
                        parameters.AddFromDefinition(parameterExpert);
                        if (parameterExpert.Switches != null)
                        {
                            foreach (ParameterNode valuationExpert in parameterExpert.Switches)
                            {
                                LoadChildValidation(valuationExpert);
                            }
                        }
                    }
                }
            }
        }
        public string Validate()
        {
            string feedBack = "";
            if (parameters != null)
            {
                // Rebuilding comes first, so validation sees only active-branch parameters, and
                // the command's collection stays trimmed afterwards. The first non-blank message
                // from a parameter is returned.
                this.RebuildParameters();
                foreach (IParameter p in parameters)
                {
                    feedBack = p.Validate();
                    if (feedBack.Trim().Length > 0)
                    {
                        return feedBack;
                    }
                }
            }
            bool bvalidName = false;
            string[] validGroupNames = new string[]{
                Common.MyXmlMap.GroupExpert_AAAgents,
                Common.MyXmlMap.GroupExpert_AAExpAssembly ,
                Common.MyXmlMap.GroupExpert_AAMatlab ,
                Common.MyXmlMap.GroupExpert_AAOffice ,
            Common.MyXmlMap.GroupExpert_AASystem,
                Common.MyXmlMap.GroupExpert_AAWindows};
            // A blank group passes, and so does a group with a non-blank name. A group with a
            // blank name passes only if it matches one of the listed group names without regard to
            // case; otherwise the resource failure message is returned.
            if (group.Trim().Length > 0)
            {
                if (name.Trim().Length.Equals(0))
                {
                    foreach (string gname in validGroupNames)
                    {
                        if (gname.ToLower().Equals(group.ToLower()))
                        {
                            bvalidName = true;
                            break;
                        }
                    }
                }
                else
                    bvalidName = true;

            }
            else
                bvalidName = true;
            if (!bvalidName)
            {
                feedBack = Resources.CommandValidationFailBecauseNOTselectCommandtoExecute;
            }
            // Returns "" when every check passes.
            return feedBack;
        }

        #region SnapPointProcess methods
        #region Get Image

        public Stream GetImageStream(string parameterName, bool underLayingObject)
        {

            // Same lookup order as the GetParameter overload that takes underLayingObject, but it
            // always returns a stream, whatever the parameter type. It returns null when the key
            // is in neither place.
            object obj = Parameters[parameterName].Value;
            if (obj != null)
            {
                if (ParentTask.GetTaskPackage().IsItemExists(obj.ToString()))
                {
                    return ParentTask.GetTaskPackage().GetImageSteam(obj.ToString());
                }
                else
                {
                    ResourcePackage package = new ResourcePackage();
                    try
                    {
                        package.OpenPackage(ParentTask.ResourceFilePath, FileAccess.Read, FileShare.Read);
                        if (package.IsItemExists(obj.ToString()))
                        {
                            return package.GetImageSteam(obj.ToString());
                        }
                    }
                    finally
                    {
                        package.ClosePackage();
                    }
                }
            }
            return null;
        }
        public Stream GetSnapImageStream()
        {
            try
            {
                // Reads the stream only for snap-enabled commands with parameters; any exception,
                // including a missing parameter, yields null.
                if (allowSnap&&Parameters != null)
                {
                    return GetImageStream(snapImageParameterName,true);
                }
            }
            catch
            {
                return null;
            }
            return null;
        }
        /// <summary>
        /// Name of the parameter that holds the snapshot image, shared by GetSnapImageStream and
        /// GetSnapImage.
        /// </summary>
        const string snapImageParameterName = "ImageBITT";
        public Image GetSnapImage()
        {
            try
            {
                if (allowSnap && Parameters != null)
                {
                    // The resource is cast to Image; a failed cast or lookup is caught and yields
                    // null.
                    object obj = GetParameter(snapImageParameterName, true);
                    if (obj != null)
                    {
                        return (Image)obj;
                    }
                }
            }
            catch
            {
                return null;
            }
            return null;
        }
        public Indicator GetWindowIndicator(WindowStructure window)
        {
            // Requires ParentTask to be set, since the indicator comes from the parent task's
            // window collection.
            return ParentTask.Windows.GetIndicator(window);
        }
        #endregion

        #endregion
    }
}
