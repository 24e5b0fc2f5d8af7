/*
 * Saves and loads an automation task as an XML file, and defines the small serializable types that
 * task requests carry: authorization and POST parameters, correlation variables, and extraction
 * and substitution rules. To save, call Initialize, then ProcessCommands, ProcessVariables and
 * ProcessWindows, then SaveDocument. Each Process method builds one section element, lets each
 * item write itself into it, and passes the section through XmlConfigReader for encryption and a
 * checksum before attaching it to the parent; SaveDocument then writes the file. To load, call
 * LoadDocument, then LoadCommands, LoadVariables and LoadWindows, which find their section under
 * the root, compare its checksum with one the caller supplies, decrypt it and rebuild the item
 * objects. These methods share the one Document field and mostly report problems as returned
 * message strings, where an empty string means success; each type here checks its license in a
 * static constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

#region "Toolbox/XmlGenerator.cs"
namespace TaskFileStorage
{
    /// <summary>
    /// Holds one XmlDocument at a time for a task file. The save and load paths mirror each other
    /// by section name: ProcessCommands creates its element from string-table index 64284 and
    /// LoadCommands looks it up under the root by that same index, and likewise 64328 for variables
    /// and 64360 for windows.
    /// </summary>
    [LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
    internal class TaskFileStore
    {
        /// <summary>
        /// Shared by every builder and loader. It is null before Initialize or LoadDocument, after
        /// CloseDocument, and after LoadDocument with an empty path. CreateElement, AppendNode and
        /// AddAttribute do nothing while it is null, but AddChildElement and the Load methods
        /// dereference it directly.
        /// </summary>
        internal XmlDocument Document;
        /// <summary>
        /// This is where SaveDocument writes, and only Initialize sets it. LoadDocument leaves it
        /// unchanged, so the Load error messages show the path given to Initialize, not the file
        /// that was actually read.
        /// </summary>
        private string _filePath;
        private string _identifier;
        /// <summary>
        /// When true, a checksum mismatch no longer fails a load. LoadVariables and LoadWindows
        /// also accept a section that DecryptNodeContent returns as null, and finish with an empty
        /// collection. A section absent from the file is still an error, and LoadCommands still
        /// rejects a null decryption.
        /// </summary>
        internal bool AllowMissingNodes;
        internal List<Licensing2.LicenseInfo> Items;
        /// <summary>
        /// Leaves the store with an empty path and no document, so Initialize or LoadDocument must
        /// run before any builder or loader does real work.
        /// </summary>
        public TaskFileStore(string identifier)
        {
            this._filePath = "";
            this._identifier = "";
            if (this.Items == null)
            {
                this.Items = new List<Licensing2.LicenseInfo>();
            }
            this.Items.Clear();
            this._identifier = identifier;
        }
        /// <summary>
        /// Replaces any current document with a new empty one and records the save path. Calling it
        /// after LoadDocument therefore discards what was read. The returned string is the empty
        /// success result.
        /// </summary>
        internal string Initialize(string filePath, Encoding encoding)
        {
            string result = "";
            this._filePath = filePath;
            this.Document = new XmlDocument();
            return result;
        }
        /// <summary>
        /// Builds the commands section. If an item returns a non-empty result, that message comes
        /// back at once: the remaining commands are not written and the section is never attached
        /// to the parent. A null collection adds nothing and returns the empty result; an empty
        /// collection still produces a section with no children.
        /// </summary>
        internal string ProcessCommands(Automation.Core.TaskModel.CommandCollection commands, XmlNode parent)
        {
            string result = string.Empty;
            XmlNode node;
            if (commands != null)
            {
                node = this.CreateElement(Integrity.StringTable.eP6ceQ9J7g(64284));
                foreach (object command in commands)
                {
                    // The dispatch compares exact runtime types, so a subclass of one of these
                    // three falls to the last branch. That branch casts to Command, which throws
                    // InvalidCastException for any other type. Each writer must pair with the
                    // reader that LoadCommands picks: WriteCommandXml with ReadCommandXml,
                    // SaveToNode with LoadFromNode, and SaveToXml with LoadFromXml.
                    if (command.GetType().Equals(typeof(Automation.Core.TaskModel.RequestModel.Request)))
                    {
                        result = ((Automation.Core.TaskModel.RequestModel.Request)command).WriteCommandXml(this, node);
                    }

                    else if (command.GetType().Equals(typeof(Automation.Core.TaskModel.RequestModel.WebSocketRequest)))
                    {
                        result = ((Automation.Core.TaskModel.RequestModel.WebSocketRequest)command).SaveToNode(this, node);
                    }

                    else if (command.GetType().Equals(typeof(Automation.Core.TaskModel.RequestModel.WebSocketResponse)))
                    {
                        result = ((Automation.Core.TaskModel.RequestModel.WebSocketResponse)command).SaveToXml(this, node);
                    }

                    else
                    {
                        result = ((Automation.Core.TaskModel.CommandModel.Command)command).SaveToXml(this, node);
                    }

                    if (!string.IsNullOrEmpty(result))
                    {
                        return result;
                    }
                }

                // Encryption runs before StoreChecksum, so the checksum is taken from the section
                // in the form EncryptNodeContent leaves it. The loaders match this by calling
                // ComputeChecksum before DecryptNodeContent, so keep the order the same on both
                // sides.
                XmlConfig.XmlConfigReader.EncryptNodeContent(node);
                // The checksum is handed to the parent rather than kept inside the section, and it
                // is stored before the section is attached.
                XmlConfig.XmlConfigReader.StoreChecksum(parent, node);
                this.AppendNode(parent, node);
            }

            return result;
        }

        /// <summary>
        /// Works like ProcessCommands, except that every item goes through Variable.SaveToXml. The
        /// first non-empty result from an item ends the build and is returned, and nothing is
        /// attached.
        /// </summary>
        internal string ProcessVariables(Automation.Core.TaskModel.VariableModel.VariableCollection variables, XmlNode parent)
        {
            string result = "";
            XmlNode node;
            if (variables != null)
            {
                node = this.CreateElement(Integrity.StringTable.eP6ceQ9J7g(64328));
                foreach (Automation.Core.TaskModel.VariableModel.Variable variable in variables)
                {
                    result = variable.SaveToXml(this, node);
                    if (!string.IsNullOrEmpty(result))
                    {
                        return result;
                    }
                }

                XmlConfig.XmlConfigReader.EncryptNodeContent(node);
                XmlConfig.XmlConfigReader.StoreChecksum(parent, node);
                this.AppendNode(parent, node);
            }

            return result;
        }

        /// <summary>
        /// Follows the same pattern for windows. A failing window's message is returned early, so
        /// reaching the end means every window wrote successfully and the empty result is correct.
        /// </summary>
        internal string ProcessWindows(Automation.Core.TaskModel.WindowModel.WindowCollection windows, XmlNode parent)
        {
            string result = "";
            XmlNode node;
            if (windows != null)
            {
                node = this.CreateElement(Integrity.StringTable.eP6ceQ9J7g(64360));
                foreach (Automation.Core.TaskModel.WindowModel.TaskWindow window in windows)
                {
                    result = window.SaveToNode(this, node);
                    if (!string.IsNullOrEmpty(result))
                    {
                        return result;
                    }
                }

                XmlConfig.XmlConfigReader.EncryptNodeContent(node);
                XmlConfig.XmlConfigReader.StoreChecksum(parent, node);
                this.AppendNode(parent, node);
            }

            return "";
        }

        /// <summary>
        /// Encrypts the child of the root found by string-table index 64386 and then writes the
        /// whole document to the path from Initialize. That index differs from the three section
        /// indices, whose contents were already encrypted by the Process methods. DocumentElement
        /// must exist at this point. Exceptions from Save are not caught here, and an existing file
        /// at that path is overwritten.
        /// </summary>
        internal void SaveDocument()
        {
            XmlConfig.XmlConfigReader.EncryptNodeContent((this.Document.DocumentElement)[Integrity.StringTable.eP6ceQ9J7g(64386)]);
            this.Document.Save(this._filePath);
        }

        /// <summary>
        /// Creates a namespace-free element that belongs to Document but is not yet in the tree. It
        /// returns null when there is no document.
        /// </summary>
        internal XmlNode CreateElement(string name)
        {
            if (this.Document != null)
            {
                return this.Document.CreateNode(XmlNodeType.Element, name, null);
            }

            return null;
        }

        /// <summary>
        /// Attaches child under parent and silently does nothing without a document. Both nodes
        /// must belong to Document, or AppendChild throws ArgumentException.
        /// </summary>
        internal void AppendNode(XmlNode parent, XmlNode child)
        {
            if (this.Document != null)
            {
                parent.AppendChild(child);
            }
        }

        /// <summary>
        /// If an attribute with this name already exists, it is left untouched, so the first value
        /// written wins. For example, AddAttribute(n, "id", "1") followed by AddAttribute(n, "id",
        /// "2") leaves id="1".
        /// </summary>
        internal void AddAttribute(XmlNode node, string name, string value)
        {
            if (this.Document != null)
            {
                if (node.Attributes != null && node.Attributes.Count > 0 && node.Attributes[name] != null)
                {
                    return;
                }

                XmlAttribute attribute = this.Document.CreateAttribute(name);
                attribute.InnerText = value;
                node.Attributes.Append(attribute);
            }
        }

        /// <summary>
        /// Setting InnerText replaces all of the node's children with a single text node.
        /// Characters that are special in XML are escaped when the document is written.
        /// </summary>
        internal void SetText(XmlNode node, string text)
        {
            node.InnerText = text;
        }

        /// <summary>
        /// Creates, fills and appends the child in one step. Unlike CreateElement and AppendNode it
        /// has no null guard, so it throws NullReferenceException when Document is null.
        /// </summary>
        internal void AddChildElement(XmlNode parent, string name, string value)
        {
            XmlNode child = this.Document.CreateNode(XmlNodeType.Element, name, null);
            child.InnerText = value;
            parent.AppendChild(child);
        }

        /// <summary>
        /// Parses a file into a fresh document and returns the empty string on success or a message
        /// on failure. An empty or null path leaves Document null and returns a string-table
        /// message without touching the disk. When parsing throws, Document is left as the new
        /// empty XmlDocument rather than null.
        /// </summary>
        public string LoadDocument(string filePath)
        {
            try
            {
                if (this.Document != null)
                {
                    this.Document = null;
                }

                if (string.IsNullOrEmpty(filePath))
                {
                    return Integrity.StringTable.eP6ceQ9J7g(64420);
                }

                this.Document = new XmlDocument();
                // A null resolver stops the parser from fetching external resources that the file
                // refers to, such as DTDs and external entities.
                this.Document.XmlResolver = null;
                // Keeps whitespace text nodes exactly as they appear in the file instead of
                // dropping insignificant whitespace.
                this.Document.PreserveWhitespace = true;
                this.Document.Load(filePath);

                return "";
            }

            catch
            {
                // The exception detail is discarded. The format receives the lower-cased
                // application name as its first argument and the path as its second, so an
                // ApplicationName of "MyApp" is passed as "myapp".
                return string.Format(Integrity.StringTable.eP6ceQ9J7g(64492), Automation.Core.Shared.EnvironmentVariables.ApplicationName.ToLower(), filePath);
            }
        }

        /// <summary>
        /// Rebuilds commands from the commands section after checking it against the caller's
        /// checksum. The collection is cleared first, so a checksum or section error leaves it
        /// empty, and a failing item leaves only the commands read before that item. Any exception,
        /// including one caused by a null Document, is logged with a prefix and its message is
        /// returned.
        /// </summary>
        public string LoadCommands(Automation.Core.TaskModel.CommandCollection commands, string checksum)
        {
            try
            {
                string result = "";
                commands.Clear();
                // The string indexer returns the first child element of the root with that name,
                // or null if there is none; later elements with the same name are ignored.
                XmlNode node = this.Document.DocumentElement[Integrity.StringTable.eP6ceQ9J7g(64284)];
                if (node != null)
                {
                    // A mismatch fails the load unless AllowMissingNodes is set; in that case the
                    // section is decrypted and read as usual.
                    if (!XmlConfig.XmlConfigReader.ComputeChecksum(node).Equals(checksum) && !this.AllowMissingNodes)
                    {
                        return string.Format(Integrity.StringTable.eP6ceQ9J7g(64696), Automation.Core.Shared.EnvironmentVariables.ApplicationName.ToLower());
                    }

                    node = XmlConfig.XmlConfigReader.DecryptNodeContent(node);
                    if (node != null)
                    {
                        foreach (XmlNode child in node.ChildNodes)
                        {
                            if (child != null)
                            {
                                // The GRP attribute, read with an empty default, chooses the
                                // class. A child whose value matches none of the three looked-up
                                // values becomes a plain Command. Each object is created with the
                                // collection's ParentTask and two empty strings, then fills itself
                                // from the node and is added only when its reader returns an empty
                                // result.
                                if (XmlConfig.XmlConfigReader.GetStringAttribute(child, Automation.Core.Shared.Enums.CommandAttribs.GRP.ToString(), "").Equals(Integrity.StringTable.eP6ceQ9J7g(64892)))
                                {
                                    Automation.Core.TaskModel.RequestModel.Request request = new Automation.Core.TaskModel.RequestModel.Request(commands.ParentTask, "", "");
                                    result = request.ReadCommandXml(child);
                                    if (!string.IsNullOrEmpty(result))
                                    {
                                        return result;
                                    }

                                    commands.Add(request);
                                }

                                else if (XmlConfig.XmlConfigReader.GetStringAttribute(child, Automation.Core.Shared.Enums.CommandAttribs.GRP.ToString(), "").Equals(Integrity.StringTable.eP6ceQ9J7g(64918)))
                                {
                                    Automation.Core.TaskModel.RequestModel.WebSocketRequest webSocketRequest = new Automation.Core.TaskModel.RequestModel.WebSocketRequest(commands.ParentTask, "", "");
                                    result = webSocketRequest.LoadFromNode(child);
                                    if (!string.IsNullOrEmpty(result))
                                    {
                                        return result;
                                    }

                                    commands.Add(webSocketRequest);
                                }

                                else if (XmlConfig.XmlConfigReader.GetStringAttribute(child, Automation.Core.Shared.Enums.CommandAttribs.GRP.ToString(), "").Equals(Integrity.StringTable.eP6ceQ9J7g(64954)))
                                {
                                    Automation.Core.TaskModel.RequestModel.WebSocketResponse webSocketResponse = new Automation.Core.TaskModel.RequestModel.WebSocketResponse(commands.ParentTask, "", "");
                                    result = webSocketResponse.LoadFromXml(child);
                                    if (!string.IsNullOrEmpty(result))
                                    {
                                        return result;
                                    }

                                    commands.Add(webSocketResponse);
                                }

                                else
                                {
                                    Automation.Core.TaskModel.CommandModel.Command command = new Automation.Core.TaskModel.CommandModel.Command(commands.ParentTask, "", "");
                                    result = command.LoadFromXml(child);
                                    if (!string.IsNullOrEmpty(result))
                                    {
                                        return result;
                                    }

                                    commands.Add(command);
                                }
                            }
                        }
                    }

                    else
                    {
                        // The section exists but decryption returned null. LoadCommands treats
                        // this as an error even when AllowMissingNodes is set.
                        return string.Format(Integrity.StringTable.eP6ceQ9J7g(64992), Automation.Core.Shared.EnvironmentVariables.ApplicationName.ToLower(), this._filePath);
                    }
                }

                else
                {
                    // No section of that name under the root. This is an error regardless of
                    // AllowMissingNodes.
                    return string.Format(Integrity.StringTable.eP6ceQ9J7g(65104), Automation.Core.Shared.EnvironmentVariables.ApplicationName.ToLower(), this._filePath);
                }

                return "";
            }

            catch (Exception ex)
            {
                // The log entry gets a fixed prefix from the string table, and the caller receives
                // the bare exception message.
                Automation.Core.Shared.Common.Log(Integrity.StringTable.eP6ceQ9J7g(65216) + ex.Message);
                return ex.Message;
            }
        }

        /// <summary>
        /// Applies the same section lookup and checksum rule as LoadCommands. Variable.Load returns
        /// the object itself rather than a message, so there is no per-item failure string, and
        /// anything it throws is caught below. A null decryption counts as success with an empty
        /// collection when AllowMissingNodes is set.
        /// </summary>
        public string LoadVariables(Automation.Core.TaskModel.VariableModel.VariableCollection variables, string checksum)
        {
            try
            {
                variables.Clear();
                XmlNode node = this.Document.DocumentElement[Integrity.StringTable.eP6ceQ9J7g(64328)];
                if (node != null)
                {
                    if (!XmlConfig.XmlConfigReader.ComputeChecksum(node).Equals(checksum) && !this.AllowMissingNodes)
                    {
                        return string.Format(Integrity.StringTable.eP6ceQ9J7g(65358), Automation.Core.Shared.EnvironmentVariables.ApplicationName.ToLower());
                    }

                    node = XmlConfig.XmlConfigReader.DecryptNodeContent(node);
                    if (node != null)
                    {
                        foreach (XmlNode child in node.ChildNodes)
                        {
                            if (child != null)
                            {
                                Automation.Core.TaskModel.VariableModel.IVariable variable = Automation.Core.TaskModel.VariableModel.Variable.Load(variables.ParentTask, child);
                                variables.Add(variable);
                            }
                        }
                    }

                    else if (!this.AllowMissingNodes)
                    {
                        return string.Format(Integrity.StringTable.eP6ceQ9J7g(65554), Automation.Core.Shared.EnvironmentVariables.ApplicationName.ToLower());
                    }
                }

                else
                {
                    return string.Format(Integrity.StringTable.eP6ceQ9J7g(65750), Automation.Core.Shared.EnvironmentVariables.ApplicationName.ToLower(), this._filePath);
                }

                return "";
            }

            catch (Exception ex)
            {
                Automation.Core.Shared.Common.Log(Integrity.StringTable.eP6ceQ9J7g(65862) + ex.Message);
                return ex.Message;
            }
        }

        /// <summary>
        /// Reads windows the same way. Each child feeds a new TaskWindow through Load, and a
        /// non-empty result stops the loop and is returned, leaving the earlier windows in the
        /// collection. A null decryption is tolerated under AllowMissingNodes, as in LoadVariables.
        /// </summary>
        public string LoadWindows(Automation.Core.TaskModel.WindowModel.WindowCollection windows, string checksum)
        {
            try
            {
                string result = "";
                windows.Clear();
                XmlNode node = this.Document.DocumentElement[Integrity.StringTable.eP6ceQ9J7g(64360)];
                windows.Clear();
                if (node != null)
                {
                    if (!XmlConfig.XmlConfigReader.ComputeChecksum(node).Equals(checksum) && !this.AllowMissingNodes)
                    {
                        return string.Format(Integrity.StringTable.eP6ceQ9J7g(66000), Automation.Core.Shared.EnvironmentVariables.ApplicationName.ToLower());
                    }

                    node = XmlConfig.XmlConfigReader.DecryptNodeContent(node);
                    if (node != null)
                    {
                        foreach (XmlNode child in node.ChildNodes)
                        {
                            if (child != null)
                            {
                                Automation.Core.TaskModel.WindowModel.TaskWindow window = new Automation.Core.TaskModel.WindowModel.TaskWindow();
                                result = window.Load(child);
                                if (!string.IsNullOrEmpty(result))
                                {
                                    return result;
                                }

                                windows.Add(window);
                            }
                        }
                    }

                    else if (!this.AllowMissingNodes)
                    {
                        return string.Format(Integrity.StringTable.eP6ceQ9J7g(66196), Automation.Core.Shared.EnvironmentVariables.ApplicationName.ToLower());
                    }
                }

                else
                {
                    return string.Format(Integrity.StringTable.eP6ceQ9J7g(66392), Automation.Core.Shared.EnvironmentVariables.ApplicationName.ToLower(), this._filePath);
                }

                return "";
            }

            catch (Exception ex)
            {
                Automation.Core.Shared.Common.Log(Integrity.StringTable.eP6ceQ9J7g(66504) + ex.Message);
                return ex.Message;
            }
        }

        /// <summary>
        /// Drops only the document reference and keeps the path. Builders then do nothing, loaders
        /// return an exception message, and SaveDocument throws until Initialize or LoadDocument
        /// runs again.
        /// </summary>
        public void CloseDocument()
        {
            this.Document = null;
        }

        /// <summary>
        /// Runs once, before the type is first used, and asks LicenseManager to validate a license
        /// through the provider named on the class. If validation throws, the runtime wraps the
        /// exception in TypeInitializationException and the type stays unusable for the rest of the
        /// application domain.
        /// </summary>
        static TaskFileStore()
        {
            LicenseManager.Validate(typeof(TaskFileStore));
        }
    }
}

#endregion

#region "Toolbox/AuthorizationParameter.cs"
namespace Automation.Core.TaskModel.RequestModel
{
    /// <summary>
    /// Represents an authorization parameter
    /// </summary>
    [Serializable]
    [LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
    public class AuthorizationParameter
    {
        private string _Name;
        private string _Value;

        /// <summary>
        /// Constructor
        /// </summary>
        public AuthorizationParameter()
        {
        }

        /// <summary>
        /// Initiates a new Authorization Parameter object with the given name and value
        /// </summary>
        public AuthorizationParameter(string name, string value)
        {
            // Assigns through the properties. Null is stored as given, since neither setter checks
            // its value.
            Name = name;
            Value = value;
        }

        /// <summary>
        /// Gets or Sets the name of the parameter
        /// </summary>
        public string Name
        {
            get
            {
                return _Name;
            }

            set
            {
                _Name = value;
            }
        }

        /// <summary>
        /// Gets or Sets the value of the parameter
        /// </summary>
        public string Value
        {
            get
            {
                return _Value;
            }

            set
            {
                _Value = value;
            }
        }

        /// <summary>
        /// Creates and returns a deep clone of the parameter
        /// </summary>
        public AuthorizationParameter Clone()
        {
            // Copies both strings into a new instance; strings are immutable, so later changes to
            // either object do not affect the other. functionReturnValue starts as null but is
            // overwritten before it is returned.
            AuthorizationParameter functionReturnValue = default(AuthorizationParameter);
            AuthorizationParameter p = new AuthorizationParameter();
            p.Name = Name;
            p.Value = Value;
            functionReturnValue = p;
            return functionReturnValue;
        }

        static AuthorizationParameter()
        {
            // Same one-time license check as TaskFileStore, applied to this type.
            LicenseManager.Validate(typeof(AuthorizationParameter));
        }
    }
}
#endregion

#region "Toolbox/GeneralCorrelationVariable.cs"
namespace Automation.Core.TaskModel.RequestModel
{
    /// <summary>
    /// Represents a custom general correlation variable
    /// </summary>
    [Serializable]
    [LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
    public class GeneralCorrelationVariable
    {
        /// <summary>
        /// Both fields are plain strings. The {%...-%} form described for Name is not checked
        /// anywhere here, so any value, including null, is accepted.
        /// </summary>
        private string _Parameter;
        private string _Name;

        /// <summary>
        /// Gets or Sets the name of the parameter
        /// </summary>
        public string Parameter
        {
            get
            {
                return _Parameter;
            }

            set
            {
                _Parameter = value;
            }
        }

        /// <summary>
        /// Gets or Sets the name of the variable
        /// <remarks>In the form of {%Data-%} where Data is the variable name</remarks>
        /// </summary>
        public string Name
        {
            get
            {
                return _Name;
            }

            set
            {
                _Name = value;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public GeneralCorrelationVariable()
        {
        }

        /// <summary>
        /// Instantiates a new general correlation parameter with the given parameter name and name
        /// </summary>
        public GeneralCorrelationVariable(string Parameter, string Name)
        {
            // The parameters have the same names as the properties and hide them, so this. is
            // needed to reach the properties; without it, each argument would simply be assigned
            // to itself.
            this.Parameter = Parameter;
            this.Name = Name;
        }

        /// <summary>
        /// Creates and returns a deep clone of this variable
        /// </summary>
        public GeneralCorrelationVariable Clone()
        {
            // Copies Parameter and Name into a new instance, giving two objects whose later edits
            // do not affect each other.
            GeneralCorrelationVariable functionReturnValue = default(GeneralCorrelationVariable);
            GeneralCorrelationVariable p = new GeneralCorrelationVariable();
            p.Parameter = Parameter;
            p.Name = Name;
            functionReturnValue = p;
            return functionReturnValue;
        }

        static GeneralCorrelationVariable()
        {
            // Same one-time license check, for this type.
            LicenseManager.Validate(typeof(GeneralCorrelationVariable));
        }
    }
}
#endregion

#region "Toolbox/Extraction.cs"
namespace Automation.Core.TaskModel.RequestModel
{
    /// <summary>
	/// Defines the extraction specific properties, defining variable name and key from which to extract
	/// </summary>
	[Serializable]
    [LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
    public class Extraction
    {
        /// <summary>
        /// Represents the possible extraction locations
        /// </summary>
        public enum ExtractionType : int
        {
            /// <summary>
            /// Represents a value extracted from Response Body
            /// </summary>
            ResponseBody,

            /// <summary>
            /// Represents a value extracted from Response Header
            /// </summary>
            ResponseHeader
        }

        private string _VariableName;
        /// <summary>
        /// An enum field starts at 0, which is ResponseBody, so a new Extraction reads from the
        /// response body until ExtractedFrom is set.
        /// </summary>
        private ExtractionType _ExtractedFrom;
        private string _ExtractionKey;

        /// <summary>
        /// Gets/Sets the name of the variable (without {%Variable-%})
        /// </summary>
        public string VariableName
        {
            get
            {
                return _VariableName;
            }

            set
            {
                _VariableName = value;
            }
        }

        /// <summary>
        /// Gets/Sets the location from which to extract the value e.g., In Response Body, In Response Header
        /// </summary>
        public ExtractionType ExtractedFrom
        {
            get
            {
                return _ExtractedFrom;
            }

            set
            {
                _ExtractedFrom = value;
            }
        }

        /// <summary>
        /// Gets/Sets the Key on basis of which the variable value needs to be extracted
        /// </summary>
        public string ExtractionKey
        {
            get
            {
                return _ExtractionKey;
            }

            set
            {
                _ExtractionKey = value;
            }
        }

        /// <summary>
        /// Clones an extraction instance and returns the clone
        /// </summary>
        public Extraction Clone()
        {
            // Copies the variable name, location and key; the enum is a value type and the strings
            // are immutable, so the clone is independent.
            Extraction functionReturnValue = default(Extraction);
            Extraction p = new Extraction();
            p.VariableName = VariableName;
            p.ExtractedFrom = ExtractedFrom;
            p.ExtractionKey = ExtractionKey;
            functionReturnValue = p;
            return functionReturnValue;
        }

        public Extraction()
        {
        }

        static Extraction()
        {
            // Same one-time license check, for this type.
            LicenseManager.Validate(typeof(Extraction));
        }
    }
}
#endregion

#region "Toolbox/Substitution.cs"
namespace Automation.Core.TaskModel.RequestModel
{
    /// <summary>
    /// Defines the substitution specific properties, defining variable name and key for substitution
    /// </summary>
    [Serializable]
    [LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
    public class Substitution
    {
        /// <summary>
        /// Represents the location where variable can be substituted
        /// </summary>
        public enum SubstitutionType
        {
            /// <summary>
            /// URL Parameters e.g., ?prm1=vble1&prm2={%Variable-%}&..
            /// </summary>
            [Description("URL Parameters")]
            URLParameters,

            /// <summary>
            /// POST Parameters - Name/Value as key/value pairs as entered in Request Text
            /// </summary>
            [Description("POST Parameters")]
            POSTParameters,

            /// <summary>
            /// URL Path e.g., http://host;{%Variable-%};param=value..
            /// </summary>
            [Description("URL PATH")]
            URLPath
        }

        private string _VariableName;
        /// <summary>
        /// Because this field is nullable, a new Substitution has no location (null) rather than
        /// URLParameters. This differs from Extraction, whose non-nullable enum defaults to its
        /// first member.
        /// </summary>
        private Nullable<SubstitutionType> _SubstitutionTo;
        private string _SubstitutionKey;

        /// <summary>
        /// Gets/Sets the name of the variable (without {%Variable-%})
        /// </summary>
        public string VariableName
        {
            get
            {
                return _VariableName;
            }

            set
            {
                _VariableName = value;
            }
        }

        /// <summary>
        /// Gets/Sets the location where the variable value needs to be substituted e.g., URL Parameters
        /// </summary>
        public Nullable<SubstitutionType> SubstitutionTo
        {
            get
            {
                return _SubstitutionTo;
            }

            set
            {
                _SubstitutionTo = value;
            }
        }

        /// <summary>
        /// Gets/Sets the Key on basis of which the variable value needs to be substituted
        /// <remarks>
        /// Incase of URL Parameters, Name - Of parameter e.g., prm1 from above
        ///                           Value - Of parameter - i.e, "vble1"
        /// 
        /// Incase of PostParameters, Name - Ignored
        ///                           Value - Of parameter - i.e, "vble1"
        /// </remarks>
        /// </summary>
        public string SubstitutionKey
        {
            get
            {
                return _SubstitutionKey;
            }

            set
            {
                _SubstitutionKey = value;
            }
        }

        /// <summary>
        /// Clones another substitution and returns the clone
        /// </summary>
        public Substitution Clone()
        {
            // Copies the nullable location as it is, so a null SubstitutionTo stays null in the
            // clone.
            Substitution functionReturnValue = default(Substitution);
            Substitution p = new Substitution();
            p.VariableName = VariableName;
            p.SubstitutionTo = SubstitutionTo;
            p.SubstitutionKey = SubstitutionKey;
            functionReturnValue = p;
            return functionReturnValue;
        }

        public Substitution()
        {
        }

        static Substitution()
        {
            // Same one-time license check, for this type.
            LicenseManager.Validate(typeof(Substitution));
        }
    }
}
#endregion

#region "Toolbox/PostParameter.cs"
namespace Automation.Core.TaskModel.RequestModel
{
    /// <summary>
    /// Represents a POST parameter
    /// </summary>
    [Serializable]
    [LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
    public class PostParameter
    {
        private string _Name;
        private string _Value;
        private string _StreamValue;
        /// <summary>
        /// Holds the caller's Stream object; this class never opens, reads or disposes it.
        /// ParameterStream is marked XmlIgnore, so XmlSerializer leaves it out, and a parameter
        /// rebuilt by XmlSerializer has a null stream while StreamValue, a plain string, is
        /// written.
        /// </summary>
        private Stream _ParameterStream;
        private string _Type;
        /// <summary>
        /// The initializer sets this to false, so every constructor leaves it false, including the
        /// two that never call the parameterless one.
        /// </summary>
        private bool _IsEncoded = false;
        public PostParameter()
        {
            //Set default to false
            IsEncoded = false;
        }

        /// <summary>
        /// Initiates a new Post Parameter with the given name and value
        /// </summary>
        public PostParameter(string name, string value)
        {
            // Name and value go through the properties; Type, StreamValue and ParameterStream stay
            // null.
            Name = name;
            Value = value;
        }

        /// <summary>
        /// Initiates a new Post Parameter with the given name, value, type and value stream
        /// </summary>
        public PostParameter(string name, string value, string type, Stream parameterStream) : this(name, value)
        {
            // Chains to the two-argument constructor for name and value, then stores the type and
            // the stream reference as given, without reading or copying the stream.
            Type = type;
            ParameterStream = parameterStream;
        }

        /// <summary>
        /// Gets or Sets the name of the parameter
        /// </summary>
        public string Name
        {
            get
            {
                return _Name;
            }

            set
            {
                _Name = value;
            }
        }

        /// <summary>
        /// Gets or Sets the value of the parameter
        /// </summary>
        public string Value
        {
            get
            {
                return _Value;
            }

            set
            {
                _Value = value;
            }
        }

        /// <summary>
        /// Gets or Sets the value of the stream of the parameter (if Any)
        /// </summary>
        public string StreamValue
        {
            get
            {
                return _StreamValue;
            }

            set
            {
                _StreamValue = value;
            }
        }

        /// <summary>
        /// Gets or Sets the stream value of the parameter i.e actual data that can be streamed
        /// </summary>
        [XmlIgnore]
        public Stream ParameterStream
        {
            get
            {
                return _ParameterStream;
            }

            set
            {
                _ParameterStream = value;
            }
        }

        /// <summary>
        /// Gets or Sets the type of the parameter binding (if any) for example, image, string etc
        /// </summary>
        public string Type
        {
            get
            {
                return _Type;
            }

            set
            {
                _Type = value;
            }
        }

        /// <summary>
        /// Gets/Sets whether the value of this parameter is encoded (&,+,space and % are of significance)
        /// </summary>
        public bool IsEncoded
        {
            get
            {
                return _IsEncoded;
            }

            set
            {
                _IsEncoded = value;
            }
        }

        /// <summary>
        /// Creates and returns a deep clone of the parameter
        /// </summary>
        public PostParameter Clone()
        {
            // The strings and the IsEncoded flag are copied by value. ParameterStream is copied by
            // reference, so the clone and the original share one Stream, including its read
            // position.
            PostParameter functionReturnValue = default(PostParameter);
            PostParameter p = new PostParameter();
            p.Name = Name;
            p.Type = Type;
            p.Value = Value;
            p.IsEncoded = IsEncoded;
            p.StreamValue = StreamValue;
            p.ParameterStream = ParameterStream;
            functionReturnValue = p;
            return functionReturnValue;
        }

        static PostParameter()
        {
            // Same one-time license check, for this type.
            LicenseManager.Validate(typeof(PostParameter));
        }
    }
}
#endregion
