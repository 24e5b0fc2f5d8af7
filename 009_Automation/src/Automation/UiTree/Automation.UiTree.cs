/*
 * Builds one node of a UI command tree from an XML element and answers lookups over it and its
 * descendants. A constructor stores the parent index. LoadFromXml then reads the element's
 * attributes, chains Index onto the parent index, and filters Visibility through
 * GetLicensedVisibility. It walks the child elements into Parameters, a CommandNode, or the
 * children list, and stops at the first non-empty error text. QualifiedName, GroupImageId and
 * EventDataFormat have to be set through the accessors at the bottom before LoadFromXml runs,
 * because loading reads them. BuildNameList and BuildEventList use the workText field as a shared
 * buffer, so calls on one instance must not overlap.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;
using System.IO;
using System.ComponentModel;
using static Automation.Core.Shared.Enums;
using CommandTree;
using XmlConfig;
namespace Automation.UiTree
{
    /// <summary>
    /// Serializable is needed because DeepCopy round-trips the node through BinaryFormatter, so
    /// every field type reachable from here must be serializable or DeepCopy throws. The license
    /// provider attribute is what LicenseManager.Validate in the static constructor consults.
    /// </summary>
    [Serializable]
    [LicenseProviderAttribute(typeof(CommandLicenseProvider.LicenseKeyProvider))]
internal class UiNode
{
    #region Global Members
    #region Declarations
    private string caption;
    private bool enabled;
    /// <summary>
    /// After LoadFromXml this holds the event data after formatting, not necessarily the raw EVTDAT
    /// attribute.
    /// </summary>
    private string eventData;
    private string eventDataReadable;
    /// <summary>
    /// Child nodes with an empty value here are left out of GetEnabledChildNames.
    /// </summary>
    private string expandWord;
    /// <summary>
    /// Dotted position in the tree, built as parentIndex + '.' + the INDX attribute.
    /// </summary>
    private string index;
    private int imageId;
    private string name;
    private string apiName;
    private string hint;
    private string visibility;
    /// <summary>
    /// Null until a setter or the command parser fills it; LoadFromXml passes it by ref, so the
    /// parser may create or replace the list.
    /// </summary>
    private List<UiNode> children;
    /// <summary>
    /// Null until the first PAR element or a switch-reference parser fills it; it is passed by ref
    /// to the switch parser.
    /// </summary>
    private List<ObjectModel.BaseObject> parameters;
    private CommandNode command;
    private string tag;
    /// <summary>
    /// LoadFromXml never reads this from XML; it only takes effect when set beforehand, for example
    /// through SetEventData.
    /// </summary>
    private string eventDataFormat;
    private bool windowIndependent;
    private bool snapshot;
    /// <summary>
    /// Fixed at construction and used as the prefix of Index.
    /// </summary>
    private string parentIndex;
    private string qualifiedName;
    /// <summary>
    /// Image fallback for this node when its own IMGID attribute is not used; it stays 0 unless
    /// SetLevel or the property assigns it.
    /// </summary>
    private int groupImageId;
    /// <summary>
    /// Scratch buffer: holds parse errors in LoadFromXml and the accumulated text in BuildNameList
    /// and BuildEventList.
    /// </summary>
    private string workText;
    /// <summary>
    /// The top of the stack is the innermost segment; Path reads the stack bottom to top.
    /// </summary>
    public Stack<string> PathSegments;
    /// <summary>
    /// When true, LoadFromXml replaces EventData with EventDataFormat instead of formatting it.
    /// </summary>
    private bool useRawEventData;
    /// <summary>
    /// Licence level this node requires, compared with the installed level in
    /// GetLicensedVisibility.
    /// </summary>
    private Automation.Core.Shared.Enums.CertificateTypes certificateType;
    private bool isHook;
    #endregion
    #region Constructors
    /// <summary>
    /// Runs once, before the type is first used; if LicenseManager.Validate throws, the type
    /// initializer fails and every later use of UiNode fails too.
    /// </summary>
    static UiNode()
    {
        LicenseManager.Validate(typeof(UiNode));
    }

    /// <summary>
    /// Runs the bootstrap initializer on each construction before storing the parent index;
    /// useRawEventData stays false, so LoadFromXml formats event data.
    /// </summary>
    public UiNode(string parentIndex)
    {
        Bootstrap.Initializer.Run();

        this.parentIndex = parentIndex;
    }
    #endregion
    #region overload Constructors

    /// <summary>
    /// Same as the other constructor, but it also chooses whether LoadFromXml keeps the format
    /// string as the event data verbatim.
    /// </summary>
    public UiNode(string parentIndex, bool useRawEventData)
    {
        Bootstrap.Initializer.Run();

        this.parentIndex = parentIndex;
        this.useRawEventData = useRawEventData;
    }


    #endregion
    #region Encapsulated Members
    internal string Caption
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

    internal string ApiName
    {
        get
        {
            return apiName;
        }
        set
        {
            apiName = value;
        }
    }

    internal bool Enabled
    {
        get
        {
            return enabled;
        }
        set
        {
            enabled = value;
        }
    }

    internal string EventData
    {
        get
        {
            return eventData;
        }
        set
        {
            eventData = value;
        }
    }

    public string EventDataReadable
    {
        get
        {
            return eventDataReadable;
        }
        set
        {
            eventDataReadable = value;
        }
    }

    internal string ExpandWord
    {
        get
        {
            return expandWord;
        }
        set
        {
            expandWord = value;
        }
    }

    internal string Index
    {
        get
        {
            return index;
        }
        set
        {
            index = value;
        }
    }

    internal int ImageId
    {
        get
        {
            return imageId;
        }
        set
        {
            imageId = value;
        }
    }

    internal string Name
    {
        get
        {
            return name;
        }
        set
        {
            name = value;
        }
    }

    internal string Hint
    {
        get
        {
            return hint;
        }
        set
        {
            hint = value;
        }
    }

    internal string Visibility
    {
        get
        {
            return visibility;
        }
        set
        {
            visibility = value;
        }
    }

    internal List<ObjectModel.BaseObject> Parameters
    {
        get
        {
            return parameters;
        }
        set
        {
            parameters = value;
        }
    }

    internal CommandNode Command
    {
        get
        {
            return command;
        }
        set
        {
            command = value;
        }
    }

    internal string EventDataFormat
    {
        get
        {
            return eventDataFormat;
        }
        set
        {
            eventDataFormat = value;
        }
    }

    internal bool WindowIndependent
    {
        get
        {
            return windowIndependent;
        }
        set
        {
            windowIndependent = value;
        }
    }

    internal bool Snapshot
    {
        get
        {
            return snapshot;
        }
        set
        {
            snapshot = value;
        }
    }

    internal List<UiNode> Children
    {
        get
        {
            return children;
        }
        set
        {
            children = value;
        }
    }

    public int GroupImageId
    {
        get
        {
            return groupImageId;
        }
        set
        {
            groupImageId = value;
        }
    }

    public string QualifiedName
    {
        get
        {
            return qualifiedName;
        }
        set
        {
            qualifiedName = value;
        }
    }

    /// <summary>
    /// Stack.ToArray returns items top first, so the loop runs backwards. Pushing "a", "b", "c"
    /// gives ["c","b","a"], which is walked into "a.b.c.". A null stack yields "".
    /// </summary>
    public string Path
    {
        get
        {
            string path = "";
            if (PathSegments != null)
            {
                string[] segments = PathSegments.ToArray();
                for (int i = segments.Length - 1; i >= 0; i--)
                {
                    path = path + segments[i] + '.';
                }

                // The last character is dropped only when the built path ends with this
                // string-table entry; otherwise the trailing '.' stays.
                if (path.EndsWith(Integrity.StringTable.eP6ceQ9J7g(60266)))
                {
                    path = path.Substring(0, path.Length - 1);
                }
            }

            return path;
        }
    }

    public Automation.Core.Shared.Enums.CertificateTypes CertificateType
    {
        get
        {
            return certificateType;
        }
        set
        {
            certificateType = value;
        }
    }

    public string Tag
    {
        get
        {
            return tag;
        }
        set
        {
            tag = value;
        }
    }

    public bool IsHook
    {
        get
        {
            return isHook;
        }
        set
        {
            isHook = value;
        }
    }

    #endregion
    #endregion

    #region Internal Methods
    /// <summary>
    /// Returns "" on success and an error text otherwise, with exceptions turned into text. On an
    /// early error return, parameters and commands already added stay on the node. The Parameters
    /// and Children lists grow on each load rather than being reset, so loading one instance twice
    /// appends to its lists.
    /// </summary>
    internal string LoadFromXml(XmlNode node, Automation.Core.Shared.Enums.CertificateTypes certificate)
    {
        if (node == null)
        {
            // A null element is reported with the enum name rather than an exception, and leaves
            // every field untouched.
            return Automation.Core.Shared.Enums.CoreErrors.InvalidDataSupplied.ToString();
        }

        string result;

        try
        {
            Name = XmlConfigReader.GetStringAttribute(node, Automation.Core.Shared.Enums.BaseXmlAttribs.NAM.ToString(), "");

            Caption = XmlConfigReader.GetStringAttribute(node, Automation.Core.Shared.Enums.BaseXmlAttribs.CAP.ToString(), "");

            ApiName = XmlConfigReader.GetStringAttribute(node, Automation.Core.Shared.Enums.BaseXmlAttribs.API.ToString(), "");

            // A blank or whitespace API attribute falls back to Name, so NAM="Save" with no API
            // gives ApiName "Save".
            if (ApiName.Trim().Length == 0)
            {
                ApiName = Name;
            }

            Enabled = XmlConfigReader.GetBoolAttribute(node, Automation.Core.Shared.Enums.BaseXmlAttribs.ENA.ToString(), true);

            // For example, parentIndex "1.2" and INDX "3" give Index "1.2.3"; a missing INDX uses
            // the string-table default instead.
            Index = parentIndex + '.' + XmlConfigReader.GetStringAttribute(node, Automation.Core.Shared.Enums.BaseXmlAttribs.INDX.ToString(), Integrity.StringTable.eP6ceQ9J7g(60272));

            ExpandWord = XmlConfigReader.GetStringAttribute(node, Automation.Core.Shared.Enums.BaseXmlAttribs.EXPWRD.ToString(), "");

            Hint = XmlConfigReader.GetStringAttribute(node, Automation.Core.Shared.Enums.BaseXmlAttribs.HINT.ToString(), "");

            Visibility = XmlConfigReader.GetStringAttribute(node, Automation.Core.Shared.Enums.BaseXmlAttribs.VISI.ToString(), Integrity.StringTable.eP6ceQ9J7g(60278));

            Snapshot = XmlConfigReader.GetBoolAttribute(node, Automation.Core.Shared.Enums.BaseXmlAttribs.SNAP.ToString(), false);

            WindowIndependent = XmlConfigReader.GetBoolAttribute(node, Automation.Core.Shared.Enums.BaseXmlAttribs.WNDIND.ToString(), false);

            EventData = XmlConfigReader.GetStringAttribute(node, Automation.Core.Shared.Enums.BaseXmlAttribs.EVTDAT.ToString(), "");

            EventDataReadable = XmlConfigReader.GetStringAttribute(node, Automation.Core.Shared.Enums.BaseXmlAttribs.EVTDATREDBLE.ToString(), "");

            isHook = XmlConfigReader.GetBoolAttribute(node, Automation.Core.Shared.Enums.BaseXmlAttribs.HOOK.ToString(), false);
            // CertificateType must be assigned before the next line because GetLicensedVisibility
            // reads it; the visibility just read from XML is then kept or replaced by "".
            CertificateType = certificate;
            Visibility = GetLicensedVisibility();
            // With raw event data, the EVTDAT value is discarded even when the format is empty.
            // Otherwise, format "Run({0})" with EVTDAT "x" gives "Run(x)", a blank EVTDAT gives
            // the format itself, and an empty format leaves the attribute value as is.
            if (useRawEventData)
            {
                EventData = EventDataFormat;
            }
            else if (!string.IsNullOrEmpty(EventDataFormat) && EventDataFormat.Trim().Length > 0)
            {
                if (EventData.Trim().Length > 0)
                {
                    // A format with unbalanced braces makes string.Format throw FormatException,
                    // which the catch below turns into the error text.
                    EventData = string.Format(EventDataFormat, EventData);
                }
                else
                {
                    EventData = EventDataFormat;
                }
            }

            // When the IMGID text differs from the string-table entry it is compared with, the
            // attribute is parsed as an integer with default 0; otherwise the image comes from the
            // group fallback below.
            if (XmlConfigReader.GetStringAttribute(node, Automation.Core.Shared.Enums.BaseXmlAttribs.IMGID.ToString(), Integrity.StringTable.eP6ceQ9J7g(60288)) != Integrity.StringTable.eP6ceQ9J7g(60296))
            {
                ImageId = XmlConfigReader.GetIntAttribute(node, Automation.Core.Shared.Enums.BaseXmlAttribs.IMGID.ToString(), 0);
            }
            else if (GroupImageId != -1) // if we passing imagid in layout.xml using this way, then here it will retun as well
            {
                ImageId = GroupImageId; // this is the point where children is using groupId of their parent.
            }
            else
            {
                ImageId = 0;
            }


            // Child elements are handled in document order. An element whose name matches none of
            // the three node kinds is ignored.
            foreach (XmlNode xmlNode in node.ChildNodes)
            {
                if (xmlNode.Name.Equals(Automation.Core.Shared.Enums.BaseXmlNodes.PAR.ToString()))
                {
                    ObjectModel.BaseObject parameter = new ObjectModel.BaseObject();
                    // The parameter's own loader reports failure as non-empty text, which ends
                    // this load immediately.
                    workText = parameter.LoadFromXml(xmlNode);
                    if (workText != "")
                    {
                        result = Integrity.StringTable.eP6ceQ9J7g(60304) + Name + Integrity.StringTable.eP6ceQ9J7g(60326) + workText;
                        return result;
                    }

                    // The list is created lazily, so a node with no PAR elements keeps Parameters
                    // null.
                    if (Parameters == null)
                    {
                        Parameters = new List<ObjectModel.BaseObject>();
                    }

                    Parameters.Add(parameter);
                }
                else if (xmlNode.Name.Equals(Automation.Core.Shared.Enums.BaseXmlNodes.REF.ToString()))
                {
                    // ImageId is already resolved above the loop, so SetLevel receives this node's
                    // final image. With QualifiedName "Tools" and Name "Export", the owner becomes
                    // "Tools.Export".
                    CommandNode commandNode = new CommandNode(Index, QualifiedName);

                    commandNode.SetOwner(QualifiedName + '.' + Name);
                    commandNode.SetLevel(ImageId);

                    commandNode.Type = XmlConfigReader.GetStringAttribute(xmlNode, Automation.Core.Shared.Enums.BaseXmlAttribs.TYPE.ToString(), "");

                    // The type comparison ignores case. A command-type reference is parsed against
                    // this node, while any other type may add to or replace the children list
                    // through the ref argument.
                    if (commandNode.Type.ToUpper().Equals(Automation.Core.Shared.Enums.TaskNodes.CMD.ToString().ToUpper()))
                    {
                        workText = commandNode.ParseCommandNode(xmlNode, this, certificate);
                    }
                    else
                    {
                        workText = commandNode.ParseCommands(xmlNode, ref children, certificate);
                    }
                    if (workText != "")
                    {
                        result = Integrity.StringTable.eP6ceQ9J7g(60332) + Name + Integrity.StringTable.eP6ceQ9J7g(60354) + workText;
                        return result;
                    }
                }
                else if (xmlNode.Name.Equals(Automation.Core.Shared.Enums.BaseXmlNodes.REFSWT.ToString()))
                {
                    // Switch references are skipped when QualifiedName is empty. Otherwise only
                    // its first segment is passed on, so "Tools.Export" gives "Tools".
                    if (!string.IsNullOrEmpty(QualifiedName))
                    {
                        ReferenceSwitches.SwitchReferenceParser switchParser = new ReferenceSwitches.SwitchReferenceParser();
                        workText = switchParser.CollectParameters(xmlNode, ref parameters, QualifiedName.Split('.')[0]);
                        if (workText != "")
                        {
                            result = Integrity.StringTable.eP6ceQ9J7g(60360) + Name + Integrity.StringTable.eP6ceQ9J7g(60382) + workText;
                            return result;
                        }
                    }
                }
            }
            result = "";
        }
        catch (Exception ex)
        {
            // Name holds whatever was read before the failure; on a fresh instance that failed
            // early it is null, which concatenation treats as empty.
            result = Integrity.StringTable.eP6ceQ9J7g(60388) + Name + Integrity.StringTable.eP6ceQ9J7g(60412) + ex.Message;
        }

        return result;
    }

    /// <summary>
    /// Returns null when Children is null, and an empty array when no child qualifies. A child
    /// qualifies when its ExpandWord is non-empty, it is enabled, and its colon-separated
    /// Visibility contains the string-table entry, ignoring case. The results keep the order of the
    /// children.
    /// </summary>
    internal string[] GetEnabledChildNames()
    {
        if (Children != null)
        {
            List<string> Seen4Later = new List<string>();
            foreach (UiNode child in Children)
            {
                if (child.ExpandWord != "" && child.Enabled &&
                    Automation.Core.Shared.Common.ColonListContainsIgnoreCase(child.Visibility, Integrity.StringTable.eP6ceQ9J7g(60420)))
                {
                    Seen4Later.Add(child.ExpandWord);
                }
            }

            return Seen4Later.ToArray();
        }

        return null;
    }

    /// <summary>
    /// Resets workText, then collects labels depth-first: each parameter's label comes before those
    /// of its switch parameters. One trailing character is stripped from the trimmed text only when
    /// it ends with the string-table entry checked below.
    /// </summary>
    internal string BuildNameList()
    {
        workText = "";
        if (Parameters != null)
        {
            foreach (ObjectModel.BaseObject parameter in Parameters)
            {
                AppendLabels(parameter);
            }
        }

        if (workText.Trim().EndsWith(Integrity.StringTable.eP6ceQ9J7g(60426)))
        {
            workText = workText.Trim().Substring(0, workText.Trim().Length - 1);
        }

        return workText;
    }

    /// <summary>
    /// Works like BuildNameList but collects descriptions, with its own separator entry from the
    /// string table.
    /// </summary>
    internal string BuildEventList()
    {
        workText = "";
        if (Parameters != null)
        {
            foreach (ObjectModel.BaseObject parameter in Parameters)
            {
                AppendDescriptions(parameter);
            }
        }

        if (workText.Trim().EndsWith(Integrity.StringTable.eP6ceQ9J7g(60432)))
        {
            workText = workText.Trim().Substring(0, workText.Trim().Length - 1);
        }

        return workText;
    }

    /// <summary>
    /// Appends nothing for this parameter or its nested ones when the string-table check returns
    /// true. Otherwise each visible parameter adds its label plus ',', and then every switch's
    /// parameters are visited recursively.
    /// </summary>
    private void AppendLabels(ObjectModel.BaseObject parameter)
    {
        if (Integrity.StringTable.ejCc13F8PZ(248))
        {
        }
        else
        {
            if (parameter != null)
            {
                if (parameter.ExpandVisible)
                {
                    workText = workText + parameter.GetLabel() + ',';
                }

                if (parameter.Switches != null)
                {
                    foreach (ParameterValues.ParameterNode switchNode in parameter.Switches)
                    {
                        if (switchNode.GetParameters() != null)
                        {
                            foreach (ObjectModel.BaseObject child in switchNode.GetParameters())
                            {
                                AppendLabels(child);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The guard here is the reverse of AppendLabels: descriptions are added only when the check
    /// returns true and the parameter is non-null. Nested switch parameters are visited in the same
    /// depth-first order.
    /// </summary>
    private void AppendDescriptions(ObjectModel.BaseObject parameter)
    {
        if (Integrity.StringTable.ejCc13F8PZ(252) && parameter != null)
        {
            if (parameter.ExpandVisible)
            {
                workText = workText + parameter.GetDescription() + Integrity.StringTable.eP6ceQ9J7g(60438);
            }

            if (parameter.Switches != null)
            {
                foreach (ParameterValues.ParameterNode switchNode in parameter.Switches)
                {
                    if (switchNode.GetParameters() != null)
                    {
                        foreach (ObjectModel.BaseObject child in switchNode.GetParameters())
                        {
                            AppendDescriptions(child);
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Matches on Name without regard to case and returns the first hit in list order, searching
    /// each parameter before its switch parameters; the result is what DeepCopy returns, and null
    /// when nothing matches or Parameters is null.
    /// </summary>
    public ObjectModel.BaseObject FindByName(string name)
    {
        if (Parameters != null)
        {
            foreach (ObjectModel.BaseObject parameter in Parameters)
            {
                ObjectModel.BaseObject found = FindParameter(parameter, name, false);
                if (found != null)
                {
                    return found;
                }
            }
        }

        return null;
    }


    /// <summary>
    /// Like FindByName, but byExpandWord switches the comparison to each parameter's ExpandWord.
    /// </summary>
    public ObjectModel.BaseObject FindByKey(string key, bool byExpandWord)
    {
        if (Parameters != null)
        {
            foreach (ObjectModel.BaseObject parameter in Parameters)
            {
                ObjectModel.BaseObject found = FindParameter(parameter, key, byExpandWord);
                if (found != null)
                {
                    return found;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Pre-order search: the parameter is tested before its switch parameters, and the first match
    /// found in that order wins. Both sides are lower-cased, so "Mode" matches "MODE".
    /// </summary>
    private ObjectModel.BaseObject FindParameter(ObjectModel.BaseObject parameter, string key, bool byExpandWord)
    {
        if (byExpandWord)
        {
            if (parameter.ExpandWord.ToLower().Equals(key.ToLower()))
            {
                return parameter.DeepCopy();
            }
        }
        else
        {
            if (parameter.Name.ToLower().Equals(key.ToLower()))
            {
                return parameter.DeepCopy();
            }
        }

        if (parameter.Switches != null)
        {
            foreach (ParameterValues.ParameterNode switchNode in parameter.Switches)
            {
                if (switchNode.GetParameters() != null)
                {
                    foreach (ObjectModel.BaseObject child in switchNode.GetParameters())
                    {
                        ObjectModel.BaseObject found = FindParameter(child, key, byExpandWord);
                        if (found != null)
                        {
                            return found.DeepCopy();
                        }
                    }
                }
            }
        }

        return null;
    }
    /// <summary>
    /// The whole object graph is serialized, including children, parameters and command.
    /// Deserialization creates the copy without running a constructor, so the bootstrap initializer
    /// is not called for it. The stream is rewound to position 0 before it is read back.
    /// </summary>
    internal UiNode DeepCopy()
    {
        MemoryStream stream = new MemoryStream();
        BinaryFormatter formatter = new BinaryFormatter();
        formatter.Serialize(stream, this);
        stream.Position = 0;
        object copy = formatter.Deserialize(stream);
        stream.Close();

        return (UiNode)copy;
    }


    #endregion

    #region Private Methods
    /// <summary>
    /// Compares the installed level in Common.CertificateType with the level this node requires.
    /// Unknown allows only Unknown. StandardExclusive adds StandardExclusive, and Premier adds
    /// Premier. Server and IntegrationPack each also allow IntegrationPack, and Server additionally
    /// allows Server. EnterpriseServer allows all six levels. Any other installed level yields "",
    /// and so does a disallowed pair: for example, Premier installed with a Server node returns "".
    /// </summary>
    private string GetLicensedVisibility()
    {
        // When this string-table check returns true, the installed level is ignored: only Server
        // nodes keep their visibility, and every other node gets "" from the final return.
        if (Integrity.StringTable.ejCc13F8PZ(256))
        {
            if (CertificateType == Automation.Core.Shared.Enums.CertificateTypes.Server)
            {
                return visibility;
            }
        }
        else
        {
            if (Automation.Core.Shared.Common.CertificateType == Automation.Core.Shared.Enums.CertificateTypes.Unknown)
            {
                if (CertificateType == Automation.Core.Shared.Enums.CertificateTypes.Unknown)
                {
                    return visibility;
                }
                else
                {
                    return "";
                }
            }
            else if (Automation.Core.Shared.Common.CertificateType == Automation.Core.Shared.Enums.CertificateTypes.StandardExclusive)
            {
                if (CertificateType == Automation.Core.Shared.Enums.CertificateTypes.Unknown || CertificateType == Automation.Core.Shared.Enums.CertificateTypes.StandardExclusive)
                {
                    return visibility;
                }
                else
                {
                    return "";
                }
            }
            else if (Automation.Core.Shared.Common.CertificateType == Automation.Core.Shared.Enums.CertificateTypes.Premier)
            {
                if (CertificateType == Automation.Core.Shared.Enums.CertificateTypes.Unknown || CertificateType == Automation.Core.Shared.Enums.CertificateTypes.StandardExclusive || CertificateType == Automation.Core.Shared.Enums.CertificateTypes.Premier)
                {
                    return visibility;
                }
                else
                {
                    return "";
                }
            }
            else if (Automation.Core.Shared.Common.CertificateType == Automation.Core.Shared.Enums.CertificateTypes.Server)
            {
                if (CertificateType == Automation.Core.Shared.Enums.CertificateTypes.Unknown || CertificateType == Automation.Core.Shared.Enums.CertificateTypes.StandardExclusive || CertificateType == Automation.Core.Shared.Enums.CertificateTypes.Premier || CertificateType == Automation.Core.Shared.Enums.CertificateTypes.IntegrationPack)
                {
                    return visibility;
                }
                else if (CertificateType == Automation.Core.Shared.Enums.CertificateTypes.Server)
                {
                    return visibility;
                }
                else
                {
                    return "";
                }

            }
            else if (Automation.Core.Shared.Common.CertificateType == Automation.Core.Shared.Enums.CertificateTypes.IntegrationPack)
            {
                if (CertificateType == Automation.Core.Shared.Enums.CertificateTypes.Unknown || CertificateType == Automation.Core.Shared.Enums.CertificateTypes.StandardExclusive || CertificateType == Automation.Core.Shared.Enums.CertificateTypes.Premier || CertificateType == Automation.Core.Shared.Enums.CertificateTypes.IntegrationPack)
                {
                    return visibility;
                }
                else
                {
                    return "";
                }
            }
            else if (Automation.Core.Shared.Common.CertificateType == Automation.Core.Shared.Enums.CertificateTypes.EnterpriseServer)
            {
                if (CertificateType == Automation.Core.Shared.Enums.CertificateTypes.Unknown || CertificateType == Automation.Core.Shared.Enums.CertificateTypes.StandardExclusive || CertificateType == Automation.Core.Shared.Enums.CertificateTypes.Premier || CertificateType == Automation.Core.Shared.Enums.CertificateTypes.Server || CertificateType == Automation.Core.Shared.Enums.CertificateTypes.IntegrationPack || CertificateType == Automation.Core.Shared.Enums.CertificateTypes.EnterpriseServer)
                {
                    return visibility;
                }
                else
                {
                    return "";
                }
            }

        }
        return "";
    }
    #endregion


    /// <summary>
    /// Finding an element in the tree based upon a given qualified name and element name
    /// </summary>
    /// <param name="qualifiedName">The qualified name to find</param>
    /// <param name="type">The element name to find</param>
    /// <returns>Element if it exists, if not null</returns>
    internal UiNode FindNode(string qualifiedName, string type)
    {
        return FindNodeRecursive(this, qualifiedName, type);
    }

    /// <summary>
    /// Pre-order, depth-first search. Both the name and the qualified name must match, ignoring
    /// case. The matching node instance itself is returned, not a copy.
    /// </summary>
    private UiNode FindNodeRecursive(UiNode node, string qualifiedName, string Type)
    {
        if (node.name.ToLower().Equals(Type.ToLower()) && node.qualifiedName.ToLower().Equals(qualifiedName.ToLower()))
        {
            return node;
        }

        if (node.children != null && node.children.Count > 0)
        {
            foreach (UiNode child in node.children)
            {
                UiNode found = FindNodeRecursive(child, qualifiedName, Type);
                if (found != null)
                {
                    return found;
                }
            }
        }

        return null;
    }
    #region Accessors used by the catalogue readers
    /// <summary>
    /// Not read or written by LoadFromXml; only SetGroupCaption and direct assignment change it.
    /// </summary>
    internal string GroupCaption { get; set; }

    internal string GetVisibility() { return Visibility; }
    internal string GetCaption() { return Caption; }
    internal List<UiNode> GetChildren() { return Children; }
    internal string GetApiName() { return ApiName; }
    internal string GetExpectedWord() { return ExpandWord; }
    internal void SetExpectedWord(string value) { ExpandWord = value; }
    /// <summary>
    /// Returns the same value as GetEnabled below.
    /// </summary>
    internal bool IsEnabled() { return Enabled; }
    internal bool GetEnabled() { return Enabled; }
    internal int GetImageId() { return ImageId; }
    internal void SetImageId(int value) { ImageId = value; }
    internal List<ObjectModel.BaseObject> GetParameters() { return Parameters; }
    internal void SetParameters(List<ObjectModel.BaseObject> value) { Parameters = value; }
    /// <summary>
    /// Setting both fields makes the value act as the format on a later LoadFromXml: setting
    /// "Go({0})" and then loading EVTDAT "5" gives EventData "Go(5)".
    /// </summary>
    internal void SetEventData(string value) { EventData = value; EventDataFormat = value; }
    internal CommandNode GetCommand() { return Command; }
    internal void SetCommand(CommandNode value) { Command = value; }
    internal string GetCommandName() { return Name; }
    // The owner (group, or parent command path) of a command is its qualified name.
    internal string GetGroupName() { return QualifiedName; }
    /// <summary>
    /// SetOwner and SetParentName both write QualifiedName, which LoadFromXml uses to build command
    /// owners and switch-reference keys.
    /// </summary>
    internal void SetOwner(string value) { QualifiedName = value; }
    internal void SetParentName(string value) { QualifiedName = value; }
    // The level handed down the catalogue is the image of the group.
    internal void SetLevel(int value) { GroupImageId = value; }
    internal void SetGroupCaption(string value) { GroupCaption = value; }
    #endregion
}
}
