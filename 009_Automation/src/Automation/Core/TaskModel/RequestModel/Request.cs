/*
 * Models one web request as a task command. Protocol settings such as server, port, URL, method
 * and body live as named entries in a parameter collection built from the command map, while
 * headers, URL and post parameters, correlation rules, authorization data, the response and the
 * channel are kept as typed lists. The typed properties go through GetParameter and SetParameter,
 * which move images and streams into the task's resource package and keep only their ids.
 * WriteCommandXml stores post-parameter streams and packs the lists as XML strings into parameters
 * before saving; ReadCommandXml reverses this and needs InitializeParameters before loading values
 * and GetSerializedParameters after. EventData fills map templates with argument values through
 * GetArgumentValue.
 */
using System;
using System.Text;
using System.Xml;
using System.Data;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using Automation.Core.TaskModel.CommandModel;
using Automation.Core.TaskModel.VariableModel;
using Automation.Core.TaskModel.CommandModel.ParameterModel;
using Automation.Core.TaskModel.WindowModel;
using Automation.Core.Shared;
using Automation.UiTree;
using ObjectModel;
using ParameterValues;
using TaskFileStorage;
using Licensing2;
using Packaging.Resources2;
using XmlConfig;
using ImageValues;

namespace Automation.Core.TaskModel.RequestModel
{
    /// <summary>
    /// Instances are created per command; the saved form is written and read by WriteCommandXml and
    /// ReadCommandXml rather than by serializing the class itself.
    /// </summary>
    [Serializable()]
    public class Request : ILoadCommand, IRequest, IDisposable, ICommand
    {
        /// <summary>
        /// Attribute and parameter-entry names for a request; the typed properties below pass the
        /// same names as string literals to GetParameter and SetParameter.
        /// </summary>
        private const string reqNameAttrib = "RequestName";
        private const string reqTimeAttrib = "RequestTime";
        private const string reqServerParam = "Server";
        private const string reqPortParam = "Port";
        private const string reqURLparam = "URL";
        private const string reqCodePageParam = "CodePage";
        private const string reqIsSecuredParam = "IsHTTPS";
        private const string reqIsEncodedParam = "IsEncoded";

        private const string reqRawHeaderParam = "RawHeader";
        private const string reqBodyParam = "Body";

        private const string reqMethodParam = "Method";
        private const string reqRequestGroupParam = "RequestGroup";
        private const string reqPostParameterTypeParam = "PostParameterType";

        private const string reqResponseParam = "Response";
        private const string reqURLParamParam = "URLParameters";
        private const string reqHTTPHeaderParam = "HTTPHeaders";
        private const string reqPostParametersParam = "PostParameters";
        private const string reqCommentParam = "comment";

        private const string reqDelayParam = "Delay";
        private const string reqRndvsPointParam = "RendezvousPoint";
        private const string reqContentTypeParam = "ContentType";

        private const string reqGeneralCorrelationVariablesParam = "GeneralCorrelationVariables";
        private const string reqAuthorizationParamsParam = "AuthorizationParameters";
        private const string reqManualCorrelationExtractionsParam = "ManualCorrelationExtractions";
        private const string reqManualCorrelationSubstitutionsParam = "ManualCorrelationSubstitutions";
        private const string reqChannelParam = "Channel";

        #region Private Members Atribs
        /// <summary>
        /// Hint text copied from the first definition node in InitializeParameters.
        /// </summary>
        private string technicalTextAtrib;
        private string groupAtrib;
        private string commandAtrib;
        /// <summary>
        /// Resolved API name: read from a saved node's API attribute, or filled by GetAPI when
        /// Signature, GetInputText, FullInputText or EventData find it empty.
        /// </summary>
        private string apiAtrib;
        private string expertWordAtrib;
        private string customeventDataAtrib;
        /// <summary>
        /// Event data read from a saved node's FileEventData child; WriteCommandXml writes it in
        /// preference to the computed EventData.
        /// </summary>
        private string fileEventDataAtrib;
        private bool hasBreakPointAtrib;
        private bool hasSnapPointAtrib;
        private bool hasHookAtrib;
        private bool isDisabledAtrib;
        /// <summary>
        /// Taken from the first definition node's Snapshot flag in InitializeParameters.
        /// </summary>
        private bool allowSnapAtrib;
        private bool isModifiedAtrib;
        private string description;

        private ParameterCollection parametersAtrib;
        /// <summary>
        /// Scratch list rebuilt by LoadParameterDefinitions, holding the existing parameters that
        /// lie on the active switch path, in definition order.
        /// </summary>
        private List<Parameter> mainParameters;
        /// <summary>
        /// Owning task; it supplies the resource package and resource file path used for images,
        /// streams and post-parameter bodies.
        /// </summary>
        Task parentTaskAtrib;

        /// <summary>
        /// Working text overwritten by GetArgumentValue on each matching switch; its content only
        /// matters within a single call of that method.
        /// </summary>
        private string rawCommandTextAtrib;
        /// <summary>
        /// Set through the EventData setter; the getter returns it only when no map node with
        /// parameters yields a template.
        /// </summary>
        private string rawCommandExpertTextAtrib;
        public string groupExpert;
        /// <summary>
        /// Image id copied from the first definition node in InitializeParameters.
        /// </summary>
        private int imageTypeAtrib;

        private Enums.CertificateTypes defineProductTypeAtrib;
        /// <summary>
        /// When true, EventData uses the node's readable template if the node has one.
        /// </summary>
        private bool isPreDefinedCommandAtrib;

        private string commandIDAtrib;
        /// <summary>
        /// Group and name last handled by InitializeParameters; calling it again for the same pair,
        /// compared case-insensitively, keeps the current parameter values instead of clearing
        /// them.
        /// </summary>
        private string prevCommand;
        private string prevGroup;
        /// <summary>
        /// Correlation lists; on save each is packed into the parameter of the same name by
        /// SetSerializedParameters and restored from it by GetSerializedParameters.
        /// </summary>
        List<GeneralCorrelationVariable> generalCorrelationVariablesAtrib;
        List<Extraction> manualCorrelationExtractionsAtrib;
        List<Substitution> manualCorrelationSubstitutionsAtrib;

        /// <summary>
        /// Response and request lists are created empty by the default constructor, so loops over
        /// them never meet a null list unless a caller assigns one.
        /// </summary>
        private Response responseAtrib;
        private List<URLParameter> urlParametersAtrib;
        private List<RequestHeader> httpHeadersAtrib;
        private List<PostParameter> postParametersAtrib;
        private List<AuthorizationParameter> authorizationParametersAtrib;

        /// <summary>
        /// Timing, error text and ids are copied as-is by CloneRequest and are not part of the
        /// saved command node.
        /// </summary>
        private DateTime startTimeAtrib;
        private DateTime endTimeAtrib;
        private string exceptionAtrib;
        private int idatrib;
        private int vUserIdAtrib;

        /// <summary>
        /// Correlation flags are plain fields; nothing in this class sets them from the lists.
        /// </summary>
        private bool hasExtractionVariablesAtrib = false;
        private bool hasSubstitutionVariablesAtrib = false;
        private WebSocketChannel channelAtrib;

        #endregion

        #region Public Member properties
        /// <summary>
        /// XmlIgnore keeps these members out of XmlSerializer output; the command's saved form is
        /// built by WriteCommandXml instead.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string Name
        {
            get
            {
                return commandAtrib;
            }
            set
            {
                commandAtrib = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string Group
        {
            get
            {
                return groupAtrib;
            }
            set
            {
                groupAtrib = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string API
        {
            get
            {
                return apiAtrib;
            }
            set
            {
                apiAtrib = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string ExpertWord
        {
            get
            {
                return expertWordAtrib;
            }
            set
            {
                expertWordAtrib = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string Caption
        {
            get;
            set;
        }
        /// <summary>
        /// Only settable here; InitializeParameters copies it from the first definition node.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string GroupCaption
        {
            get;
            private set;
        }
        [System.Xml.Serialization.XmlIgnore]
        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }

        /// <summary>
        /// Builds the command text from the map: the template of the node for Group and the
        /// resolved API has each {n} token replaced by the formatted value of the parameter whose
        /// Index is n. Without a node or parameters it falls back to the text stored through the
        /// setter.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string EventData
        {
            get
            {
                // GetCustomEventData returns an empty string, so evaluation continues to the map
                // lookup.
                string eventDataStr = GetCustomEventData(isPreDefinedCommandAtrib);
                if (!string.IsNullOrEmpty(eventDataStr))
                {
                    return eventDataStr;
                }

                // Side effect: reading EventData reassigns API from the current parameter values.
                API = GetAPI();
                if (Parameters != null)
                {
                    UiNode apiNode = Common.MyXmlMap.FindCommand(Group, API);
                    if (apiNode != null)
                    {
                        if (apiNode.Parameters != null)
                        {
                            // Fills each definition argument's EventData with its formatted value
                            // first, so the token passes below only need string replacement.
                            foreach (BaseObject arg in apiNode.Parameters)
                            {
                                arg.EventData = GetArgumentValue(arg);
                            }
                            string eventData = apiNode.EventData;
                            // The readable template is used only for predefined commands and only
                            // when the node has one.
                            if (isPreDefinedCommandAtrib && !string.IsNullOrEmpty(apiNode.EventDataReadable))
                                eventData = apiNode.EventDataReadable;

                            string[] tokens = GetTokens(eventData);
                            if (tokens != null)
                            {
                                // First pass deletes tokens with no matching parameter: for
                                // "Send({0},{2})" with only index 0 defined, "{2}" is removed,
                                // giving "Send({0},)".
                                foreach (string token in tokens)
                                {
                                    Predicate<BaseObject> predTokens = p1 => token.Equals("{" + p1.Index + "}");
                                    if (!apiNode.Parameters.Exists(predTokens))
                                    {
                                        eventData = eventData.Replace(token, string.Empty);
                                    }
                                }
                            }

                            // Second pass substitutes values: in "Send({0},)", "{0}" becomes that
                            // argument's EventData computed above.
                            if (tokens != null)
                            {
                                foreach (string token in tokens)
                                {
                                    Predicate<BaseObject> pred = p1 => token.Equals("{" + p1.Index + "}");
                                    BaseObject arg = apiNode.Parameters.Find(pred);
                                    if (arg != null)
                                    {
                                        eventData = eventData.Replace(token, arg.EventData);
                                    }
                                }
                            }

                            // For the networking group a fixed literal is stripped from the
                            // finished text.
                            eventData = PreventPublic(eventData);
                            return eventData;
                        }
                        else
                        {
                            // A node without parameter definitions returns its template unchanged,
                            // tokens included.
                            return apiNode.EventData;
                        }
                    }
                }
                // Reached when Parameters is null or the map has no node for Group and API.
                if(rawCommandExpertTextAtrib.Trim().Length>0)
                {
                    return rawCommandExpertTextAtrib;
                }
                return "";
            }
            set
            {
                rawCommandExpertTextAtrib = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string FileEventData
        {
            get
            {
                return fileEventDataAtrib;
            }
            set
            {
                fileEventDataAtrib = value;
            }
        }
        public string CustomEventData
        {
            get { return customeventDataAtrib; }
            set { customeventDataAtrib = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string Signature
        {
            // Resolves API when it is null, empty or whitespace, then looks the signature up under
            // the key "Group.API".
            get
            {
                if (string.IsNullOrEmpty(API))
                    API = GetAPI();
                else
                    if (apiAtrib.Trim().Length == 0)
                        API = GetAPI();
                return Common.MyXmlMap.GetCommandSignature(Group + "." + API);
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string InputText
        {
            // Joins the InputText of visible parameters with commas: visible values 1 and x give
            // "1,x"; hidden parameters are skipped.
            get
            {
                string result = "";
                if (Parameters != null)
                {
                    foreach (Parameter par in Parameters)
                    {
                        if (par.Visible)
                            result += par.InputText + ",";
                    }
                }
                // Each item appends a comma, so the last one is cut off after trimming.
                result = result.Trim();
                if (result.EndsWith(","))
                {
                    result = result.Substring(0, result.Length - 1);
                }
                return result;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string FullInputText
        {
            // Prefixes the map's expression name for Group.API and wraps the visible inputs in
            // parentheses, for example "Exp(1,x)".
            get
            {
                if ((string.IsNullOrEmpty(API)) || (API == ""))
                    API = GetAPI();
                string result = Common.MyXmlMap.ConvertNameToExp(Group + "." + API);

                // Parentheses are added only when the command name is non-blank; with a blank name
                // the inputs follow the expression name directly.
                if (commandAtrib.Trim().Length > 0)
                {
                    result += '(';
                }
                if (Parameters != null)
                {
                    foreach (Parameter par in Parameters)
                    {
                        if (par.Visible)
                            result += par.InputText + ",";
                    }
                }
                // Trimming and comma removal run before the closing parenthesis is added, so
                // "Exp(1,x," becomes "Exp(1,x)".
                result = result.Trim();
                if (result.EndsWith(","))
                {
                    result = result.Substring(0, result.Length - 1);
                }
                if (commandAtrib.Trim().Length > 0)
                {
                    result += ')';
                }
                return result;
            }
        }


        [System.Xml.Serialization.XmlIgnore]
        public bool HasBreakPoint
        {
            get
            {
                return hasBreakPointAtrib;
            }
            set
            {
                hasBreakPointAtrib = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool HasSnapPoint
        {
            get
            {
                return hasSnapPointAtrib;
            }
            set
            {
                hasSnapPointAtrib = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool HasHook
        {
            get
            {
                return hasHookAtrib;
            }
            set
            {
                hasHookAtrib = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool IsDisabled
        {
            get
            {
                return isDisabledAtrib;
            }
            set
            {
                isDisabledAtrib = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool AllowSnap
        {
            get
            {
                return allowSnapAtrib;
            }
            set
            {
                allowSnapAtrib = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool IsModified
        {
            get
            {
                return isModifiedAtrib;
            }
            set
            {
                isModifiedAtrib = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public Task ParentTask
        {
            get
            {
                return parentTaskAtrib;
            }
            set
            {
                parentTaskAtrib = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public ParameterCollection Parameters
        {
            get
            {
                return parametersAtrib;
            }
            set
            {
                parametersAtrib = value;
            }
        }
        /// <summary>
        /// Read-only; InitializeParameters sets it from the first definition node's certificate
        /// type.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Enums.CertificateTypes UnderProductType
        {
            get
            {
                return defineProductTypeAtrib;
            }

        }

        [System.Xml.Serialization.XmlIgnore]
        public string CommandID
        {
            get
            {
                return commandIDAtrib;
            }
            set
            {
                commandIDAtrib = value;
            }
        }
        /// <summary>
        /// These properties read their entry by name through GetParameter and convert it;
        /// Convert.ToString of a missing entry yields an empty string, and setters go through
        /// SetParameter, which ignores null.
        /// </summary>
        public string LName
        {
            get { return Convert.ToString(GetParameter("LName")); }
            set { SetParameter("LName", value); }
        }

        public string Server
        {
            get { return Convert.ToString(GetParameter("Server")); }
            set { SetParameter("Server", value); }
        }
        public string Port
        {
            get { return Convert.ToString(GetParameter("Port")); }
            set { SetParameter("Port", value); }
        }
        public string URL
        {
            get { return Convert.ToString(GetParameter("URL")); }
            set { SetParameter("URL", value); }
        }
        public List<GeneralCorrelationVariable> GeneralCorrelationVariables
        {
            get { return generalCorrelationVariablesAtrib; }
            set { generalCorrelationVariablesAtrib = value; }
        }
        public List<Extraction> ManualCorrelationExtractions
        {
            get { return manualCorrelationExtractionsAtrib; }
            set { manualCorrelationExtractionsAtrib = value; }
        }
        public List<Substitution> ManualCorrelationSubstitutions
        {
            get { return manualCorrelationSubstitutionsAtrib; }
            set { manualCorrelationSubstitutionsAtrib = value; }
        }

        public string CodePage
        {
            get { return Convert.ToString(GetParameter("CodePage")); }
            set { SetParameter("CodePage", value); }
        }

        /// <summary>
        /// A missing entry reads as false, since Convert.ToBoolean treats null as false.
        /// </summary>
        public bool IsHTTPS
        {
            get { return Convert.ToBoolean(GetParameter("IsHTTPS")); }
            set { SetParameter("IsHTTPS", value); }
        }
        public bool IsEncoded
        {
            get { return Convert.ToBoolean(GetParameter("IsEncoded")); }
            set { SetParameter("IsEncoded", value); }
        }
        public string RawHeader
        {
            get { return Convert.ToString(GetParameter("RawHeader")); }
            set { SetParameter("RawHeader", value); }
        }
        /// <summary>
        /// A missing entry reads as 0, since Convert.ToInt32 treats null as 0.
        /// </summary>
        public int Delay
        {
            get { return Convert.ToInt32(GetParameter("Delay")); }
            set { SetParameter("Delay", value); }
        }
        /// <summary>
        /// The entry holds a resource id; the getter resolves it to a stream from the package, and
        /// the setter stores the stream as a new resource.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Stream Body
        {
            get { return (Stream)GetParameter("Body", true); }
            set { SetParameter("Body", value); }
        }
        /// <summary>
        /// The entry is parsed by name into the enum; an empty or unknown value, for example ""
        /// from a missing entry, is logged and read as GET.
        /// </summary>
        public Enums.RequestMethods Method
        {
            get
            {
                try
                {
                    return (Enums.RequestMethods)Enum.Parse(typeof(Enums.RequestMethods), Convert.ToString(GetParameter("Method")));
                }
                catch (Exception ex)
                {
                    Common.Log("Failed to Set Method: " + ex.Message);
                    return Enums.RequestMethods.GET;
                }
            }
            set { SetParameter("Method", value); }
        }
        /// <summary>
        /// Same parse pattern as Method, falling back to PAGEREQUEST when the stored text is not an
        /// enum name.
        /// </summary>
        public Enums.RequestGroup LoadGroup
        {
            get
            {
                try
                {
                    return (Enums.RequestGroup)Enum.Parse(typeof(Enums.RequestGroup), Convert.ToString(GetParameter("RequestGroup")));
                }
                catch (Exception ex)
                {
                    Common.Log("Failed to Set LoadGroup: " + ex.Message);
                    return Enums.RequestGroup.PAGEREQUEST;
                }
            }
            set { SetParameter("RequestGroup", value); }
        }
        public string RequestTime
        {
            get { return Convert.ToString(GetParameter("RequestTime")); }
            set { SetParameter("RequestTime", value); }
        }
        public bool HasRendezvousPoint
        {
            get { return Convert.ToBoolean(GetParameter("RendezvousPoint")); }
            set { SetParameter("RendezvousPoint", value); }
        }
        public string ContentType
        {
            get { return Convert.ToString(GetParameter("ContentType")); }
            set { SetParameter("ContentType", value); }
        }
        /// <summary>
        /// Same parse pattern as Method, falling back to Text.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Enums.PostParameterTypes PostParameterType
        {
            get
            {
                try
                {
                    return (Enums.PostParameterTypes)Enum.Parse(typeof(Enums.PostParameterTypes), Convert.ToString(GetParameter("PostParameterType")));
                }
                catch (Exception ex)
                {
                    Common.Log("Failed to Set PostParameterType: " + ex.Message);
                    return Enums.PostParameterTypes.Text;
                }
            }
            set { SetParameter("PostParameterType", value); }
        }

        public Response Response
        {
            get { return responseAtrib; }
            set { responseAtrib = value; }
        }
        public List<URLParameter> URLParameters
        {
            get { return urlParametersAtrib; }
            set { urlParametersAtrib = value; }
        }
        public List<RequestHeader> HTTPHeaders
        {
            get { return httpHeadersAtrib; }
            set { httpHeadersAtrib = value; }
        }
        public List<PostParameter> PostParameters
        {
            get { return postParametersAtrib; }
            set { postParametersAtrib = value; }
        }
        public List<AuthorizationParameter> AuthorizationParameters
        {
            get { return authorizationParametersAtrib; }
            set { authorizationParametersAtrib = value; }
        }
        public DateTime StartTime
        {
            get { return startTimeAtrib; }
            set { startTimeAtrib = value; }
        }
        public DateTime EndTime
        {
            get { return endTimeAtrib; }
            set { endTimeAtrib = value; }
        }
        public string Exception
        {
            get { return exceptionAtrib; }
            set { exceptionAtrib = value; }
        }
        public int Id
        {
            get { return idatrib; }
            set { idatrib = value; }
        }
        public int VUserId
        {
            get { return vUserIdAtrib; }
            set { vUserIdAtrib = value; }
        }

        /// <summary>
        /// Stored in the "__image" entry as a resource id; the getter returns the image resolved
        /// from the package, or null when none is found.
        /// </summary>
        public Image Image
        {
            get
            {
                object image = GetParameter("__image", true);
                if (image != null)
                {
                    return (Image)image;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                SetParameter("__image", value);
            }
        }
        public bool HasExtractionVariables
        {
            get { return hasExtractionVariablesAtrib; }
            set { hasExtractionVariablesAtrib = value; }
        }

        public bool HasSubstitutionVariables
        {
            get { return hasSubstitutionVariablesAtrib; }
            set { hasSubstitutionVariablesAtrib = value; }
        }

        public WebSocketChannel Channel
        {
            get { return channelAtrib; }
            set { channelAtrib = value; }
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Sets strings to empty and creates every list and the response, but leaves Parameters
        /// null; only the three-argument constructor creates the collection.
        /// </summary>
        public Request()
        {

            expertWordAtrib = "";
            rawCommandTextAtrib = "";
            rawCommandExpertTextAtrib = "";
            prevCommand = "";
            prevGroup = "";
            URLParameters = new List<URLParameter>();
            HTTPHeaders = new List<RequestHeader>();
            PostParameters = new List<PostParameter>();
            AuthorizationParameters = new List<AuthorizationParameter>();
            ManualCorrelationExtractions = new List<Extraction>();
            ManualCorrelationSubstitutions = new List<Substitution>();
            GeneralCorrelationVariables = new List<GeneralCorrelationVariable>();
            Response = new Response();
        }

        /// <summary>
        /// Builds the parameter set for the given group and command from the command map.
        /// </summary>
        public Request(ITask task, string groupName, string commandName) : this()
        {
            Group = groupName;
            Name = commandName;
            // The task must be a Task instance; the cast throws otherwise.
            ParentTask = (Task)task;
            if (Parameters == null)
            {
                Parameters = new ParameterCollection(this);
            }
            // Parameters are initialized only when both group and name are non-blank.
            if ((Group.Trim().Length > 0) && (Name.Trim().Length > 0))
                InitializeParameters();

            // The request/setdefaults command, matched case-insensitively, is created disabled.
            if ((groupName.ToLower().Equals("request")) && (commandName.ToLower().Equals("setdefaults")))
            {
                isDisabledAtrib = true;
            }
        }
        #endregion

        #region Private and Internal Methods
        /// <summary>
        /// Prepares post-parameter data for saving: an item that already has a resource id adds an
        /// entry built from that id to e.Items; an item with only a stream gets the stream stored
        /// in the task package first, and its new id is kept in StreamValue.
        /// </summary>
        private void ManageImageParameters(TaskFileStore e)
        {
            for (int i = 0; i < PostParameters.Count; i++)
            {
                if (PostParameters[i].StreamValue != null)
                {
                    e.Items.Add(new LicenseInfo(PostParameters[i].StreamValue));
                }
                else
                {
                    if (PostParameters[i].ParameterStream != null)
                    {
                        // The check compares exact type names, so only a MemoryStream or a plain
                        // Stream passes; other stream types are not stored.
                        if (PostParameters[i].ParameterStream.GetType().ToString().Equals(typeof(System.IO.MemoryStream).ToString()) ||
                            PostParameters[i].ParameterStream.GetType().ToString().Equals(typeof(System.IO.Stream).ToString()))
                        {
                            string resourceid = ParentTask.GetTaskPackage().AddResource(PostParameters[i].ParameterStream);
                            PostParameters[i].StreamValue = resourceid;
                            e.Items.Add(new LicenseInfo(resourceid));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Packs the response, lists and channel into their same-named parameters as XML strings so
        /// the parameter collection can save them. Any exception is swallowed, which leaves the
        /// remaining entries unset.
        /// </summary>
        public void SetSerializedParameters()
        {
            try
            {
                SetParameter("Response", SerializeObject(Response, Response.GetType()));
                SetParameter("URLParameters", SerializeObject(URLParameters, URLParameters.GetType()));
                SetParameter("HTTPHeaders", SerializeObject(HTTPHeaders, HTTPHeaders.GetType()));
                SetParameter("PostParameters", SerializeObject(PostParameters, PostParameters.GetType()));
                SetParameter("GeneralCorrelationVariables", SerializeObject(GeneralCorrelationVariables, GeneralCorrelationVariables.GetType()));
                SetParameter("AuthorizationParameters", SerializeObject(AuthorizationParameters, AuthorizationParameters.GetType()));
                SetParameter("ManualCorrelationExtractions", SerializeObject(ManualCorrelationExtractions, ManualCorrelationExtractions.GetType()));
                SetParameter("ManualCorrelationSubstitutions", SerializeObject(ManualCorrelationSubstitutions, ManualCorrelationSubstitutions.GetType()));
                // The channel entry is written only when a channel is assigned.
                if (Channel != null)
                    SetParameter("Channel", SerializeObject(Channel, Channel.GetType()));
            }
            catch { }
        }
        /// <summary>
        /// Rebuilds the response and lists from the XML strings saved in their parameters; an entry
        /// that is empty or fails to parse leaves the current object in place.
        /// </summary>
        public void GetSerializedParameters()
        {
            try
            {
                Response = (Response)DeserializeParameter("Response", Response, Response.GetType());
                URLParameters = (List<URLParameter>)DeserializeParameter("URLParameters", URLParameters, URLParameters.GetType());
                HTTPHeaders = (List<RequestHeader>)DeserializeParameter("HTTPHeaders", HTTPHeaders, HTTPHeaders.GetType());
                PostParameters = (List<PostParameter>)DeserializeParameter("PostParameters", PostParameters, PostParameters.GetType());
                GeneralCorrelationVariables = (List<GeneralCorrelationVariable>)DeserializeParameter("GeneralCorrelationVariables", GeneralCorrelationVariables, GeneralCorrelationVariables.GetType());
                AuthorizationParameters = (List<AuthorizationParameter>)DeserializeParameter("AuthorizationParameters", AuthorizationParameters, AuthorizationParameters.GetType());
                ManualCorrelationExtractions = (List<Extraction>)DeserializeParameter("ManualCorrelationExtractions", ManualCorrelationExtractions, ManualCorrelationExtractions.GetType());
                ManualCorrelationSubstitutions = (List<Substitution>)DeserializeParameter("ManualCorrelationSubstitutions", ManualCorrelationSubstitutions, ManualCorrelationSubstitutions.GetType());
                string obj = Convert.ToString(GetParameter("Channel"));
                if (obj != null)
                    Channel = (WebSocketChannel)DeserializeObject(Convert.ToString(GetParameter("Channel")), typeof(WebSocketChannel));
            }
            catch{}
        }
        /// <summary>
        /// Returns the current object when the parameter is empty or its XML cannot be
        /// deserialized, so a bad entry never replaces good data with null.
        /// </summary>
        private object DeserializeParameter(string parameterName, object current, Type objType)
        {
            string xml = Convert.ToString(GetParameter(parameterName));
            if (string.IsNullOrEmpty(xml))
                return current;
            try
            {
                return DeserializeObject(xml, objType);
            }
            catch
            {
                return current;
            }
        }
        /// <summary>
        /// Serializes using the object's runtime type and returns an empty string on any failure;
        /// DeserializeParameter treats that empty string as nothing saved.
        /// </summary>
        public string SerializeObject(object serObject, Type objType)
        {

            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(serObject.GetType());

                StringWriter stringWriter = new StringWriter(new StringBuilder());
                xmlSerializer.Serialize(stringWriter, serObject);

                return stringWriter.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Exceptions from the serializer reach the caller; the reader and string reader are closed
        /// in every case.
        /// </summary>
        public object DeserializeObject(string xmlData, Type objType)
        {
            StringReader strRd = new StringReader(xmlData);
            XmlSerializer xmlSerializer = new XmlSerializer(objType);
            XmlTextReader xmlReader = new XmlTextReader(strRd);
            // DTD processing is prohibited, so input carrying a DTD fails to parse instead of
            // being expanded.
            xmlReader.DtdProcessing = DtdProcessing.Prohibit;
            try
            {
                return xmlSerializer.Deserialize(xmlReader);
            }
            finally
            {
                xmlReader.Close();
                strRd.Close();
            }
        }
        /// <summary>
        /// Loads post-parameter streams from the task's resource file, opened read-only, for every
        /// item that has a resource id; items whose id is missing or whose read fails keep their
        /// previous stream. The package is closed even if opening or reading throws.
        /// </summary>
        public void GetPostParameterBody()
        {
            ResourcePackage packageManager = new ResourcePackage();
            try
            {
                packageManager.OpenPackage(ParentTask.ResourceFilePath, FileAccess.Read, FileShare.Read);
                for (int i = 0; i < PostParameters.Count; i++)
                {
                    if (!string.IsNullOrEmpty(PostParameters[i].StreamValue))
                    {
                        try
                        {
                            if (packageManager.IsItemExists(PostParameters[i].StreamValue))
                            {
                                PostParameters[i].ParameterStream = packageManager.GetImageSteam(PostParameters[i].StreamValue);
                            }
                        }
                        catch { }
                    }
                }
            }
            finally
            {
                packageManager.ClosePackage();
            }

        }

        /// <summary>
        /// Builds the parameter collection from every definition node the map returns for Group and
        /// Name, including parameters nested under switches. A blank group or name leaves
        /// everything unchanged.
        /// </summary>
        public void InitializeParameters()
        {
            if (Group.Length == 0 || Name.Length == 0)
            {
                return;
            }

            bool isSameCmd = false;
            // Compared case-insensitively, so "Http"/"Get" after "HTTP"/"GET" counts as the same
            // command and keeps its values.
            if (Group.ToUpper().Equals(prevGroup.ToUpper()) && Name.ToUpper().Equals(prevCommand.ToUpper()))
            {
                isSameCmd = true;
            }
            else
            {
                prevGroup = Group;
                prevCommand = Name;
            }

            List<UiNode> apiNodes = new List<UiNode>();
            // CollectCommands fills the list; it may return several nodes for one command, and all
            // of them contribute parameters.
            Common.MyXmlMap.CollectCommands(Group, Name, ref apiNodes);

            if (parametersAtrib == null)
            {
                parametersAtrib = new ParameterCollection(this);
            }
            else
            {
                // A different command discards the old parameters and re-parents the collection to
                // this request.
                if (!isSameCmd)
                {
                    parametersAtrib.Clear();
                    parametersAtrib.ParentCommand = this;
                }
            }
            if (apiNodes.Count > 0)
            {
                // Display and product metadata come from the first node only.
                defineProductTypeAtrib = apiNodes[0].CertificateType;
                imageTypeAtrib = apiNodes[0].ImageId;
                allowSnapAtrib = apiNodes[0].Snapshot;
                technicalTextAtrib = apiNodes[0].Hint;
                expertWordAtrib = apiNodes[0].ExpandWord;
                Caption = apiNodes[0].Caption;
                GroupCaption = apiNodes[0].GroupCaption;
                foreach (UiNode api in apiNodes)
                {
                    if (api.Parameters != null)
                    {
                        foreach (var arg in api.Parameters)
                        {
                            // AddFromDefinition runs even for a repeated command; what it does
                            // with an existing name is up to the collection.
                            parametersAtrib.AddFromDefinition(arg);

                            if (arg.Switches != null)
                            {
                                // Switch branches may define further parameters; SetProperties
                                // walks them recursively.
                                foreach (ParameterNode switchNode in arg.Switches)
                                {
                                    SetProperties(switchNode);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns the base value of the first parameter whose name matches case-insensitively, or
        /// null when none does; Parameters must be non-null.
        /// </summary>
        public object GetParameter(string parameterName)
        {
            foreach (Parameter p in Parameters)
            {
                if (p.Name.ToLower().Equals(parameterName.ToLower()))
                {
                    return p.BaseValue.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// Treats the stored value as a resource id and looks it up first in the task package, then
        /// in the task's resource file. BinaryData parameters come back as a stream, others as an
        /// image; null when the value is null or the id is in neither place.
        /// </summary>
        public object GetParameter(string parameterName, bool underLayingObject)
        {
            object result = Parameters[parameterName].Value;
            if (result != null)
            {
                if (ParentTask.GetTaskPackage().IsItemExists(result.ToString()))
                {
                    if (Parameters[parameterName].Type == Enums.BaseObjectsTypes.BinaryData)
                    {
                        return ParentTask.GetTaskPackage().GetImageSteam(result.ToString());
                    }
                    else
                    {
                        return ParentTask.GetTaskPackage().GetImage(result.ToString());
                    }
                }
                else
                {
                    // The resource file is opened read-only and closed in finally, whether or not
                    // the item is found.
                    ResourcePackage resourcePackage = new ResourcePackage();
                    try
                    {
                        resourcePackage.OpenPackage(ParentTask.ResourceFilePath, FileAccess.Read, FileShare.Read);
                        if (resourcePackage.IsItemExists(result.ToString()))
                        {
                            if (Parameters[parameterName].Type == Enums.BaseObjectsTypes.BinaryData)
                            {
                                return resourcePackage.GetImageSteam(result.ToString());
                            }
                            else
                            {
                                Image image = resourcePackage.GetImage(result.ToString());

                                return image;
                            }
                        }
                    }
                    finally
                    { resourcePackage.ClosePackage(); }
                }
            }
            return null;
        }
        /// <summary>
        /// Returns an empty string on success or when the value is null, so assigning null leaves
        /// the old value in place. Otherwise it returns a message: one for an unknown name, or the
        /// exception text.
        /// </summary>
        public string SetParameter(string parameterName, object value)
        {
            try
            {
                if (value == null)
                {
                    return "";
                }
                if (Parameters[parameterName] == null)
                {
                    return "Cant find a parameter by name";
                }
                // Images are stored in the task package and the parameter receives an image object
                // holding the new resource id, not the image itself.
                if (value is System.Drawing.Image || value.GetType().ToString().Equals(typeof(Automation.Core.BaseObjects.AAImageData).ToString()))
                {
                    ImageObject obj = new ImageObject();

                    obj.Value = ParentTask.GetTaskPackage().AddResource((Image)value);
                    Parameters[parameterName].BaseValue = obj;
                }
                else if (value.GetType().ToString().Equals(typeof(System.IO.MemoryStream).ToString()) ||
                         value.GetType().ToString().Equals(typeof(Automation.Core.BaseObjects.AABinaryData).ToString()) ||
                         value is System.IO.Stream)
                {

                    BaseObjects.AABinaryData obj = new BaseObjects.AABinaryData();
                    obj.Value = ParentTask.GetTaskPackage().AddResource((Stream)value);
                    Parameters[parameterName].BaseValue = obj;
                }
                else
                {
                    // Any other value is assigned directly to the parameter.
                    Parameters[parameterName].Value = value;
                }
                return "";
            }
            catch (Exception ex)
            {
                Common.Log("Error in settin a parameters " + ex.Message);
                return ex.Message;
            }
        }
        /// <summary>
        /// Resolves API when blank, then asks the map for the input text of Group.API, with or
        /// without the command name.
        /// </summary>
        public string GetInputText(bool withCommandName)
        {
            if (string.IsNullOrEmpty(API))
                API = GetAPI();
            else
                if (apiAtrib.Trim().Length == 0)
                    API = GetAPI();
            return Common.MyXmlMap.GetInputText(Group + "." + API, withCommandName);
        }
        /// <summary>
        /// Returns the first non-empty parameter error, "Command is blank" for a bare group that is
        /// not a flow keyword, or an empty string when valid.
        /// </summary>
        public string Validate()
        {
            string evr = "";
            if (Parameters != null)
            {
                // Side effect: the collection is trimmed to the parameters on the active switch
                // path before they are checked.
                LoadParameterDefinitions();
                foreach (Parameter par in Parameters)
                {
                    evr = par.Validate();
                    if (evr.Trim().Length > 0)
                    {
                        return evr;
                    }
                }
            }
            bool validateLabel = false;
            // A command with a group but no name is accepted only when the group is one of these
            // words, matched case-insensitively: group "loop" with no name passes, group "Http"
            // with no name fails.
            string[] labelcommandList = new string[] { "next", "exit", "loop", "startloop", "endloop", "return" };
            if (groupAtrib.Trim().Length > 0)
            {
                if (commandAtrib.Trim().Length.Equals(0))
                {
                    foreach (string item in labelcommandList)
                    {
                        if (item.ToLower().Equals(groupAtrib.ToLower()))
                        {
                            validateLabel = true;
                            break;
                        }
                    }
                }
                else
                {
                    validateLabel = true;
                }
            }
            else
            {
                // A blank group is accepted; only a named group with an empty command name can
                // fail.
                validateLabel = true;
            }
            if (!validateLabel)
            {
                evr = "Command is blank";
            }
            return evr;
        }
        /// <summary>
        /// Builds a fresh Command for the same task, group and name; parameter values and request
        /// lists are not carried over.
        /// </summary>
        public Command Clone()
        {
            var result = new Command(ParentTask, groupAtrib, commandAtrib);

            return result;
        }
        /// <summary>
        /// Deep copy: the constructor rebuilds definitions, then fields, a cloned parameter
        /// collection, typed settings and element-wise clones of every list are copied over.
        /// </summary>
        public Request CloneRequest()
        {
            Request newrequest = new Request(ParentTask,groupAtrib,commandAtrib);
            newrequest.groupAtrib = groupAtrib;
            newrequest.commandAtrib = commandAtrib;
            newrequest.Caption = Caption;
            newrequest.description = description;
            newrequest.apiAtrib = apiAtrib;
            newrequest.expertWordAtrib = expertWordAtrib;
            newrequest.hasBreakPointAtrib = hasBreakPointAtrib;
            newrequest.hasSnapPointAtrib = hasSnapPointAtrib;
            newrequest.isDisabledAtrib = isDisabledAtrib;
            newrequest.fileEventDataAtrib = fileEventDataAtrib;
            // The cloned collection replaces the one the constructor built, so the copy keeps this
            // request's parameter values.
            newrequest.parametersAtrib = parametersAtrib.Clone();
            if (newrequest.mainParameters != null) newrequest.mainParameters.Clear();
            newrequest.parentTaskAtrib = parentTaskAtrib;
            newrequest.rawCommandTextAtrib = rawCommandTextAtrib;
            newrequest.rawCommandExpertTextAtrib = rawCommandExpertTextAtrib;
            newrequest.groupExpert = groupExpert;
            newrequest.allowSnapAtrib = allowSnapAtrib;
            newrequest.customeventDataAtrib = customeventDataAtrib;
            newrequest.imageTypeAtrib = imageTypeAtrib;
            // Re-parenting must happen before the typed setters below, which write into the
            // clone's own collection.
            foreach (Parameter param in newrequest.parametersAtrib)
            {
                param.ParentCommand = newrequest;
            }

            // These setters pass through SetParameter, so stream and image values such as Body and
            // Image are stored again in the package under new resource ids.
            newrequest.LName = LName;
            newrequest.Server = Server;
            newrequest.Port = Port;
            newrequest.URL = URL;
            newrequest.CodePage = CodePage;
            newrequest.IsHTTPS = IsHTTPS;
            newrequest.IsEncoded = IsEncoded;
            newrequest.RawHeader = RawHeader;
            newrequest.Delay = Delay;
            newrequest.Body = Body;
            newrequest.Method = Method;
            newrequest.LoadGroup = LoadGroup;
            newrequest.RequestTime = RequestTime;
            newrequest.HasRendezvousPoint = HasRendezvousPoint;
            newrequest.ContentType = ContentType;
            newrequest.PostParameterType = PostParameterType;

            // The response and every list element are cloned, so editing the copy leaves this
            // request unchanged.
            newrequest.Response = Response.Clone();

            newrequest.URLParameters = new List<URLParameter>();
            foreach (URLParameter param in URLParameters)
            {
                newrequest.URLParameters.Add(param.Clone());
            }
            newrequest.HTTPHeaders = new List<RequestHeader>();
            foreach (RequestHeader header in HTTPHeaders)
            {
                newrequest.HTTPHeaders.Add(header.Clone());
            }
            newrequest.PostParameters = new List<PostParameter>();
            foreach (PostParameter post in PostParameters)
            {
                newrequest.PostParameters.Add(post.Clone());
            }
            newrequest.GeneralCorrelationVariables = new List<GeneralCorrelationVariable>();
            foreach (GeneralCorrelationVariable header in GeneralCorrelationVariables)
            {
                newrequest.GeneralCorrelationVariables.Add(header.Clone());
            }
            newrequest.AuthorizationParameters = new List<AuthorizationParameter>();
            foreach (AuthorizationParameter auth in AuthorizationParameters)
            {
                newrequest.AuthorizationParameters.Add(auth.Clone());
            }
            newrequest.ManualCorrelationExtractions = new List<Extraction>();
            foreach (Extraction header in ManualCorrelationExtractions)
            {
                newrequest.ManualCorrelationExtractions.Add(header.Clone());
            }
            newrequest.ManualCorrelationSubstitutions = new List<Substitution>();
            foreach (Substitution header in ManualCorrelationSubstitutions)
            {
                newrequest.ManualCorrelationSubstitutions.Add(header.Clone());
            }

            newrequest.StartTime = StartTime;
            newrequest.EndTime = EndTime;
            newrequest.Exception = Exception;
            newrequest.Id = Id;
            newrequest.VUserId = VUserId;
            newrequest.Image = Image;
            return newrequest;
        }
        /// <summary>
        /// Delegates to the parent task's window list.
        /// </summary>
        public WindowModel.Indicator GetWindowIndicator(WindowModel.WindowStructure window)
        {
            return ParentTask.Windows.GetIndicator(window);
        }
        /// <summary>
        /// Returns an empty string for either flag.
        /// </summary>
        public string GetCustomEventData(bool bReadableEventData = false)
        {
            return string.Empty;
        }
        /// <summary>
        /// Adds each parameter defined under a switch node and recurses into its own switches, so
        /// every nested definition ends up in the collection.
        /// </summary>
        private void SetProperties(ParameterNode sv)
        {
            if (sv != null && sv.GetParameters() != null)
            {
                foreach (BaseObject param in sv.GetParameters())
                {
                    Parameters.AddFromDefinition(param);
                    if (param.Switches != null)
                    {
                        foreach (ParameterNode entry in param.Switches)
                        {
                            SetProperties(entry);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The API name is resolved from the group, command name and current parameter values.
        /// </summary>
        public string GetAPI()
        {
            ParameterResolver parameterResolver = new ParameterResolver();
            return parameterResolver.ResolveParameter(Group, commandAtrib, Parameters);
        }
        /// <summary>
        /// Formats one definition argument's value into its EventData template. With switches, the
        /// first switch whose value matches the parameter case-insensitively, or "*", chooses the
        /// text; without switches the value itself is formatted in.
        /// </summary>
        private string GetArgumentValue(BaseObject arg)
        {
            // An argument with no parameter of the same name contributes empty text.
            IParameter parameter = parametersAtrib[arg.Name];
            if (parameter == null)
            {
                return "";
            }
            if (arg.Switches != null)
            {
                // Loop through values
                for (int i = 0; i < arg.Switches.Count; i++)
                {
                    if (arg.Switches[i].Value.ToUpper().Equals(parameter.Value.ToString().ToUpper()) ||
                        arg.Switches[i].Value.Equals("*"))
                    {
                        // The matching switch's template is kept as working text before nested
                        // parameters are resolved.
                        rawCommandTextAtrib = arg.Switches[i].GetEventData();
                        if (arg.Switches[i].GetParameters() != null)
                        {
                            // Nested arguments under the switch are resolved recursively first, so
                            // their EventData holds finished text.
                            foreach (var o in arg.Switches[i].GetParameters())
                            {
                                o.EventData = GetArgumentValue(o);
                            }

                            string eventData = arg.Switches[i].GetEventData();

                            if (!string.IsNullOrEmpty(eventData))
                            {
                                // Replaces each quoted index, from "0" to "29", with the nested
                                // argument that has that Index: in Set("0","1") with index 0
                                // giving X, the result is Set(X,"1").
                                for (int j = 0; j < 30; j++)
                                {
                                    for (int k = 0; k < arg.Switches[i].GetParameters().Count; k++)
                                    {
                                        if (arg.Switches[i].GetParameters()[k].Index.Equals(j.ToString()))
                                        {
                                            eventData = eventData.Replace(@"""" + j.ToString() + @"""", arg.Switches[i].GetParameters()[k].EventData);
                                            break;
                                        }
                                    }
                                }
                            }
                            // The resolved switch text fills the argument's own template.
                            rawCommandTextAtrib = String.Format(arg.EventData, eventData);

                            return rawCommandTextAtrib;
                        }
                        else
                        {
                            // The $life switch with Text "period" takes the parameter's value;
                            // every other switch takes its Text.
                            if (arg.Switches[i].Value.Equals("$life") && arg.Switches[i].Text.Equals("period"))
                            {
                                rawCommandTextAtrib = string.Format(rawCommandTextAtrib, parameter.Value);
                            }
                            else
                            {
                                rawCommandTextAtrib = string.Format(rawCommandTextAtrib, arg.Switches[i].Text);
                            }
                            // The switch text fills the argument template, and the result is
                            // formatted once more with the parameter value.
                            rawCommandTextAtrib = String.Format(arg.EventData, rawCommandTextAtrib);

                            string result;
                            // If that last format fails, for example on a stray brace, the text is
                            // returned without it.
                            try
                            {
                                result = string.Format(rawCommandTextAtrib, parameter.Value);
                            }
                            catch
                            {
                                result = rawCommandTextAtrib;
                            }
                            return result;
                        }
                    }
                }
            }
            else
            {
                // Booleans are written as "true" when the value is "true" or "1", ignoring case,
                // and as "false" otherwise.
                if (parameter.Type == Enums.BaseObjectsTypes.Boolean)
                {
                    if ((parameter.Value.ToString().ToLower().Equals("true")) || (parameter.Value.ToString().ToLower().Equals("1")))
                    {
                            return String.Format(arg.EventData,"true");
                    }
                    return String.Format(arg.EventData, "false");
                    
                }
                return String.Format(arg.EventData, parameter.Value);
            }
            // Reached when switches exist but none matches; the unformatted template is returned.
            return arg.EventData;
        }

        /// <summary>
        /// Only for the networking group, compared case-insensitively, is a fixed literal removed;
        /// other groups get the text unchanged.
        /// </summary>
        private string PreventPublic(string status)
        {
            if (Group.ToLower().Equals("networking"))
            {
                return status.Replace("Ã¯Â¿Â½PUBLIC",""); 
            }
            return status;
        }
        /// <summary>
        /// Collects placeholder tokens of one digit only: in "{0} and {12}" only "{0}" matches, so
        /// two-digit tokens are never removed or replaced.
        /// </summary>
        private string[] GetTokens(string eventData)
        {
            MatchCollection tokenMatches = Regex.Matches(eventData, @"{\d}");
            if (tokenMatches != null)
            {
                string[] tokens = new string[tokenMatches.Count];
                for (int i = 0; i < tokenMatches.Count; i++)
                {
                    tokens[i] = tokenMatches[i].Value;
                }
                return tokens;
            }
            return null;
        }
        /// <summary>
        /// Rebuilds the parameter collection from the map definition for the resolved API, keeping
        /// existing parameters in definition order along the active switch path.
        /// </summary>
        internal void LoadParameterDefinitions()
        {
            API = GetAPI();
            UiNode apiNode = Common.MyXmlMap.FindCommand(Group, API);
            mainParameters = new List<Parameter>();
            if (apiNode != null && apiNode.Parameters != null)
            {
                foreach (BaseObject arg in apiNode.Parameters)
                {
                    GetSetOfValueProperties(arg);
                }
            }
            // Parameters not reached by the walk are dropped from the collection.
            Parameters.Clear();
            foreach (Parameter param in mainParameters)
            {
                Parameters.Add(param);
            }
        }
        /// <summary>
        /// Adds the parameter matching this argument, then follows only the switch selected by that
        /// parameter's current value.
        /// </summary>
        private void GetSetOfValueProperties(BaseObject arg)
        {
            foreach (Parameter param in Parameters)
            {
                // Names are compared case-sensitively here, unlike GetParameter.
                if (param.Name.Equals(arg.Name))
                {
                    mainParameters.Add(param);
                    break;
                }
            }

            // Switches are followed only when this argument's parameter was found, which is the
            // case when it is the last one added.
            if (arg.Switches != null && mainParameters.Count > 0 && mainParameters[mainParameters.Count - 1].Name.Equals(arg.Name))
            {
                string commandParam = mainParameters[mainParameters.Count - 1].BaseValue.Value.ToString();
                for (int i = 0; i < arg.Switches.Count; i++)
                {
                    // The first switch matching case-insensitively, or "*", is followed; later
                    // switches are ignored.
                    if ((arg.Switches[i].Value.ToUpper() == commandParam.ToUpper()) || 
                        (arg.Switches[i].Value.Equals("*")))
                    {
                        if (arg.Switches[i].GetParameters() == null)
                        {
                            // No more set of values here, so iterate out
                            break;
                        }
                        
                        foreach (var sov in arg.Switches[i].GetParameters())
                        {
                            GetSetOfValueProperties(sov);
                        }
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Writes this command as a CMD element under the task node, with attributes only for
        /// non-empty or true values. Returns an empty string or the exception message.
        /// </summary>
        internal string WriteCommandXml(TaskFileStore e, XmlNode nodeTsk)
        {
            XmlNode node = e.CreateElement(Enums.TaskNodes.CMD.ToString());
            try
            {
                if (!string.IsNullOrEmpty(groupAtrib) && groupAtrib.Trim().Length > 0)
                {
                    e.AddAttribute(node, Enums.CommandAttribs.GRP.ToString(), groupAtrib);
                }
                if (!string.IsNullOrEmpty(commandAtrib) && commandAtrib.Trim().Length > 0)
                {
                    e.AddAttribute(node, Enums.CommandAttribs.NAM.ToString(), commandAtrib);
                }
                if (!string.IsNullOrEmpty(apiAtrib) && apiAtrib.Trim().Length > 0)
                {
                    e.AddAttribute(node, Enums.CommandAttribs.API.ToString(), apiAtrib);
                }
                if (hasBreakPointAtrib)
                {
                    e.AddAttribute(node, Enums.CommandAttribs.HBP.ToString(), hasBreakPointAtrib.ToString());
                }
                if (isDisabledAtrib)
                {
                    e.AddAttribute(node, Enums.CommandAttribs.IDBD.ToString(), isDisabledAtrib.ToString());
                }
                if (!string.IsNullOrEmpty(commandIDAtrib))
                {
                    e.AddAttribute(node, Enums.CommandAttribs.CID.ToString(), commandIDAtrib);
                }
                if (!string.IsNullOrEmpty(description))
                {
                    e.AddAttribute(node, Enums.CommandAttribs.DESC.ToString(), description);
                }

                // Saved file event data takes precedence; the template-based EventData is computed
                // only when it is empty.
                string eventDataStr = FileEventData;
                if (eventDataStr == null || string.IsNullOrEmpty(eventDataStr))
                {
                    eventDataStr = EventData;
                }

                if (!string.IsNullOrEmpty(eventDataStr))
                {
                    e.AddChildElement(node, "FileEventData", eventDataStr);
                }

                if ((Group.Trim().Length > 0) && (Name.Trim().Length > 0))
                {

                    if (Parameters != null)
                    {
                        // Order matters: streams must be stored and their ids recorded before the
                        // lists are packed, and both before the parameters are saved.
                        ManageImageParameters(e);
                        SetSerializedParameters();
                        // An empty ResultURI parameter is removed so it is not saved.
                        IParameter resultUriPara = parametersAtrib.Parameters.Where(p => p.Name == "ResultURI").FirstOrDefault();
                        if (resultUriPara != null && resultUriPara.Value.ToString() == string.Empty)
                        {
                            Parameters.Parameters.Remove(resultUriPara);
                        }
                        Parameters.SaveParameters(e, node);
                    }
                }

                return "";
            }
            catch (Exception ex)
            {
                Common.Log("Failed to serialize the command to the XML" + ex.Message);
                return ex.Message;
            }
            finally
            {
                // The node is appended even when writing failed, so the task keeps a possibly
                // partial entry.
                e.AppendNode(nodeTsk, node);
            }
        }
        /// <summary>
        /// Restores a command from a CMD element: attributes default to empty or false when absent.
        /// </summary>
        internal string ReadCommandXml(XmlNode node)
        {
            Group = XmlConfigReader.GetStringAttribute(node, Enums.CommandAttribs.GRP.ToString(), "");
            Name = XmlConfigReader.GetStringAttribute(node, Enums.CommandAttribs.NAM.ToString(), "");
            API = XmlConfigReader.GetStringAttribute(node, Enums.CommandAttribs.API.ToString(), "");
            Caption = XmlConfigReader.GetStringAttribute(node, Enums.CommandAttribs.CAP.ToString(), "");
            HasBreakPoint = XmlConfigReader.GetBoolAttribute(node, Enums.CommandAttribs.HBP.ToString(), false);
            IsDisabled = XmlConfigReader.GetBoolAttribute(node, Enums.CommandAttribs.IDBD.ToString(), false);
            commandIDAtrib = XmlConfigReader.GetStringAttribute(node, Enums.CommandAttribs.CID.ToString(), "");
            Description = XmlConfigReader.GetStringAttribute(node, Enums.CommandAttribs.DESC.ToString(), "");
            // Definitions are built before saved values are loaded, so the collection has entries
            // to receive them.
            InitializeParameters();
            foreach (XmlNode n in node.ChildNodes)
            {
                if (n.Name.Equals(Enums.TaskNodes.PARS.ToString()))
                {
                    Parameters.Load(this, n);
                }
                else if (n.Name.Equals("FileEventData"))
                {
                    FileEventData = n.InnerText;
                }
            }

            // Runs after the parameters are loaded, since it reads the packed XML strings out of
            // them.
            GetSerializedParameters();

            return "";
        }
        #endregion

        #region Implementation of IDisposable
        /// <summary>
        /// Disposing has no effect on the request's lists, parameters or package resources.
        /// </summary>
        public void Dispose()
        {
        }
        #endregion
    }
}
