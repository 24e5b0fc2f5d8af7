/*
 * Models one WebSocket request step inside a task, keeping its command metadata (group, name, api,
 * flags) together with a ParameterCollection built from definitions found through MyXmlMap. The
 * typed properties such as Message, FrameType, Delay and Channel read and write that collection
 * through GetParameter and SetParameter, so InitializeParameters must have filled it first, via
 * the group/name constructor or LoadFromNode. EventData builds a display string by filling a
 * definition template's {n} tokens with values that GetInputValue renders recursively through the
 * selected options. SaveToNode and LoadFromNode write and read a CMD XML node, carrying the
 * Channel object as XML text stored in the Channel parameter. Image and stream values go into the
 * parent task's resource package, and the parameter keeps only a reference to them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using Automation.Core.TaskModel.CommandModel.ParameterModel;
using System.Drawing;
using System.Xml;
using Automation.Core.BaseObjects;
using Automation.Core.TaskModel.WindowModel;
using Automation.Core.TaskModel.CommandModel;
using Automation.Core.Shared;
using static Automation.Core.Shared.Enums;
using System.Text.RegularExpressions;
using System.IO;
using System.Linq;
using Automation.UiTree;
using ObjectModel;
using ParameterValues;
using Packaging.Resources2;
using TaskFileStorage;
using XmlConfig;
using ImageValues;
using static Automation.Core.Shared.Common;

namespace Automation.Core.TaskModel.RequestModel
{
/// <summary>
/// This is a high level API class and is exposed via UI.
/// </summary>
[Serializable]
public class WebSocketRequest : ILoadCommand, IRequest, IDisposable, ICommand
{
    #region Vars

    private const string RequestNameKey = "RequestName";
    private const string RequestTimeKey = "RequestTime";
    private const string ServerKey = "Server";
    private const string PortKey = "Port";
    private const string UrlKey = "URL";
    private const string IsWssKey = "IsWSS";
    private const string RequestGroupKey = "RequestGroup";
    private const string DelayKey = "Delay";
    private const string RendezvousPointKey = "RendezvousPoint";
    private const string ContentTypeKey = "ContentType";
    private const string FrameTypeKey = "FrameType";
    private const string MessageKey = "Message";
    private const string FlagsKey = "Flags";
    private const string MaskedKeyKey = "MaskedKey";
    /// <summary>
    /// Matched exactly, case-sensitively, against parameter names in SaveToNode to find the
    /// parameter that carries the serialized channel.
    /// </summary>
    private const string ChannelKey = "Channel";

    /// <summary>
    /// Child element that SaveToNode writes the event text into and that LoadFromNode reads back
    /// into FileEventData.
    /// </summary>
    private const string EventDataNodeName = "EventData";

    /// <summary>
    /// Filled from the first matching definition's ApiName in InitializeParameters.
    /// </summary>
    private string xmlApi;
    private string group;
    private string name;
    /// <summary>
    /// Resolved through GetAPI when blank; EventData and RebuildParameters overwrite it on every
    /// call because the selected options can change it.
    /// </summary>
    private string api;
    private string desc;
    private string expWord;
    private bool allowSnap;
    private bool hasBreakpoint;
    private bool hasSnapPoint;
    private bool hasHook;
    private bool isDisabled;
    private string fileEventData;
    private string customEventData;
    private ParameterCollection parameters;
    /// <summary>
    /// Scratch list that RebuildParameters fills with the parameters it keeps before it swaps them
    /// into the live collection.
    /// </summary>
    private List<Parameter> parameters_save;
    private Task parentTask;
    /// <summary>
    /// Working buffer for GetInputValue, holding the option template and then the text formatted
    /// from it.
    /// </summary>
    private string currRegExResult;
    private string eventData;
    public string groupExpert;
    /// <summary>
    /// Number of parameters on the first matching definition, or 0 when that definition has none.
    /// </summary>
    private int MaxNumofParms;
    private CertificateTypes minProductType;
    private bool isModified;
    private string commandID;
    private string caption;
    /// <summary>
    /// Group and name last used by InitializeParameters; a repeat call with the same pair, compared
    /// case-insensitively, keeps the existing parameter values.
    /// </summary>
    private string currRequestName;
    private string currGroup;
    /// <summary>
    /// When true, EventData prefers the definition's readable template over its plain one.
    /// </summary>
    private bool SetReadableValue;
    private System.DateTime sTime;
    private System.DateTime endTime;
    private string ex;
    private int id;
    private int vUserId;
    /// <summary>
    /// Marked XmlIgnore on its property, so it is persisted only as XML text inside the Channel
    /// parameter.
    /// </summary>
    private WebSocketChannel channel;

    #region Properties
    [XmlIgnore]
    public  string Name
    {
        get { return name; }
        set { name = value; }
    }

    [XmlIgnore]
    public  string Group
    {
        get { return group; }
        set { group = value; }
    }

    [XmlIgnore]
    public string API
    {
        get
        {
            return api;
        }
        set
        {
            api = value;
        }
    }

    [XmlIgnore]
    public string ExpertWord
    {
        get
        {
            return expWord;
        }
        set
        {
            expWord = value;
        }

    }

    [XmlIgnore]
    public string GroupCaption
    {
        get;
        private set;
    }

    [XmlIgnore]
    public string Caption
    {
        get
        {
            return caption;
        }
        set
        {
            caption = value;
        }
    }

    [XmlIgnore]
    public string Description
    {
        get { return desc; }
        set { desc = value; }
    }

    [XmlIgnore]
    public  string EventData
    {
        get
        {
            string customEventData;

            // A non-empty custom text overrides the template; GetCustomEventData as shown returns
            // empty, so the template path below is taken.
            customEventData = GetCustomEventData(SetReadableValue);

            if (string.IsNullOrEmpty(customEventData) == false)
            {
                return customEventData;
            }

            // Re-resolves the API from the current parameter values so that FindCommand returns
            // the definition for the options now selected.
            API = GetAPI();

            if (Parameters != null)
            {
                UiNode map;
                map = MyXmlMap.FindCommand(Group, API);
                if (map != null)
                {
                    if (map.Parameters != null)
                    {
                        // Renders every top-level definition parameter; GetInputValue recurses
                        // into the selected option's children.
                        foreach (BaseObject s in map.Parameters)
                        {
                            s.EventData = GetInputValue(s);
                        }
                       
                        string readablestr = map.EventData;
                        if(SetReadableValue && !string.IsNullOrEmpty(map.EventDataReadable))
                            readablestr = map.EventDataReadable;

                        // First pass blanks tokens with no parameter of that index, second pass
                        // puts in the rendered values; a template "Send {0} as {2}" with
                        // parameters indexed 0 and 1 becomes "Send " plus value 0 plus " as ".
                        string[] findStrings = ExtractTokens(readablestr);

                        if (findStrings != null)
                        {
                            foreach (string token in findStrings)
                            {
                                if (map.Parameters.Exists(p1 => token.Equals('{' + p1.Index + '}')) == false)
                                {
                                    readablestr = readablestr.Replace(token, string.Empty);
                                }
                            }
                        }
                        if (findStrings != null)
                        {
                            foreach (string token in findStrings)
                            {
                                BaseObject p = map.Parameters.Find(p1 => token.Equals('{' + p1.Index + '}'));
                                if (p != null)
                                {
                                    readablestr = readablestr.Replace(token, p.EventData);
                                }
                            }
                        }
                        readablestr = ApplyExceptionForEventData(readablestr);
                        return readablestr;
                        
                    }
                     // A definition with no parameters gives its raw template.
                     return map.EventData;
                    
                }
            }
            // Falls back to the stored text; the constructors set it to empty so Trim has a string
            // to work on.
            if (eventData.Trim().Length > 0)
            {
                return eventData;
            }
            return "";
        }
        set
        {
            eventData = value;
        }
    }
    [XmlIgnore]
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

    [XmlIgnore]
    public string Signature
    {
        get
        {
            if (string.IsNullOrEmpty(api))
            {
                //implies a command has been newly created
                //api values is saved in xml. if its not
                //we implies it must be a new object
                api = GetAPI();
            }
            else if (api.Trim().Length == 0)
            {
                api = GetAPI();
            }
            // Signatures are looked up by the key "Group.api".
            return MyXmlMap.GetCommandSignature(Group + '.' + api);
        }
    }

    //this InputText is to maintain backward compatibility and it wont return exactly
    //as descrived in api tag, it would simply return the parameters without command name
    //that sits in front of second parententhesis
    [XmlIgnore]
    public  string InputText
    {
        get
        {
            string strInputText = "";

            if (Parameters != null)
            {
                foreach (Parameter para in Parameters)
                {
                    if (para.Visible)
                   {
                       // Joins the input text of visible parameters only, each followed by the
                       // delimiter; after trimming, a trailing delimiter character is dropped, so
                       // two visible values x and y give x, delimiter, y.
                       strInputText = strInputText + para.InputText + Delimiters.Delim_Comma;
                   }
                }
            }
            strInputText = strInputText.Trim();

            //for backward compatibilty
            if (strInputText.EndsWith(Delimiters.Delim_Comma))
            {
                strInputText = strInputText.Substring(0, (strInputText.Length - 1));
            }

            return strInputText;
        }
    }

    [XmlIgnore]
    public string FullInputText
    {
        get
        {
            string strInputText;
            //to support old packages
            if (string.IsNullOrEmpty(api) || api == "")
            {
                api = GetAPI();
            }
            // The expression prefix comes from the "Group.api" key; parentheses are added around
            // the argument list only when Name is not blank.
            strInputText = MyXmlMap.ConvertNameToExp(Group + '.' + api);

            if (Name.Trim().Length > 0)
            {
                strInputText = strInputText + '(';
            }
            
            if (Parameters != null)
            {
                foreach (Parameter para in Parameters)
                {
                    if (para.Visible)
                    {
                        strInputText = strInputText + para.InputText + Delimiters.Delim_Comma;
                    }
                }
            }
            strInputText = strInputText.Trim();

            //for backward compatibilty
            if (strInputText.EndsWith(Delimiters.Delim_Comma))
            {
                strInputText = strInputText.Substring(0, (strInputText.Length - 1));
            }

            if (Name.Trim().Length > 0)
            {
                strInputText = strInputText + ')';
            }
            return strInputText;

        }

    }

    [XmlIgnore]
    public  bool HasBreakPoint
    {
        get { return hasBreakpoint; }
        set { hasBreakpoint = value; }
    }

    [XmlIgnore]
    public  bool HasSnapPoint
    {
        get { return hasSnapPoint; }
        set { hasSnapPoint = value; }
    }

    [XmlIgnore]
    public bool HasHook
    {
        get { return hasHook; }
        set { hasHook = value; }
    }

    [XmlIgnore]
    public bool IsDisabled
    {
        get { return isDisabled; }
        set { isDisabled = value; }
    }

    [XmlIgnore]
    public bool AllowSnap
    {
        get { return allowSnap; }
        set { allowSnap = value; }
    }

    [XmlIgnore]
    public bool IsModified
    {
        get { return isModified; }
        set { isModified = value; }
    }

    [XmlIgnore]
    public Task ParentTask
    {
        get { return parentTask; }
        set { parentTask = value; }
    }

    [XmlIgnore]
    public ParameterCollection Parameters
    {
        get { return parameters; }
        set { parameters = value; }
    }

    [XmlIgnore]
    public CertificateTypes UnderProductType
    {
        get
        {
            // Taken from the first matching definition's CertificateType in InitializeParameters.
            return minProductType;
        }
    }

    [XmlIgnore]
    public string CommandID
    {
        get { return commandID; }
        set
        {
            commandID = value;
        }
    }

    public string LName
    {
        // These typed properties go through the name lookup in GetParameter, which needs
        // parameters to be non-null; a missing parameter reads as null, which Convert turns into
        // an empty string, false or 0.
        get { return Convert.ToString(GetParameter(ADVSCommandAttib.LName)); }
        set { SetParameter(ADVSCommandAttib.LName, value); }
    }
    public bool IsWSS
    {
        get { return Convert.ToBoolean(GetParameter(ADVSCommandAttib.IsWSS)); }
        set { SetParameter(ADVSCommandAttib.IsWSS, value); }
    }
    public int Delay
    {
        get { return Convert.ToInt32(GetParameter(ADVSCommandAttib.Delay)); }
        set { SetParameter(ADVSCommandAttib.Delay, value); }
    }
    public RequestGroup LoadGroup
    {
        get
        {
            try
            {
                // Enum.Parse is case-sensitive and throws on empty text, so a missing or
                // unrecognized value is logged and reads as PAGEREQUEST.
                return (RequestGroup)Enum.Parse(typeof(RequestGroup), Convert.ToString(GetParameter(ADVSCommandAttib.RequestGroup)));
            }
            catch (Exception e)
            {
                Common.Log("regrequest: " + e.Message);
                return RequestGroup.PAGEREQUEST;
            }
        }
        set { SetParameter(ADVSCommandAttib.RequestGroup, value); }
    }
    

    public string RequestTime
    {
        get { return Convert.ToString(GetParameter(ADVSCommandAttib.RequestTime)); }
        set { SetParameter(ADVSCommandAttib.RequestTime, value); }
    }

    public string ContentType
    {
        get { return Convert.ToString(GetParameter(ADVSCommandAttib.ContentType)); }
        set { SetParameter(ADVSCommandAttib.ContentType, value); }
    }

    public System.DateTime StartTime
    {
        get { return sTime; }
        set { sTime = value; }
    }
    public System.DateTime EndTime
    {
        get { return endTime; }
        set { endTime = value; }
    }
    public string Exception
    {
        get { return ex; }
        set { ex = value; }
    }
    public int Id
    {
        get { return id; }
        set { id = value; }
    }
    public int VUserId
    {
        get { return vUserId; }
        set { vUserId = value; }
    }

    public System.Drawing.Image Image
    {
        get
        {
            // Uses the resource-aware overload, which resolves the stored reference through the
            // task package or the resource file, so ParentTask must be set.
            object o = GetParameter(WebSocketKeyword.Image, true);
            return (o == null) ? null : (Image)o;
        }
        set { SetParameter(WebSocketKeyword.Image, value); }
    }
    public bool HasRendezvousPoint
    {
        get { return Convert.ToBoolean(GetParameter(ADVSCommandAttib.RendezvousPoint)); }
        set { SetParameter(ADVSCommandAttib.RendezvousPoint, value); }
    }

    [XmlIgnore]
    public WebSocketFrameType FrameType
    {
        get
        {
            try
            {
                // A missing or unrecognized frame type name is logged and reads as UNKNOWN.
                return (WebSocketFrameType)
                    Enum.Parse(typeof(WebSocketFrameType), Convert.ToString(GetParameter(ADVSCommandAttib.FrameType)));
            }
            catch (Exception e)
            {
                Common.Log("ERROR setting websocket frame type: " + e.Message);
                return WebSocketFrameType.UNKNOWN;
            }
        }
        set { SetParameter(ADVSCommandAttib.FrameType, value); }
    }

    [XmlIgnore]
    public string Message
    {
        get { return Convert.ToString(GetParameter(ADVSCommandAttib.Message)); }
        set { SetParameter(ADVSCommandAttib.Message, value); }
    }
    [XmlIgnore]
    public string Flags
    {
        get { return Convert.ToString(GetParameter(ADVSCommandAttib.Flags)); }
        set { SetParameter(ADVSCommandAttib.Flags, value); }
    }
    [XmlIgnore]
    public string MaskedKey
    {
        get { return Convert.ToString(GetParameter(ADVSCommandAttib.MaskedKey)); }
        set { SetParameter(ADVSCommandAttib.MaskedKey, value); }
    }
    [XmlIgnore]
    public WebSocketChannel Channel
    {
        get { return channel; }
        set {channel = value; }
    }
    #endregion
    public WebSocketRequest()
    {
        // Sets these strings to empty so EventData's Trim and InitializeParameters' group/name
        // comparison never see null.
        expWord = currRegExResult = eventData = string.Empty;
        currRequestName = currGroup = string.Empty;
    }

    public WebSocketRequest(ITask task, string groupName, string commandName)
        : this()
    {
        Group = groupName;
        Name = commandName;
        // The task is cast to the concrete Task type, which the resource and window calls below
        // depend on.
        parentTask = (Task)task;

        //create a new collection of parameters
        if (parameters == null)
        {
            parameters = new ParameterCollection(this);
        }

        // Parameters are built from definitions only when both group and name are non-blank;
        // otherwise the collection stays empty.
        if (Group.Trim().Length > 0 && Name.Trim().Length > 0)
        {
            InitializeParameters();
        }
        isDisabled = false;
    }
    public void SetSerializedParameters()
    {
        try
        {
            // Stores the channel as XML text in the Channel parameter; any failure is swallowed so
            // saving can go on without it.
            if (Channel != null)
                SetParameter(ADVSCommandAttib.Channel, SerializeObject(Channel, Channel.GetType()));
        }
        catch { }
    }

    public void GetSerializedParameters()
    {
        try
        {
            // Convert.ToString gives an empty string for a missing parameter, and deserializing
            // that fails; the exception is swallowed and Channel keeps its current value.
            string str = Convert.ToString(GetParameter(ADVSCommandAttib.Channel));
            if (str != null)
            {
                Channel = (WebSocketChannel)DeserializeObject(Convert.ToString(GetParameter(ADVSCommandAttib.Channel)), typeof(WebSocketChannel));
            }
        }
        catch { }
    }
    public string SerializeObject(object serObject, Type objType)
    {
        try
        {
            // Serializes with the runtime type of serObject; any failure gives an empty string,
            // which SaveToNode treats as no channel and removes the parameter.
            XmlSerializer temp = new XmlSerializer(serObject.GetType());
            XmlSerializer xSerializer = new XmlSerializer(serObject.GetType());
            StringWriter sw = new StringWriter(new StringBuilder());
            xSerializer.Serialize(sw, serObject);
            return sw.ToString();
        }
        catch
        {
            return string.Empty;
        }
    }

    public object DeserializeObject(string xmlData, Type objType)
    {
        StringReader read = new StringReader(xmlData);
        XmlSerializer deserializer = new XmlSerializer(objType);
        XmlTextReader reader = new XmlTextReader(read);
        // DTD processing is prohibited on the reader; deserialization exceptions reach the caller,
        // and both readers are closed in finally.
        reader.DtdProcessing = DtdProcessing.Prohibit;
        try
        {
            object newObject = deserializer.Deserialize(reader);
            return newObject;
        }
        finally
        {
            reader.Close();
            read.Close();
        }
    }

    public void InitializeParameters()
    {
		if (Group.Length == 0 || Name.Length == 0) {
			return;
		}
		// for the non-expert mode request objects. By only looking into
		// request type and name, the program determines if navigate objects
		// need to re-initialize parameters - which results in parameter
		// values loss.
		bool doNotInitialize = false;
		// Same pair as last time, compared case-insensitively, keeps current values; a new pair is
		// remembered for the next call.
		if (Group.ToUpper().Equals(this.currGroup.ToUpper())
				&& Name.ToUpper().Equals(this.currRequestName.ToUpper())) {
			doNotInitialize = true;
		}
		else {
			this.currGroup = Group;
			this.currRequestName = Name;
		}
		List<UiNode> cis = new List<UiNode>();
		// Every definition matching group and name is collected; the first one supplies the
		// metadata below.
		MyXmlMap.CollectCommands(Group, Name, ref cis);
		// The collection is cleared and re-parented only for a new group/name pair.
		if (parameters == null) {
			parameters = new ParameterCollection(this);
		}
		else if (!doNotInitialize) {
			parameters.Clear();
			parameters.ParentCommand = this;
		}
		// With no matching definition the metadata fields keep their previous values.
		if (cis.Count > 0) {
			minProductType = cis[0].CertificateType;
			MaxNumofParms = (cis[0].Parameters == null ? 0 : cis[0].Parameters.Count);
			AllowSnap = cis[0].Snapshot;
			xmlApi = cis[0].ApiName;
			expWord = cis[0].ExpandWord;
			caption = cis[0].Caption;
			GroupCaption = cis[0].GroupCaption;
			// Create parameter from Xml file with default values
			foreach (UiNode cip in cis) {
				if (cip.Parameters != null) {
					foreach (BaseObject para in cip.Parameters) {
						parameters.AddFromDefinition(para);
						if (para.Switches != null) {
							foreach (ParameterNode p in para.Switches) {
								InitChild(p);
							}
						}
					}
				}
			}
		}
    }

    public object GetParameter(string parameterName)
    {
        // Linear search with a case-insensitive name match; the first match wins and null means no
        // parameter of that name.
        foreach (Parameter p in parameters)
        {
            if (p.Name.ToLower().Equals(parameterName.ToLower()))
            {
                return p.BaseValue.Value;
            }
        }
        return null;
    }

    /// <summary>
    /// This method will return the base value of the parameter given
    /// The base value according to XML api will contain the value
    /// in the form of  Path to resource item for Images streams
    /// /// </summary>
    /// <param name="parameterName"></param>
    /// <param name="underLayingObject"></param>
    /// <returns></returns>
    public object GetParameter(string parameterName, bool underLayingObject)
    {
        // The stored value is used as a resource key; the indexer must find the parameter and
        // ParentTask must be set.
        object obj = parameters[parameterName].Value;
        if (obj != null && ParentTask.GetTaskPackage() != null)
        {
            // The task package is searched first; BinaryData parameters come back as a stream,
            // others as an image.
            if (ParentTask.GetTaskPackage().IsItemExists(obj.ToString()) == true)
            {
                if (parameters[parameterName].Type == BaseObjectsTypes.BinaryData)
                {
                    //return as a stream as its a stream
                    return ParentTask.GetTaskPackage().GetImageSteam(obj.ToString());
                }
                else
                {
                    return ParentTask.GetTaskPackage().GetImage(obj.ToString());
                }
            }
            else
            {
                //try getting from flow if we have one
                ResourcePackage flow = new ResourcePackage();
                try
                {
                    // Otherwise the resource file is opened read-only, and the package is closed
                    // in finally on every path; a key found in neither place gives null.
                    flow.OpenPackage(ParentTask.ResourceFilePath, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                    if (flow.IsItemExists(obj.ToString()) == true)
                    {
                        if (parameters[parameterName].Type == BaseObjectsTypes.BinaryData)
                        {
                            //return as a stream as its a stream
                            return flow.GetImageSteam(obj.ToString());
                        }
                        else
                        {
                            Image img = flow.GetImage(obj.ToString());
                            return img;
                        }
                    }

                }
                finally
                {
                    flow.ClosePackage();
                }
            }
        }
        return null;
    }
    /// <summary>
    /// Sets the value of a parameter. Images and streams are stored in the
    /// resource store and the parameter keeps the reference to them.
    /// </summary>
    /// <param name="parameterName"></param>
    /// <param name="value"></param>
    /// <returns></returns>
    public string SetParameter(string parameterName, object value)
    {
        try
        {
            // A null value changes nothing and reports success as an empty string.
            if (value == null)
            {
                return "";
            }

            if (parameters[parameterName] == null)
            {
                return "Did not find any parameter with the name " + parameterName;
            }

            // Types are compared by exact full name, so a Bitmap goes to the resource store while
            // other Image or Stream subclasses fall through to a plain value assignment.
            if (value.GetType().ToString().Equals(typeof(Bitmap).ToString())
                || value.GetType().ToString().Equals(typeof(Image).ToString()))
            {
                ImageObject imageData = new ImageObject();
                // The image is added to the task package, and the parameter keeps the returned
                // reference inside an ImageObject.
                imageData.Value = ParentTask.GetTaskPackage().AddResource((System.Drawing.Image)value);
                parameters[parameterName].BaseValue = imageData;
            }
            else if (value.GetType().ToString().Equals(typeof(MemoryStream).ToString())
                || value.GetType().ToString().Equals(typeof(System.IO.Stream).ToString())
                || value.GetType().ToString().Equals(typeof(FileStream).ToString()))
            {
                AABinaryData binData = new AABinaryData();
                // Streams are stored the same way, with the reference wrapped in AABinaryData.
                binData.Value = ParentTask.GetTaskPackage().AddResource((System.IO.Stream)value);
                parameters[parameterName].BaseValue = binData;
            }
            else
            {
                parameters[parameterName].Value = value;
            }
            return "";
        }
        catch (Exception ex)
        {
            // Errors are logged and returned as the message, never thrown; an empty string means
            // success.
            Common.Log("ERROR dumping request object data in to resource store " + ex.Message);
            return ex.Message;
        }
    }
    public string GetInputText(bool withCommandName)
    {
        if (null == api || string.IsNullOrEmpty(api))
        {
            //to support old packages
            api = GetAPI();
        }
        else if (api.Trim().Length == 0)
        {
            api = GetAPI();
        }
        // Input text is looked up by the key "Group.api", after api has been resolved if it was
        // blank.
        return MyXmlMap.GetInputText(Group + '.' + api, withCommandName);
    }

    public string Validate()
    {
        string result = "";

        if (parameters != null)
        {
            // Prunes parameters to the selected path first, so only those are validated; the first
            // non-blank error is returned.
            RebuildParameters();
            foreach (IParameter p in parameters)
            {
                result = p.Validate();
                if (result.Trim().Length > 0)
                {
                    return result;
                }
            }
        }

        bool allow = false;
        string[] allowList = new string[] { Delimiters.allowlist1, Delimiters.allowlist2, Delimiters.allowlist3,
			Delimiters.allowlist4, Delimiters.allowlist5, Delimiters.allowlist6 };
        // A non-blank group with a blank name passes only when the group matches an allow-list
        // entry case-insensitively; a blank group or a non-blank name always passes.
        if (this.group.Trim().Length > 0)
        {
            // Group name may be undefined, when a syntax command is created.
            if (this.name.Trim().Length.Equals(0))
            {
                foreach (string al in allowList)
                {
                    if (al.ToLower().Equals(this.group.ToLower()))
                    {
                        allow = true;
                        break;
                    }
                }
            }
            else
            {
                allow = true;
            }
        }
        else
        {
            allow = true;
        }
        if (!allow)
        {
            result = Delimiters.ErrorGroupMissing;
        }
        // A blank result means valid.
        return result;
    }

    //this method has been added to support backward compatibility
    public Command Clone() {
		// Builds a new Command from task, group and name alone, so parameter values are not
		// carried over.
		Command cmd = new Command(parentTask, group, name);
		return cmd;
	}

	/// <summary>
	/// Extended Clone method for reference object cloning.
	/// </summary>
	/// <returns>A WebSocketRequest object</returns>
	public WebSocketRequest CloneRequest() {
        // The constructor builds default parameters, which are replaced just below with a clone of
        // this request's collection.
        WebSocketRequest cmd = new WebSocketRequest(ParentTask, group, name);
		cmd.group = group;
		cmd.name = name;
		cmd.caption = caption;
		cmd.desc = desc;
		cmd.api = api;
		cmd.expWord = expWord;
		cmd.hasBreakpoint = hasBreakpoint;
		cmd.hasSnapPoint = hasSnapPoint;
		cmd.isDisabled = isDisabled;
		cmd.fileEventData = fileEventData;
		cmd.parameters = parameters.Clone();
		if (cmd.parameters_save != null) {
			cmd.parameters_save.Clear();
		}
		cmd.parentTask = parentTask;
		cmd.currRegExResult = currRegExResult;
		cmd.eventData = eventData;
		cmd.groupExpert = groupExpert;
		cmd.allowSnap = allowSnap;
		cmd.customEventData = customEventData;
        cmd.MaxNumofParms = MaxNumofParms; 
		// Re-parents the cloned parameters so lookups and resource calls on the copy act on the
		// copy.
		foreach (Parameter param in cmd.parameters) {
			param.ParentCommand = cmd;
		}
        // Typed values are written again through SetParameter after the collection is set up;
        // Image goes through the resource path again.
        cmd.LName = LName;
        cmd.IsWSS = IsWSS;
        cmd.LoadGroup = LoadGroup;
        cmd.RequestTime = RequestTime;
        cmd.ContentType = ContentType;
        cmd.StartTime = StartTime;
        cmd.EndTime = EndTime;
        cmd.Exception = Exception;
        cmd.Id = Id;
        cmd.VUserId = VUserId;
        cmd.Image = Image;
        return cmd;
	}
    //this is only wrapper to plugin call to get windows indicator
    //from command object passed
    public Indicator GetWindowIndicator(WindowStructure window)
    {
        // Resolves the window's indicator through the parent task's window list.
        return ParentTask.Windows.GetIndicator(window);
    }

    public string GetCustomEventData(bool bReadableEventData = false)
    {
        // Returns empty for both flag values, so EventData always builds its text from the
        // template.
        return string.Empty;
    }

    public string GetAPI()
    {
        ParameterResolver resolver = new ParameterResolver();
        // The api name depends on the current parameter values, so changing an option can change
        // which definition FindCommand returns.
        return resolver.ResolveParameter(Group, name, Parameters);
    }

    /// <summary>
    /// Rebuilds the parameter collection so that it only holds the parameters
    /// that belong to the current definition and the options selected in it.
    /// </summary>
    internal void RebuildParameters()
    {
        API = GetAPI();
        // Rebuilds against the definition for the current options; if none is found, nothing is
        // kept and the collection ends up empty.
        UiNode map = MyXmlMap.FindCommand(Group, API);
        parameters_save = new List<Parameter>();
        if (map != null && map.Parameters != null)
        {
            foreach (BaseObject definition in map.Parameters)
            {
                CollectSavedParameter(definition);
            }
        }
        // The live collection ends up holding the kept parameters in definition order, without
        // those of unselected options or with names not in the definition.
        Parameters.Clear();
        foreach (Parameter param in parameters_save)
        {
            Parameters.Add(param);
        }
    }

    internal string SaveToNode(TaskFileStore store, XmlNode parentNode)
    {
        XmlNode commandNode = store.CreateElement(TaskNodes.CMD.ToString());
        try
        {
            // Attributes are written only for non-blank text and true flags, so defaults cost
            // nothing in the file.
            if (!string.IsNullOrEmpty(Group) && Group.Trim().Length > 0)
            {
                store.AddAttribute(commandNode, CommandAttribs.GRP.ToString(), Group);
            }
            if (!string.IsNullOrEmpty(Name) && Name.Trim().Length > 0)
            {
                store.AddAttribute(commandNode, CommandAttribs.NAM.ToString(), Name);
            }
            if (!string.IsNullOrEmpty(API) && API.Trim().Length > 0)
            {
                store.AddAttribute(commandNode, CommandAttribs.API.ToString(), API);
            }
            if (HasBreakPoint)
            {
                store.AddAttribute(commandNode, CommandAttribs.HBP.ToString(), HasBreakPoint.ToString());
            }
            if (IsDisabled)
            {
                store.AddAttribute(commandNode, CommandAttribs.IDBD.ToString(), IsDisabled.ToString());
            }
            if (!string.IsNullOrEmpty(commandID))
            {
                store.AddAttribute(commandNode, CommandAttribs.CID.ToString(), commandID);
            }
            if (!string.IsNullOrEmpty(desc))
            {
                store.AddAttribute(commandNode, CommandAttribs.DESC.ToString(), desc);
            }

            // Event text loaded from the file takes priority; otherwise it is computed from the
            // current template.
            string eventText = FileEventData;
            if (string.IsNullOrEmpty(eventText))
            {
                eventText = EventData;
            }
            if (!string.IsNullOrEmpty(eventText))
            {
                store.AddChildElement(commandNode, EventDataNodeName, eventText);
            }

            if (Group.Trim().Length > 0 && Name.Trim().Length > 0 && Parameters != null)
            {
                // The channel must be serialized before the lookup below; an empty channel value
                // removes the parameter from the live collection before saving.
                SetSerializedParameters();
                IParameter channelParameter = parameters.Parameters.Where(param => param.Name == ChannelKey).FirstOrDefault();
                if (channelParameter != null && channelParameter.Value.ToString() == string.Empty)
                {
                    Parameters.Parameters.Remove(channelParameter);
                }
                Parameters.SaveParameters(store, commandNode);
            }
            return "";
        }
        catch (Exception ex)
        {
            Common.Log("ERROR saving websocket request: " + ex.Message);
            return ex.Message;
        }
        finally
        {
            // The node is appended even after a failure, so a partly filled node stays in the
            // document while the error message is returned.
            store.AppendNode(parentNode, commandNode);
        }
    }

    internal string LoadFromNode(XmlNode node)
    {
        // Attributes are read first so InitializeParameters builds defaults for the loaded group
        // and name.
        Group = XmlConfigReader.GetStringAttribute(node, CommandAttribs.GRP.ToString(), "");
        Name = XmlConfigReader.GetStringAttribute(node, CommandAttribs.NAM.ToString(), "");
        API = XmlConfigReader.GetStringAttribute(node, CommandAttribs.API.ToString(), "");
        Caption = XmlConfigReader.GetStringAttribute(node, CommandAttribs.CAP.ToString(), "");
        HasBreakPoint = XmlConfigReader.GetBoolAttribute(node, CommandAttribs.HBP.ToString(), false);
        IsDisabled = XmlConfigReader.GetBoolAttribute(node, CommandAttribs.IDBD.ToString(), false);
        commandID = XmlConfigReader.GetStringAttribute(node, CommandAttribs.CID.ToString(), "");
        Description = XmlConfigReader.GetStringAttribute(node, CommandAttribs.DESC.ToString(), "");
        InitializeParameters();
        foreach (XmlNode child in node.ChildNodes)
        {
            if (child.Name.Equals(TaskNodes.PARS.ToString()))
            {
                // Saved values then override those defaults; the event text element is kept
                // verbatim.
                Parameters.Load(this, child);
            }
            else if (child.Name.Equals(EventDataNodeName))
            {
                FileEventData = child.InnerText;
            }
        }
        // Must come after the parameters are loaded, because the channel is read from its saved
        // parameter.
        GetSerializedParameters();
        return "";
    }

    public void Dispose()
    {
    }
    #endregion

    #region Private Methods
    

    /// <summary>
    /// Removes the break tags from the readable value of request commands.
    /// </summary>
    /// <param name="readableValue"></param>
    /// <returns></returns>
    private string ApplyExceptionForEventData(string readableValue)
    {
        // Group is lowercased before the comparison, so it matches only a lowercase keyword.
        if (Group.ToLower().Equals(MyKeyword.Request))
        {
            return readableValue.Replace(Delimiters.HTMLBreakTag,"");
        }
        return readableValue;
    }

    /// <summary>
    /// Extract all the tokens in a given string in the form {0}{1}.
    /// </summary>
    /// <param name="theString"></param>
    /// <returns></returns>
    private string[] ExtractTokens(string theString)
    {
        // Returns one entry per match in order of appearance, duplicates included, and an empty
        // array when nothing matches.
        MatchCollection mc = Regex.Matches(theString, Delimiters.ExtExpFindString);

        //if we have tokens
        if (mc != null)
        {
            string[] arrtokens = new string[mc.Count];
            for (int loop = 0; loop < mc.Count; loop++)
            {
                arrtokens[loop] = mc[loop].Value;
            }
            return arrtokens;
        }
        return null;
    }

    //This method has been added to support extended regular expression feature(extr). Used
	// in getting control parameter values. It was created to remove the multiple for loops. 
	// However, due to backward compatibility, we need to keep the old ones around.
	private void InitChild(ParameterNode xp) {
		// Depth-first walk that adds the parameters of every option at every nesting level.
		if (xp != null && xp.GetParameters() != null) {
			foreach (BaseObject cp in xp.GetParameters()) {
				parameters.AddFromDefinition(cp);
				if (cp.Switches != null) {
					foreach (ParameterNode option in cp.Switches) {
						InitChild(option);
					}
				}
			}
		}
	}

	/// <summary>
	/// Keeps the existing parameter that matches the definition and, for the
	/// selected option, the parameters that belong to it.
	/// </summary>
	/// <param name="definition">BaseObject definition</param>
	private void CollectSavedParameter(BaseObject definition) {
		// Names are matched exactly here, unlike the case-insensitive GetParameter.
		foreach (Parameter param in Parameters) {
			if (param.Name.Equals(definition.Name)) {
				parameters_save.Add(param);
				break;
			}
		}
		if (definition.Switches != null) {
			// Reads the option value from the last kept entry, so it relies on the definition's
			// own parameter having been found just above.
			string selectedValue = parameters_save[parameters_save.Count - 1].BaseValue.Value.ToString();
			for (int i = 0; i < definition.Switches.Count; i++) {
				// The first option whose value matches case-insensitively, or the special option
				// that matches any value, decides which children are kept.
				if (definition.Switches[i].Value.ToUpper() == selectedValue.ToUpper()
						|| definition.Switches[i].Value.Equals(MyConstants.SpecOption1)) {
					if (definition.Switches[i].GetParameters() == null) {
						break;
					}
					foreach (BaseObject child in definition.Switches[i].GetParameters()) {
						CollectSavedParameter(child);
					}
					break;
				}
			}
		}
	}

	/// <summary>
	/// This method was added to handle extended regular expression(extr).
	/// The getInputValue method compiles the inputText(Value)s dynamically. 
	/// This method will return the value of the {n} arguments marked in 
	/// the extended regular expression (ExR).
	/// </summary>
	/// <param name="cp">BaseObject definition</param>
	/// <returns>String. New input text value</returns>
	private string GetInputValue(BaseObject cp) {
		// A definition with no parameter of that name renders as an explanatory text instead of a
		// value.
		IParameter ip = parameters[cp.Name];
		if (ip == null) {
			return "undefined parameter: " + cp.Name;
		}
		if (cp.Switches != null) {
			for (int i = 0; i < cp.Switches.Count; i++) {
				// The first option matching the current value case-insensitively, or the special
				// option, is used; with none matching, the raw template is returned at the end.
				if (cp.Switches[i].Value.ToUpper().Equals(
						ip.Value.ToString().ToUpper())
						|| cp.Switches[i].Value.Equals(MyConstants.SpecOption1)) {
					currRegExResult = cp.Switches[i].GetEventData();
					if (cp.Switches[i].GetParameters() != null) {
						// Recursive call
						foreach (BaseObject p in cp.Switches[i].GetParameters()) {
							// Each child is rendered first so its EventData can be put into the
							// option template.
							p.EventData = GetInputValue(p);
						}
						// If there are options arguments, get the new value of them.
						// Then apply to regex string.
						String s = cp.Switches[i].GetEventData();

						if (!string.IsNullOrEmpty(s))
						{
							//replace all the tokens
							for(int loop1 = 0; loop1 < 30; loop1++)
							{
								// Tokens {0} to {29} are replaced by the child with the same
								// index, and higher indexes stay as they are; with option template
								// "to {0}", child 0 rendered as "host" and template "Send {0}",
								// the result is "Send to host".
								for (int loop2 = 0; loop2 < cp.Switches[i].GetParameters().Count; loop2++)
								{
									if (cp.Switches[i].GetParameters()[loop2].Index.Equals(loop1.ToString()))
									{
										s = s.Replace("{" + loop1.ToString() + "}",cp.Switches[i].GetParameters()[loop2].EventData);
										break;
									}
								}
							}
						}

						currRegExResult = string.Format(
								cp.EventData, s);
						return currRegExResult;
					}

					// if the equalent has the result of true and the value of <eqval> is 1(true) 
					if(( cp.Switches[i].Value.Equals(MyConstants.SpecOption1))	
						&& (cp.Switches[i].Text.Equals(Delimiters.BooleanFalse)))
					{
						// These Format calls are not guarded, so a template with unmatched braces
						// throws to the caller.
						currRegExResult = string.Format(currRegExResult, ip.Value);
					}
					else	// in most cases
					{
						currRegExResult = string.Format(currRegExResult, cp
							.Switches[i].Text);
					}
					
					// Format on custom event data since every option appends the tag;
					// it needs to add custom event data to the option's formated text
					currRegExResult = string.Format(cp.EventData, currRegExResult);
					string evtData;
					try {
						// The final format with the value is guarded; if it throws, the text
						// formatted so far is returned.
						evtData = string.Format(currRegExResult, ip.Value);
					}
					catch {
						evtData = currRegExResult;
					}
					return evtData;
				}
			}
		} else {
			// Booleans render as the check or uncheck marker, treating either true spelling,
			// case-insensitively, as checked.
			if (ip.Type == BaseObjectsTypes.Boolean)
			{
				if (ip.Value.ToString().ToLower().Equals(Delimiters.BooleanTrue.ToLower()) ||
					ip.Value.ToString().ToLower().Equals(Delimiters.BooleanTrueOption.ToLower()))
				{
					return string.Format(cp.EventData, Delimiters.Check);
				}
				else
				{
					return string.Format(cp.EventData, Delimiters.Uncheck);
				}
			}
			// Plain parameters put their value into the definition template at {0}.
			return string.Format(cp.EventData, ip.Value);
		}
		return cp.EventData;
	}

    #endregion

}
}
