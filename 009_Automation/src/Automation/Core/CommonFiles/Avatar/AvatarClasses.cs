/*
 * Wraps a packaged avatar file whose XML document holds a MetaInfo section and a list of avatar
 * entries. Each avatar reads and writes its fields as child elements through the AbstractEntry
 * helpers. On load, AvatarFile builds AvatarMetaInfo and Avatars from the document root. When no
 * task is attached, it takes a named mutex keyed by the environment UUID, which Close or the
 * finalizer releases. GetResourceNames produces resource lists that BuildResourceList copies into
 * another package. ObjectNode is a tree of attribute and property dictionaries that WriteXml turns
 * into nested ChildObject elements and LoadFromXml reads back; an avatar's RootNode is kept as a
 * separate package resource.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using Automation.Core.Shared;
using System.IO.Packaging;

namespace Automation.Core.CommonFiles.Avatar
{
    public sealed partial class AvatarFile : AbstractFile
    {
        #region Data

        /// <summary>
        /// Wrappers over the MetaInfo and Avatars elements of the document root; they stay null
        /// when the base class loaded no document.
        /// </summary>
        private AvatarMetaInfo intMetaInfo;
        private Avatars intAvatars;
        /// <summary>
        /// When set, the file counts as local through IsLocalAvatar, and Save validates this task's
        /// resource package after writing.
        /// </summary>
        private TaskModel.Task intTask;
        /// <summary>
        /// Named mutex, created only for a non-local file in the constructor; avatarFileMutexOwned
        /// records whether the 5-second wait there acquired it.
        /// </summary>
        private System.Threading.Mutex avatarFileMutex = null;
        private bool avatarFileMutexOwned = false;
        
        #endregion
        
        #region Properites

        internal TaskModel.Task Task
        {
            get
            {
                return intTask;
            }
            set
            {
                intTask = value;
            }
        }

        public AvatarMetaInfo MetaInfo
        {
            get
            {
                return intMetaInfo;
            }

            set
            {
                intMetaInfo = value;
            }
        }

        public Avatars Avatars
        {
            get
            {
                return intAvatars;
            }
            set
            {
                intAvatars = value;
            }
        }

        public bool IsLocalAvatar
        {
            get
            {
                if(intTask != null)
                    return true;

                return false;
            }
        }


        #endregion

        #region Constructor, Destructor

        /// <summary>
        /// The base constructor loads the package at filePath. For a non-local file, this then
        /// opens or creates the mutex named by the environment UUID. A missing MetaInfo or Avatars
        /// element reaches its wrapper as a null node, because the XmlElement indexer returns null
        /// for an absent child.
        /// </summary>
        public AvatarFile(string filePath)
            : base(filePath, true)
        {
            if (!IsLocalAvatar )
            {
                avatarFileMutex = new System.Threading.Mutex(false, Shared.EnvironmentVariables.UUID);
                // WaitOne returns false after 5000 ms if another holder keeps the mutex; the file
                // still opens, with avatarFileMutexOwned left false.
                avatarFileMutexOwned = avatarFileMutex.WaitOne(5000);
            }
            if (this.Document != null)
            {
                intMetaInfo = new AvatarMetaInfo(this, this.Document.DocumentElement["MetaInfo"]);
                intAvatars = new Avatars(this, this.Document.DocumentElement["Avatars"]);
            }
        }

        /// <summary>
        /// Releases the mutex only if a zero-timeout WaitOne succeeds on the finalizer thread;
        /// every exception is swallowed so the finalizer itself never throws.
        /// </summary>
        ~AvatarFile()
        {
            if (!IsLocalAvatar)
            {
                if (this.avatarFileMutex != null)
                {
                    try
                    {
                        if (this.avatarFileMutex.WaitOne(0))
                        {
                            this.avatarFileMutex.ReleaseMutex();
                            this.avatarFileMutex.SafeWaitHandle.Dispose();
                            this.avatarFileMutex.Close();
                            this.avatarFileMutex = null;
                        }
                    }
                    catch { }
                }
            }
        }
        #endregion

        #region Methods




        #region EmbedFunctions

        /// <summary>
        /// Copies each named resource that exists in this package into newPackage. It returns the
        /// CopyResource results joined together, each preceded by a newline. A null argument or an
        /// empty array gives an empty string.
        /// </summary>
        internal string BuildResourceList(string[] resourceNames, Package newPackage)
        {
            if (IsLocalAvatar)
            {
                // For a local file, a failed re-check only writes a log message; the copy proceeds
                // either way.
                if (!ReCheckIsLocal())
                    Common.Log("Need to write DLL");
            }

            string returnString = "";
            if (resourceNames != null && newPackage != null)
            {
                if (resourceNames.Length > 0)
                {
                    for (int ResourceIterator = 0; ResourceIterator < resourceNames.Length; ResourceIterator++)
                    {
                        string resourceName = resourceNames[ResourceIterator];
                        // A name without a leading slash gets one, so "Avatar/MetaInfo.xml" and
                        // "/Avatar/MetaInfo.xml" resolve to the same part; null or empty names
                        // reach ResourceExists unchanged.
                        if (!string.IsNullOrEmpty(resourceName))
                        { 
                            if (!resourceName.StartsWith("/"))
                                resourceName = '/' + resourceName;
                        }
                        if (this.ResourceExists(resourceName))
                            returnString += System.Environment.NewLine + this.CopyResource(resourceName, newPackage);
                    }
                }
            }
            return returnString;
        }

        /// <summary>
        /// Starts with "/Avatar/MetaInfo.xml", then adds the image and root-node IDs of each avatar
        /// whose ID is in resourceNames, or of all avatars when resourceNames is null. For example,
        /// with two avatars and resourceNames {"A1"}, matching one avatar gives three entries. IDs
        /// are added as stored, without the slash that BuildResourceList adds when it is missing.
        /// </summary>
        internal string[] GetResourceNames(string[] resourceNames = null)
        {
            List<string> toReturn = new List<string>();
            toReturn.Add( "/Avatar/MetaInfo.xml");
            if (this.Avatars != null)
            {
                foreach (Avatar avatar in this.Avatars)
                {
                    if (resourceNames == null || resourceNames.Contains(avatar.ID))
                    {
                        toReturn.Add(avatar.ImageID);
                        toReturn.Add(avatar.RootNodeID);
                    }
                }
            }
            return toReturn.ToArray();
        }

        /// <summary>
        /// Switches the underlying package to fileToBeLocked through the base ChangePackage.
        /// </summary>
        internal void SetPackage(Package fileToBeLocked)
        {
            ChangePackage(fileToBeLocked);
        }
        #endregion

        /// <summary>
        /// A non-blank path to a file that doesn't exist yet is saved there via base.Save(path).
        /// Otherwise the file is saved in place, and, when no task is attached, resources that no
        /// avatar references are deleted. With a task, its resource package is validated after
        /// either branch.
        /// </summary>
        public override void Save()
        {
            if (IsLocalAvatar)
            {
                if (!ReCheckIsLocal())
                    Common.Log("Need to write DLL");
            }
            if (this.FilePath != null && !this.FilePath.Trim().Length.Equals(0) && !System.IO.File.Exists(this.FilePath))
                base.Save(this.FilePath);
            else
            {
                base.Save();
                if (intTask == null)
                {
                    InitiateUnnecessaryResourceDeletion();
                }
            }
            if (intTask != null)
            {
                intTask.ValidateResourcePackage();
            }
        }

        /// <summary>
        /// Closes the base file first, then waits up to 5 seconds for the mutex before releasing
        /// and disposing it; on timeout the field stays set, and exceptions are ignored.
        /// </summary>
        public override void Close()
        {
            base.Close();
            if(!IsLocalAvatar || this.avatarFileMutex != null)
            {
                if (this.avatarFileMutex != null)
                {
                    try
                    {
                        // Each successful WaitOne adds one to the mutex's recursion count: this
                        // wait is balanced by the first release, and the constructor's acquisition
                        // by the second.
                        if (this.avatarFileMutex.WaitOne(5000))
                        {
                            this.avatarFileMutex.ReleaseMutex();
                            if (this.avatarFileMutexOwned)
                                this.avatarFileMutex.ReleaseMutex();
                            this.avatarFileMutex.SafeWaitHandle.Dispose();
                            this.avatarFileMutex.Close();
                            this.avatarFileMutex = null;
                        }
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Builds the keep-list of '/'-prefixed image and root-node IDs for all avatars and passes
        /// it to DeleteUnnecessaryResources. This requires Avatars to be non-null and every entry
        /// to be an Avatar.
        /// </summary>
        private void InitiateUnnecessaryResourceDeletion()
        {
            List<string> nonUnnecessaryAvatars = new List<string>();
            AbstractEntryList avatars = this.Avatars;
            foreach (AbstractEntry avatar in avatars)
            {
                nonUnnecessaryAvatars.Add(('/' + (avatar as Avatar).ImageID));
                nonUnnecessaryAvatars.Add(('/' + (avatar as Avatar).RootNodeID));
            }
            DeleteUnnecessaryResources(nonUnnecessaryAvatars.ToArray());
        }

        /// <summary>
        /// Treats the file as local when it is absent from disk, or when a named mutex derived from
        /// its lower-cased path can be opened. In that name, backslashes are replaced by '*', so
        /// "C:\Data\A.avt" gives "c:*data*a.avt". OpenExisting throws when no such mutex exists,
        /// and the catch turns that into false.
        /// </summary>
        private bool ReCheckIsLocal()
        {
            try
            {
                bool isLocal = false;
                if (System.IO.File.Exists(this.FilePath))
                {
                    using (System.Threading.Mutex storyFileMutex = System.Threading.Mutex.OpenExisting(this.FilePath.ToLower().Replace('\\', '*')))
                    {
                        if (storyFileMutex != null)
                            isLocal = true;
                    }
                }
                else
                {
                    return true;
                }

                return isLocal;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }

    public sealed partial class Avatar : AbstractEntry
    {
        public enum AvatarTypes { Window, Object, None };
        public enum Scopes { Local, Global };

        #region Data
        string[] imageIDWithVersion;
        #endregion

        #region Properties

        public string ID
        {
            get
            {
                return GetElement("ID");
            }
            set
            {
                SetElement("ID", value);
            }
        }

        public string UpdateID
        {
            get
            {
                return GetElement("UpdateID");
            }
            set
            {
                SetElement("UpdateID", value);
            }
        }

        public string Name
        {
            get
            {
                return GetElement("Name");
            }
            set
            {
                SetElement("Name", value);
            }
        }

        /// <summary>
        /// Enum.Parse is case-sensitive here and throws unless the stored text is Window, Object or
        /// None; Scope and WindowState parse the same way.
        /// </summary>
        public AvatarTypes Type
        {
            get
            {
                return (AvatarTypes)Enum.Parse(typeof(AvatarTypes), GetElement("Type"));
            }
            set
            {
                SetElement("Type", value.ToString());
            }
        }

        public string ApplicationType
        {
            get
            {
                return GetElement("ApplicationType");
            }
            set
            {
                SetElement("ApplicationType", value);
            }
        }

        public Scopes Scope
        {
            get
            {
                return (Scopes)Enum.Parse(typeof(Scopes), GetElement("Scope"));
            }
            set
            {
                SetElement("Scope", value.ToString());
            }
        }

        public string Technology
        {
            get
            {
                return GetElement("Technology");
            }
            set
            {
                SetElement("Technology", value);
            }
        }

        public string Platform
        {
            get
            {
                return GetElement("Platform");
            }
            set
            {
                SetElement("Platform", value);
            }
        }

        public string ApplicationPath
        {
            get
            {
                return GetElement("ApplicationPath");
            }
            set
            {
                SetElement("ApplicationPath", value);
            }
        }

        /// <summary>
        /// Stored through IntPtr.ToString, which writes the decimal value, and read back through
        /// the long conversion.
        /// </summary>
        public IntPtr WindowHandle
        {
            get
            {
                return (IntPtr)GetElementAsLong("WindowHandle");
            }
            set
            {
                SetElement("WindowHandle", value.ToString());
            }
        }

        public string WindowTitle
        {
            get
            {
                return GetElement("WindowTitle");
            }
            set
            {
                SetElement("WindowTitle", value);
            }
        }

        public string WindowClass
        {
            get
            {
                return GetElement("WindowClass");
            }
            set
            {
                SetElement("WindowClass", value);
            }
        }


        public int WindowTop
        {
            get
            {
                return GetElementAsInteger("WindowTop");
            }
            set
            {
                SetElement("WindowTop", value.ToString());
            }
        }

        public int WindowLeft
        {
            get
            {
                return GetElementAsInteger("WindowLeft");
            }
            set
            {
                SetElement("WindowLeft", value.ToString());
            }
        }

        public int WindowWidth
        {
            get
            {
                return GetElementAsInteger("WindowWidth");
            }
            set
            {
                SetElement("WindowWidth", value.ToString());
            }
        }

        public int WindowHeight
        {
            get
            {
                return GetElementAsInteger("WindowHeight");
            }
            set
            {
                SetElement("WindowHeight", value.ToString());
            }
        }

        public Automation.Core.Shared.Enums.WindowStates WindowState
        {
            get
            {
                return (Automation.Core.Shared.Enums.WindowStates)Enum.Parse(typeof(Automation.Core.Shared.Enums.WindowStates), GetElement("WindowState"));
            }
            set
            {
                SetElement("WindowState", value.ToString());
            }
        }

        /// <summary>
        /// Read-only ID that GetResourceNames and InitiateUnnecessaryResourceDeletion treat as a
        /// package resource name; RootNodeID is used the same way.
        /// </summary>
        public string ImageID
        {
            get
            {
                return GetElement("ImageID");
            }
        }

        public System.Drawing.Image Image
        {
            get
            {
                return GetElementAsImage("Image");
            }
            set
            {
                SetElementAsImage("Image", value);
            }
        }

        public string RootNodeID
        {
            get
            {
                return GetElement("RootNodeID");
            }
        }

        public ObjectNode RootNode
        {
            get
            {
                return GetElementAsObjectNode("RootNode");
            }
            set
            {
                SetElementAsObjectNode("RootNode", value);
            }
        }

        public string WindowTitleID
        {
            get
            {
                return GetElement("WindowTitleID");
            }
            set
            {
                SetElement("WindowTitleID", value);
            }
        }

        public string AvatarVersion
        {
            get
            {
                return GetElement("AvatarVersion");
            }
            set
            {
                SetElement("AvatarVersion", value);
            }
        }
        #endregion Properties

        #region Helper methods

        /// <summary>
        /// Reads the element as a resource name and loads the ObjectNode tree from that resource;
        /// an absent or empty name gives null.
        /// </summary>
        private ObjectNode GetElementAsObjectNode(string elementName)
        {
            string resourceName = GetElement(elementName);
            if (!string.IsNullOrEmpty(resourceName))
                return containerFile.LoadObjectNode(resourceName);
            return null;
        }

        /// <summary>
        /// Deletes the resource the element currently names before saving the new tree, so the old
        /// tree's part is not left behind; the element then stores the name SaveObjectNodeToPackage
        /// returns.
        /// </summary>
        private void SetElementAsObjectNode(string elementName, ObjectNode objNode)
        {
            string resourceName = GetElement(elementName);
            if (!string.IsNullOrEmpty(resourceName))
                containerFile.DeleteResource(resourceName);
            SetElement(elementName, containerFile.SaveObjectNodeToPackage(objNode));
        }
        
        #endregion
    }

    /// <summary>
    /// A collection of Avatar objects that are stored inside an AvatarFile object.
    /// </summary>
    public sealed partial class Avatars : AbstractEntryList
    {
        #region Methods

        internal override AbstractEntry CreateEntryObject(AbstractFile containerFile, XmlNode node)
        {
            // A container that isn't an AvatarFile reaches the Avatar constructor as null.
            return new Avatar(containerFile as AvatarFile, node);
        }

        #endregion
    }

    public sealed class AvatarMetaInfo : AbstractMetaInfo
    {
        #region Constructor

        public AvatarMetaInfo(AvatarFile containerFile, XmlNode node)
            : base(containerFile, node)
        {
        }

        #endregion
    }

    /// <summary>
    /// All three collections start empty, so a new node can be filled or written at once.
    /// </summary>
    [Serializable()]
    public sealed class ObjectNode
    {
        public Dictionary<string, string> Attributes;
        public Dictionary<string, string> Properties;
        public List<ObjectNode> ChildObjects;
        public ObjectNode()
        {
            Attributes = new Dictionary<string, string>();
            Properties = new Dictionary<string, string>();
            ChildObjects = new List<ObjectNode>();
        }

        /// <summary>
        /// Fills this node from the children of node. An Attributes or Properties element replaces
        /// the matching dictionary with one keyed by its child element names. Each ChildObject
        /// element becomes a new node that loads itself with this node as parent, and other
        /// elements are ignored. Finally the node appends itself to parent's ChildObjects, so a
        /// root call passes null. Duplicate names inside Attributes or Properties make
        /// Dictionary.Add throw.
        /// </summary>
        internal void LoadFromXml(ObjectNode parent, XmlNode node)
        {
            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                if (node.ChildNodes[i].Name.Equals("ChildObject"))
                {
                    ObjectNode childNode = new ObjectNode();
                    childNode.LoadFromXml(this, node.ChildNodes[i]);
                }
                else
                {
                    switch (node.ChildNodes[i].Name)
                    {
                        case "Attributes":
                            this.Attributes = new Dictionary<string, string>();
                            foreach (XmlNode attributeNode in node.ChildNodes[i].ChildNodes)
                            {
                                Attributes.Add(attributeNode.Name, attributeNode.InnerText);
                            }
                            break;
                        case "Properties":
                            this.Properties = new Dictionary<string, string>();
                            foreach (XmlNode propertyNode in node.ChildNodes[i].ChildNodes)
                            {
                                Properties.Add(propertyNode.Name, propertyNode.InnerText);
                            }
                            break;
                    }
                }
            }
            if (parent != null)
            {
                if (parent.ChildObjects == null)
                    parent.ChildObjects = new List<ObjectNode>();
                parent.ChildObjects.Add(this);
            }
        }

        /// <summary>
        /// Writes this node as a ChildObject element holding Attributes, Properties and nested
        /// ChildObject elements, the shape LoadFromXml reads; each dictionary key becomes an
        /// element name.
        /// </summary>
        internal void WriteXml(XmlTextWriter writer)
        {
            writer.WriteStartElement("ChildObject");

            writer.WriteStartElement("Attributes");
            foreach (KeyValuePair<string, string> attribute in Attributes)
            {
                writer.WriteElementString(attribute.Key, attribute.Value);
            }
            writer.WriteEndElement();

            writer.WriteStartElement("Properties");
            foreach (KeyValuePair<string, string> property in Properties)
            {
                writer.WriteElementString(property.Key, property.Value);
            }
            writer.WriteEndElement();

            if (ChildObjects != null)
            {
                foreach (ObjectNode child in ChildObjects)
                {
                    child.WriteXml(writer);
                }
            }
            writer.WriteEndElement();

        }

        /// <summary>
        /// Deep copy: the dictionaries are copied and each child is cloned recursively. Null
        /// children and null collections stay null in the clone. Any exception makes the whole
        /// result null.
        /// </summary>
        public ObjectNode Clone()
        {
            try
            {
                ObjectNode clone = new ObjectNode();
                clone.Attributes = Attributes == null ? null : new Dictionary<string, string>(Attributes);
                clone.Properties = Properties == null ? null : new Dictionary<string, string>(Properties);
                if (ChildObjects == null)
                {
                    clone.ChildObjects = null;
                }
                else
                {
                    // clone.ChildObjects is the empty list made by the constructor, so cloned
                    // children are appended in their original order.
                    foreach (ObjectNode child in ChildObjects)
                    {
                        clone.ChildObjects.Add(child == null ? null : child.Clone());
                    }
                }
                return clone;
            }
            catch
            {
                return null;
            }
        }
    }
}
