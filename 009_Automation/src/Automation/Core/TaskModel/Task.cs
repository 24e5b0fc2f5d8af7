/*
 * Represents one task document in memory and moves it between a signed XML task file and a
 * companion resource package. Opening goes through openSigned or openProperties. These read the
 * checksums first, then the encrypted task properties, the password settings and the command,
 * variable and window collections. Images and avatar data are staged in a temporary
 * ResourcePackage held in _Package. Saving runs the other way: SaveTask checks commands against
 * certificate and nesting rules, builds the XML through TaskFileStore, merges the temporary
 * package into the resource file and then starts a new temporary package. FilePath must be
 * assigned after _TaskType, because the resource file name is derived from both.
 */
#region NameSpace
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Text;
using System.Xml;
using System.Runtime.InteropServices;
using Automation.Core.TaskModel.CommandModel;
using Automation.Core.TaskModel.WindowModel;
using Automation.Core.TaskModel.VariableModel;
using Automation.Core.TaskModel.CommandModel.ParameterModel;
using Automation.Core.CommonFiles.Avatar;
using Automation.Core.TaskModel.PropertiesModel;
using static Automation.Core.Shared.Enums;
using Automation.Core.Shared;
using XmlConfig;
using Packaging.Resources2;
using ResourcePackaging;
using TaskFileStorage;
using Licensing2;
#endregion

namespace Automation.Core.TaskModel
{
    using Constants = Automation.Core.Shared.Constants;
    /// <summary>
    /// LicenseManager.Validate in the static constructor consults the provider named in this
    /// attribute, so every use of Task depends on that provider granting a license.
    /// </summary>
    [LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
    public class Task : ITask
    {
        #region Fields

        /// <summary>
        /// Written as the VER child of the task properties and read back from it; Create sets 5.0,
        /// while the Version attribute of the Task element is taken from Common.ProductVersion
        /// instead.
        /// </summary>
        private string _Version;
        private string _ProductName;
        private string _ProductVersion;
        /// <summary>
        /// Falls back to AA when the stored PTYP value is absent or does not parse, and Close
        /// resets it to TA.
        /// </summary>
        private Automation.Core.Shared.Enums.ProductTypes _ProductType;
        /// <summary>
        /// Falls back to Standard when the stored CTYP text is empty, absent or not a
        /// CertificateTypes name; ValidateCommand checks commands against Common.CertificateType,
        /// not against this field.
        /// </summary>
        private Automation.Core.Shared.Enums.CertificateTypes _CertificateType;
        private string _ProductBuild;
        private string _BaseXMLVersion;
        /// <summary>
        /// Holds the password text as read after decryption by readTaskProperties or
        /// VerifyPassword; writeTaskProperties puts it back inside the encrypted TaskProperties
        /// node, and a blank value turns both password flags off there.
        /// </summary>
        private string _Password;
        /// <summary>
        /// Assigned through the FilePath setter except in Create and Close, which write it directly
        /// and so leave _FileResourcePath as it was.
        /// </summary>
        private string _FilePath;
        /// <summary>
        /// Derived only by the FilePath setter; openProperties, readAvatar, SaveProperties,
        /// GetFirstImage and TransferResources all open the file at this path.
        /// </summary>
        private string _FileResourcePath;
        private string _LastErrorMessage;
        /// <summary>
        /// The four checksum fields are filled by readChecksums and used within the same open: this
        /// one by readTaskProperties, the other three by LoadCommands, LoadVariables and
        /// LoadWindows.
        /// </summary>
        private string _TaskPropertiesChecksum;
        private string _VariablesChecksum;
        private string _CommandsChecksum;
        private string _WindowsChecksum;
        /// <summary>
        /// With the edit-time flag, decides in openSigned whether a mismatched password blocks Play
        /// or Edit mode; writeTaskProperties forces both to false when _Password is blank.
        /// </summary>
        private bool _IsPlayTimePassword;
        private bool _IsEditTimePassword;
        /// <summary>
        /// Handed to TaskFileStore.AllowMissingNodes when openSigned builds its reader; Create
        /// resets it to false.
        /// </summary>
        private bool _IgnoreDataLossWarnings;
        private Automation.Core.Shared.Enums.TaskTypes _TaskType;
        /// <summary>
        /// Governs both loading and saving: SaveTask throws unless it is Edit or New, the password
        /// helpers switch to their file-based versions when it is Properties, and the second phase
        /// of SaveTask always leaves it at Edit.
        /// </summary>
        private Automation.Core.Shared.Enums.TaskOpenModes _TaskOpenedMode;
        /// <summary>
        /// Closed and cleared by Close; SaveTask and ValidateResourcePackage add its resource names
        /// to the list that is merged into the resource file.
        /// </summary>
        private Automation.Core.CommonFiles.Avatar.AvatarFile _LocalAvatar;
        private TaskProperties _TaskProperties;
        private CommandCollection _Commands;
        private WindowCollection _Windows;
        private VariableCollection _Variables;
        /// <summary>
        /// Temporary ResourcePackage backed by a file from Path.GetTempFileName. It is created by
        /// Create, by openSigned and again after each SaveTask. New resources are staged here until
        /// a save merges them, and other tasks reach it through GetTaskPackage and SetTaskPackage.
        /// </summary>
        private IResourcePackage _Package;
        #endregion

        // user32 GetKeyState through its stand-in (stubs/User32), which works where user32 is missing
        private static short GetKeyState(int nVirtKey) { return User32.GetKeyState(nVirtKey); }

        /// <summary>Messages of the task model (Automation.Core.Properties.Resources).</summary>
        public static readonly System.Resources.ResourceManager RESOURCES = Automation.Core.Properties.Resources.ResourceManager;

        #region Properties

        /// <summary>
        /// Type of the task
        /// </summary>
        public Automation.Core.Shared.Enums.TaskTypes TaskType
        {
            get { return _TaskType; }
            // Setting the type does not recompute ResourceFilePath; FilePath has to be assigned
            // again afterwards for the resource extension to follow the new type.
            set { _TaskType = value; }
        }

        /// <summary>
        /// Version of the task like, version attribute of <task> tag in xml file. When Automation.NET creates new task or saves task file this value is Automation.NET version. 
        /// </summary>
        public string Version
        {
            get { return _Version; }
            set { _Version = value; }
        }

        /// <summary>
        /// Product name by which the task was created, default is Automation.NET 
        /// </summary>
        public string ProductName
        {
            get { return _ProductName; }
            set { _ProductName = value; }
        }

        /// <summary>
        /// Automation.NET version when recording first recorded 
        /// </summary>
        public string ProductVersion
        {
            get { return _ProductVersion; }
            set { _ProductVersion = value; }
        }

        /// <summary>
        /// The Automation.NET Product from where recording first recorded  
        /// </summary>
        public Automation.Core.Shared.Enums.ProductTypes ProductType
        {
            get { return _ProductType; }
            set { _ProductType = value; }
        }

        /// <summary>
        /// The Automation.NET Certificate from where recording first recorded  
        /// </summary>
        public Automation.Core.Shared.Enums.CertificateTypes CertificateType
        {
            get { return _CertificateType; }
            set { _CertificateType = value; }
        }

        /// <summary>
        /// Automation.NET build version when recording first recorded 
        /// </summary>
        public string ProductBuild
        {
            get { return _ProductBuild; }
            set { _ProductBuild = value; }
        }

        /// <summary>
        /// Base XML version of Automation.NET 
        /// </summary>
        public string BaseXMLVersion
        {
            get { return _BaseXMLVersion; }
            set { _BaseXMLVersion = value; }
        }

        /// <summary>
        /// Task file path i.e;D:\Automation.NET\Task.atmx 
        /// </summary>
        public string FilePath
        {
            get { return _FilePath; }
            set
            {
                // Null or empty values are ignored, so both the task path and the resource path
                // keep their previous values.
                if (!String.IsNullOrEmpty(value) && value.Length > 0)
                {
                    _FilePath = value;
                    // The resource path keeps the task's directory and base name and replaces only
                    // the extension, chosen from _TaskType; for example Demo.wkfx opened as a
                    // WorkFlow task gets Demo.wkfr in the same directory.
                    string filename = System.IO.Path.GetFileNameWithoutExtension(_FilePath);
                    switch (_TaskType)
                    {
                        case TaskTypes.LoadTest:
                            filename += "." + Automation.Core.Shared.Enums.TaskTypeExtensions.ltmr;
                            break;
                        case TaskTypes.Task:
                            // Plain tasks depend on the running product, not on the file: for AA,
                            // AAS and AAES the resource uses the atmr extension, for every other
                            // product tamr, whether the task file ended in tamx or atmx.
                            if (Common.ProductType == ProductTypes.AA ||
                                Common.ProductType == ProductTypes.AAS ||
                                Common.ProductType == ProductTypes.AAES)
                            {
                                filename += "." + Automation.Core.Shared.Enums.TaskTypeExtensions.atmr;
                            }
                            else
                            {
                                filename += "." + Automation.Core.Shared.Enums.TaskTypeExtensions.tamr;
                            }
                            break;
                        case TaskTypes.WorkFlow:
                            filename += "." + Automation.Core.Shared.Enums.TaskTypeExtensions.wkfr;
                            break;
                        case TaskTypes.Orchestra:
                            filename += "." + Automation.Core.Shared.Enums.TaskTypeExtensions.mtlr;
                            break;
                        case TaskTypes.RunSuite:
                            // RunSuite is the one case joined with an underscore, so Suite.rnsx
                            // maps to a resource named Suite_rnsr with no extension at all.
                            filename += "_" + Automation.Core.Shared.Enums.TaskTypeExtensions.rnsr;
                            break;
                        case TaskTypes.Process:
                            filename += "." + Automation.Core.Shared.Enums.TaskTypeExtensions.prcr;
                            break;
                        // Task types not listed keep the bare base name, so their resource path
                        // has no extension.
                        default:
                            break;
                    }

                    // Path.GetDirectoryName of a bare file name is an empty string, and
                    // Path.Combine then yields a relative resource name in the current directory.
                    _FileResourcePath = Path.Combine(Path.GetDirectoryName(_FilePath), filename);
                }
            }
        }
        /// <summary>
        /// Resource file path of the task
        /// </summary>
        /// <remarks>
        /// Resource file contains avatar, images which are used by the task to run 
        /// </remarks>
        public string ResourceFilePath
        {
            get { return _FileResourcePath; }
        }
        /// <summary>
        /// Is play time password enabled. 
        /// </summary>
        public bool IsPlayTimePassword
        {
            get { return _IsPlayTimePassword; }
        }
        /// <summary>
        /// Is edit time password enabled. 
        /// </summary>
        public bool IsEditTimePassword
        {
            get { return _IsEditTimePassword; }
        }

        /// <summary>
        /// TransferResources calls this on the destination task to reach its temporary package; the
        /// same package object held in _Package is returned.
        /// </summary>
        internal IResourcePackage GetTaskPackage()
        {
            return _Package;
        }

        /// <summary>
        /// The package being replaced is not closed here; Close and SaveTask only act on whatever
        /// _Package holds when they run.
        /// </summary>
        internal void SetTaskPackage(IResourcePackage value)
        {
            _Package = value;
        }

        /// <summary>
        /// Error message of the last create or open operation
        /// </summary>
        public string LastErrorMessage
        {
            // The constructors store the text returned by Create, openSigned or openProperties
            // here rather than throwing, so callers have to check it for an empty string after
            // construction.
            get { return _LastErrorMessage; }
            set { _LastErrorMessage = value; }
        }

        /// <summary>
        /// Mode in which the task was opened
        /// </summary>
        public Automation.Core.Shared.Enums.TaskOpenModes TaskOpenedMode
        {
            get { return _TaskOpenedMode; }
            set { _TaskOpenedMode = value; }
        }

        /// <summary>
        /// Read only when openSigned builds its reader; the loading constructors run that before
        /// returning, so a value set afterwards has no effect on a load already done.
        /// </summary>
        public bool IgnoreDataLossWarnings
        {
            get { return _IgnoreDataLossWarnings; }
            set { _IgnoreDataLossWarnings = value; }
        }

        /// <summary>
        /// Avatar local to the task, this avatar take preference while running, playing back the task
        /// </summary>
        public AvatarFile LocalAvatar
        {
            get { return _LocalAvatar; }
            set
            {
                _LocalAvatar = value;
                // The setter links the avatar back to this task, so assigning null throws
                // NullReferenceException on this line; Close is the path that sets the field to
                // null.
                _LocalAvatar.Task = this;
            }
        }

        /// <summary>
        /// Properties of the task.
        /// </summary>
        public TaskProperties Properties
        {
            get { return _TaskProperties; }
            set { _TaskProperties = value; }
        }

        /// <summary>
        /// All the selected commands in the .atmx signed task
        /// </summary>
        public CommandCollection Commands
        {
            // Close sets all three collections to null, and a task opened in Properties mode never
            // creates them, which is why the methods that walk Commands test it for null first.
            get { return _Commands; }
            set { _Commands = value; }
        }

        /// <summary>
        /// Variables used in the task
        /// </summary>
        public VariableCollection Variables
        {
            get { return _Variables; }
            set { _Variables = value; }
        }

        /// <summary>
        /// Captured windows, screenshots in the task
        /// </summary>
        public WindowCollection Windows
        {
            get { return _Windows; }
            set { _Windows = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// LicenseManager.Validate asks the provider named in the LicenseProvider attribute for a
        /// license and throws LicenseException when none is granted; inside a static constructor
        /// that failure surfaces as TypeInitializationException on the first use of Task.
        /// </summary>
        static Task()
        {
            LicenseManager.Validate(typeof(Task));
        }

        /// <summary>
        /// The finalizer runs Close so the avatar and temporary package are released when the owner
        /// never did; Close leaves _Package set, so after an explicit Close this calls ClosePackage
        /// on it again.
        /// </summary>
        ~Task()
        {
            Close();
        }

        /// <summary>
        /// Builds an empty task in New mode: Create fills the defaults and the temporary package,
        /// and its error text ends up in LastErrorMessage instead of being thrown.
        /// </summary>
        public Task()
        {
            _LastErrorMessage = string.Empty;
            LastErrorMessage = Create();
            _TaskOpenedMode = Automation.Core.Shared.Enums.TaskOpenModes.New;

            // The avatar is built on the temporary package made by Create; no FilePath has been
            // assigned yet on this path, so _FileResourcePath is still null here.
            if (EnvironmentVariables.AvatarSupport)
                LocalAvatar = new AvatarFile((_Package as ResourcePackage).currentPackage, _FileResourcePath);
        }

        /// <summary>
        /// Create or load an Automation.NET task
        /// </summary>
        /// <param name="OpenTaskFilePath">Automation.NET task path as string</param>
        /// <param name="Mode">TaskOpenModes.Edit or TaskOpenModes.Play or TaskOpenModes.Properties or TaskOpenModes.New</param>
        public Task(string OpenTaskFilePath, Automation.Core.Shared.Enums.TaskOpenModes Mode)
            : this(OpenTaskFilePath, string.Empty, Automation.Core.Shared.Enums.TaskTypes.Task, Mode)
        {
        }

        /// <summary>
        /// Create or load an Automation.NET task
        /// </summary>
        /// <param name="OpenTaskFilePath">Automation.NET task path as string</param>
        /// <param name="TaskType">Automation.NET task type</param>
        public Task(string OpenTaskFilePath, Automation.Core.Shared.Enums.TaskTypes TaskType)
            : this(OpenTaskFilePath, string.Empty, TaskType, Automation.Core.Shared.Enums.TaskOpenModes.Edit)
        {
        }

        /// <summary>
        /// Create or load an Automation.NET task
        /// </summary>
        /// <param name="OpenTaskFilePath">Automation.NET task path as string</param>
        /// <param name="Password">Automation.NET task password as string</param>
        public Task(string OpenTaskFilePath, string Password)
            : this(OpenTaskFilePath, Password, Automation.Core.Shared.Enums.TaskTypes.Task, Automation.Core.Shared.Enums.TaskOpenModes.Edit)
        {
        }

        /// <summary>
        /// Create or load an Automation.NET task
        /// </summary>
        /// <param name="OpenTaskFilePath">Automation.NET task file path as string</param>
        /// <param name="Password">Automation.NET task file password as string</param>
        /// <param name="TaskType">Automation.NET task type, the type is taken from the file extension</param>
        /// <param name="Mode">TaskOpenModes.Edit or TaskOpenModes.Play or TaskOpenModes.Properties or TaskOpenModes.New</param>
        public Task(string OpenTaskFilePath, string Password, Automation.Core.Shared.Enums.TaskTypes TaskType, Automation.Core.Shared.Enums.TaskOpenModes Mode)
        {
            // Load errors go into LastErrorMessage; only an unsupported mode throws, so New and
            // any mode not handled below raise an Exception instead of loading.
            _LastErrorMessage = string.Empty;
            // The type comes from the file extension via GetTaskType and must be set before
            // FilePath, whose setter uses it for the resource extension; a null path throws here
            // because Path.GetExtension returns null and GetTaskType lowercases it.
            _TaskType = GetTaskType(OpenTaskFilePath);
            FilePath = OpenTaskFilePath;
            // The mode is stored before loading because openSigned reads _TaskOpenedMode to decide
            // how a wrong password is handled.
            _TaskOpenedMode = Mode;
            switch (Mode)
            {
                case Automation.Core.Shared.Enums.TaskOpenModes.Properties:
                    // Properties mode reads only the TaskProperties stored in the resource file;
                    // the XML task file is not opened, and Commands, Variables and Windows stay
                    // null.
                    LastErrorMessage = openProperties();
                    break;
                case Automation.Core.Shared.Enums.TaskOpenModes.Edit:
                case Automation.Core.Shared.Enums.TaskOpenModes.Play:
                    LastErrorMessage = openSigned(Password);
                    break;
                // Normal loads like Edit, but the mode is still Normal while openSigned runs, so
                // its password switch lets the open through; the mode is then changed to Edit,
                // which also allows saving.
                case Automation.Core.Shared.Enums.TaskOpenModes.Normal:
                    LastErrorMessage = openSigned(Password);
                    _TaskOpenedMode = Automation.Core.Shared.Enums.TaskOpenModes.Edit;
                    break;

                default:
                    // PKG_FILE_EXTENSION only supplies the extension text used in the message.
                    throw new Exception(string.Format("Task open mode not supported for {0} file", EnvironmentVariables.PKG_FILE_EXTENSION.ToLower()));
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// To create Automation.NET task. Nobody has to call this method explicitly 
        /// </summary>
        /// <returns>Empty string if task is created with out any error otherwise returns error message as string</returns>
        public string Create()
        {
        //Initialization the Task Properties Starts
            Version = "5.0";

            // Product identity comes from the running product in Common, so a new task records the
            // product, certificate and build that created it; openSigned later replaces these with
            // the values stored in the file.
            ProductName = Automation.Core.Shared.Common.ProductName;
            ProductVersion = Automation.Core.Shared.Common.ProductVersion;

            ProductType = Automation.Core.Shared.Common.ProductType;
            CertificateType = Automation.Core.Shared.Common.CertificateType;
            ProductBuild = Automation.Core.Shared.Common.ProductBuild;
            // TaskType is reset to Task here, and _FileResourcePath is not recomputed by this
            // assignment.
            TaskType = Automation.Core.Shared.Enums.TaskTypes.Task;
            BaseXMLVersion = Automation.Core.Shared.Common.MyXmlMap.GetBaseXMLVersion();

            // These fields are written directly; _FilePath is cleared without the setter, which
            // would ignore an empty value, and _FileResourcePath keeps whatever it held.
            _TaskOpenedMode = Automation.Core.Shared.Enums.TaskOpenModes.New;
            _FilePath = string.Empty;
            _Password = string.Empty;
            _IsEditTimePassword = false;
            _IsPlayTimePassword = false;
            _IgnoreDataLossWarnings = false;
            Properties = new TaskProperties();
        //Initialization the Task Properties Completed
            Commands = new CommandCollection(this);
            
            // Variables and Windows, like Commands above, are new collections built with this task
            // as their parent argument, so anything loaded before is discarded.
            Variables = new VariableCollection(this);
            Windows = new WindowCollection(this);
            
            //Add default processname and return variable for all applications starts
            Variables.Add(new Variable(this, "$Return$", Variable.ValueTypes.Value, string.Empty, false));

            IVariable inputVal;
            List<string> browsers;
            // Every task starts with the $Return$ variable; the second default depends on the
            // running product: LT gets $AvoidReturnDirectory$, every other product gets
            // $ProcessName$.
            if (ProductType != ProductTypes.LT)
            {
                // $ProcessName$ is a one-dimension array variable whose value is a List<string>
                // holding five process names.
                inputVal = new Variable(this, "$ProcessName$", false, Variable.ValueTypes.Value, Variable.ArrayOptions.OneDimension);
                browsers = new List<string>();
                browsers.Add("IEXPLORE");
                browsers.Add("CHROME");
                browsers.Add("SEMODES");
                browsers.Add("SEMODE");
                browsers.Add("FIREFOX");
                inputVal.Value = browsers;
               
                Variables.Add(inputVal);
            }
            else
            {
                // $AvoidReturnDirectory$ is two-dimensional, so it is seeded with a 1 by 1 string
                // array holding one empty string rather than left without a value.
                IVariable avoidReturnInputVal = new Variable(this, "$AvoidReturnDirectory$", false, Variable.ValueTypes.Value, Variable.ArrayOptions.TwoDimention);
                string[,] arryAvoidReturnVal = new string[1, 1];
                arryAvoidReturnVal[0, 0] = string.Empty;

                avoidReturnInputVal.Value = arryAvoidReturnVal;

                Variables.Add(avoidReturnInputVal);
            }

            //Add default processname and return variable for all applications completed
            //Updating the Task properties
            Properties.IsCapsLockOn = GetKeyState(0x14) == 1;
            // Lock state is sampled once, at creation, and kept in Properties; any GetKeyState
            // result other than exactly 1 leaves the flag false.
            Properties.IsNumLockOn = GetKeyState(0x90) == 1;

            string retVal = "";
            _Package = new ResourcePackage();
            // Path.GetTempFileName creates a zero-byte file and returns its path, which becomes
            // the backing file of the temporary package; the text from CreateTempPackage is
            // Create's result, empty on success.
            retVal = _Package.CreateTempPackage(Path.GetTempFileName());
            return retVal;
        }

        /// <summary>
        /// Loads a full task and returns an empty string or the first error. The order is fixed
        /// because readChecksums must fill the checksum fields before readTaskProperties and the
        /// Load calls use them. Each step returns early on a non-empty message, leaving the parts
        /// already loaded in place and later parts as they were.
        /// </summary>
        private string openSigned(string password)
        {
            string retVal = string.Empty;
            // The reader is given the resource path and is closed in the finally block whether
            // loading returns early, throws or completes.
            TaskFileStore reader = new TaskFileStore(ResourceFilePath);
            reader.AllowMissingNodes = _IgnoreDataLossWarnings;
            try
            {
                // Steps report problems as text, and any exception from any step is logged by the
                // catch below and its message returned.
                retVal = reader.LoadDocument(FilePath);
                if (!String.IsNullOrEmpty(retVal))
                {
                    return retVal;
                }
                //Checksums
                retVal = readChecksums(reader);

                if (!String.IsNullOrEmpty(retVal))
                {
                    return retVal;
                }
                //Task Properties
                retVal = readTaskProperties(reader);

                if (!String.IsNullOrEmpty(retVal))
                {
                    return retVal;
                }

                // A password only matters when one is stored; an empty stored value, or an exact
                // case-sensitive match, skips the switch. Properties and Normal pass without a
                // match, Edit and Play fail only when their own flag is set, and any other mode
                // fails.
                if (!String.IsNullOrEmpty(_Password) && !_Password.Equals(password))
                {
                    switch (_TaskOpenedMode)
                    {
                        case Automation.Core.Shared.Enums.TaskOpenModes.Properties:
                        case Automation.Core.Shared.Enums.TaskOpenModes.Normal:
                            break;
                        case Automation.Core.Shared.Enums.TaskOpenModes.Edit:
                            if (_IsEditTimePassword)
                            {
                                return "Password is required to edit this " + EnvironmentVariables.PKG_FILE_EXTENSION.ToLower() + " file";
                            }
                            break;
                        case Automation.Core.Shared.Enums.TaskOpenModes.Play:
                            if (_IsPlayTimePassword)
                            {
                                return "Password is required to run this " + EnvironmentVariables.PKG_FILE_EXTENSION.ToLower() + " file";
                            }
                            break;
                        default:
                            return "Invalid password for this " + EnvironmentVariables.PKG_FILE_EXTENSION.ToLower() + " file";
                    }
                }

                // Properties from the resource file are loaded before the collections, so a
                // resource file that is absent or locked stops the open at this point.
                retVal = openProperties();
                if (!String.IsNullOrEmpty(retVal))
                {
                    return retVal;
                }

                //Commands
                Commands = new CommandCollection(this);
                // Each collection is recreated and handed to the reader together with the checksum
                // read for its section; a non-empty result stops the load.
                retVal = reader.LoadCommands(_Commands, _CommandsChecksum);

                if (!String.IsNullOrEmpty(retVal))
                {
                    return retVal;
                }
                //Variables
                Variables = new VariableCollection(this);
                retVal = reader.LoadVariables(_Variables, _VariablesChecksum);

                if (!String.IsNullOrEmpty(retVal))
                {
                    return retVal;
                }
                //Windows
                Windows = new WindowCollection(this);
                retVal = reader.LoadWindows(_Windows, _WindowsChecksum);

                if (!String.IsNullOrEmpty(retVal))
                {
                    return retVal;
                }

                // A new temporary package is created for the opened task, so resources added while
                // editing stay out of the resource file until SaveTask merges them.
                _Package = new ResourcePackage();
                retVal = _Package.CreateTempPackage(Path.GetTempFileName());

                if (!String.IsNullOrEmpty(retVal))
                {
                    return retVal;
                }

                // Only TA, TAS, TAES and AAES products load the local avatar here; for other
                // products it is not read during the open.
                if (Common.ProductType == ProductTypes.TA ||
                    Common.ProductType == ProductTypes.TAS ||
                    Common.ProductType == ProductTypes.TAES ||
                    Common.ProductType == ProductTypes.AAES)
                {
                    retVal = readAvatar();
                    if (!String.IsNullOrEmpty(retVal))
                    {
                        return retVal;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.Log("Task.openSigned:" + ex.Message);
                return ex.Message;
            }
            finally
            {
                reader.CloseDocument();
            }

            return string.Empty;
        }

        /// <summary>
        /// Load task properties 
        /// </summary>
        /// <returns></returns>
        private string readTaskProperties(TaskFileStore reader)
        {
            try
            {
                // The checksum is computed on the node as stored, before decryption, and must
                // equal the value from readChecksums; writeTaskProperties stores it after
                // encrypting, so both sides work on the encrypted form.
                XmlNode taskPropertiesNode = reader.Document.DocumentElement["TaskProperties"];
                if (taskPropertiesNode != null)
                {
                    if (!XmlConfigReader.ComputeChecksum(taskPropertiesNode).Equals(_TaskPropertiesChecksum))
                    {
                        return string.Format("The {0} file {1} has been modified", EnvironmentVariables.PKG_FILE_EXTENSION.ToLower(), _FilePath);
                    }
                    // A null result from decryption is reported as an invalid file rather than as
                    // a modified one.
                    taskPropertiesNode = XmlConfigReader.DecryptNodeContent(taskPropertiesNode);
                    if (taskPropertiesNode == null)
                    {
                        return string.Format("Invalid {0} file {1}", EnvironmentVariables.PKG_FILE_EXTENSION.ToLower(), _FilePath);
                    }

                    // Indexing a child element that is absent yields null, so any of these lookups
                    // can throw NullReferenceException, which the outer catch returns as its
                    // message.
                    Version = taskPropertiesNode[TaskAttribs.VER.ToString()].InnerText;
                    ProductName = taskPropertiesNode[TaskAttribs.PNAM.ToString()].InnerText;
                    ProductVersion = taskPropertiesNode[TaskAttribs.PVER.ToString()].InnerText;

                    try
                    {
                        // An absent PTYP element, or text that is not a ProductTypes name under
                        // the case-sensitive Enum.Parse, falls back to AA.
                        if (taskPropertiesNode[TaskAttribs.PTYP.ToString()] != null)
                        {
                            ProductType = (ProductTypes)Enum.Parse(typeof(ProductTypes), taskPropertiesNode[TaskAttribs.PTYP.ToString()].InnerText);
                        }
                        else
                        {
                            ProductType = ProductTypes.AA;
                        }
                    }
                    catch
                    {
                        ProductType = ProductTypes.AA;
                    }
                    try
                    {
                        // For CTYP, empty text gives Standard, and an absent element throws inside
                        // this inner try and lands on Standard as well.
                        if (!String.IsNullOrEmpty(taskPropertiesNode[TaskAttribs.CTYP.ToString()].InnerText))
                        {
                            CertificateType = (CertificateTypes)Enum.Parse(typeof(CertificateTypes), taskPropertiesNode[TaskAttribs.CTYP.ToString()].InnerText);
                        }
                        else
                        {
                            CertificateType = CertificateTypes.Standard;
                        }
                    }
                    catch
                    {
                        CertificateType = CertificateTypes.Standard;
                    }

                    ProductBuild = taskPropertiesNode[TaskAttribs.PBLD.ToString()].InnerText;
                    BaseXMLVersion = taskPropertiesNode[TaskAttribs.BVER.ToString()].InnerText;
                    _Password = taskPropertiesNode[TaskAttribs.PWD.ToString()].InnerText;
                    // Convert.ToBoolean accepts True or False in any letter case and throws
                    // FormatException on other text, which the outer catch reports.
                    _IsEditTimePassword = Convert.ToBoolean(taskPropertiesNode[TaskAttribs.ETIMEPWD.ToString()].InnerText);
                    _IsPlayTimePassword = Convert.ToBoolean(taskPropertiesNode[TaskAttribs.PTIMEPWD.ToString()].InnerText);

                    return string.Empty;
                }
                // Reached only when the document has no TaskProperties element.
                return string.Format("Could not find task properties in {0} file {1}", EnvironmentVariables.PKG_FILE_EXTENSION.ToLower(), _FilePath);
            }
            catch (Exception ex)
            {
                Common.Log("Task.readTaskProperties:" + ex.Message);
                return ex.Message;
            }
        }

        /// <summary>
        /// Loads the task properties from the resource file
        /// </summary>
        private string openProperties()
        {
            ResourcePackage resourceFile = new ResourcePackage();
            try
            {
                // Properties is reset first, so after a failed open it holds default values rather
                // than those from an earlier load.
                _TaskProperties = new TaskProperties();
                // The resource file is opened read-only with FileShare.Read, so other readers can
                // keep it open; the finally block closes it on every path.
                string retVal = resourceFile.OpenPackage(_FileResourcePath, FileAccess.Read, FileShare.Read);
                if (!string.IsNullOrEmpty(retVal))
                {
                    return retVal;
                }
                // LoadTaskProperties is given the task type, which here is the one derived from
                // the file extension.
                _TaskProperties = resourceFile.LoadTaskProperties(_TaskType);
                return string.Empty;
            }
            catch (Exception ex)
            {
                Common.Log("Task.openProperties:" + ex.Message);
                return ex.Message;
            }
            finally
            {
                resourceFile.ClosePackage();
            }
        }

        /// <summary>
        /// Loads the local avatar from the resource file
        /// </summary>
        private string readAvatar()
        {
            ResourcePackage resourceFile = new ResourcePackage();
            try
            {
                // The resource file is opened for ReadWrite with FileShare.None, so this fails
                // while any other handle holds it; SaveTask closes its own handle before calling
                // here.
                string retVal = resourceFile.OpenPackage(_FileResourcePath, FileAccess.ReadWrite, FileShare.None);
                if (string.IsNullOrEmpty(retVal))
                {
                    // The avatar is built while the resource file is open; the file is then closed
                    // and the avatar is pointed at the temporary package's currentPackage when
                    // _Package is set, as it is after openSigned and SaveTask.
                    LocalAvatar = new AvatarFile(resourceFile.currentPackage, _FileResourcePath);
                    resourceFile.ClosePackage();
                    if (_Package != null)
                    {
                        _LocalAvatar.SetPackage((_Package as ResourcePackage).currentPackage);
                    }
                    return string.Empty;
                }
                // Open errors come back as text and no exception is raised for them.
                return retVal;
            }
            catch (Exception ex)
            {
                Common.Log("Task.readAvatar:" + ex.Message);
                resourceFile.ClosePackage();
                return ex.Message;
            }
        }

        /// <summary>
        /// Reads the checksums of task properties, variables, windows and commands
        /// </summary>
        private string readChecksums(TaskFileStore reader)
        {
            try
            {
                // The Checksums element is required: it must exist and decrypt before any section
                // can be checked.
                XmlNode checksumNode = reader.Document.DocumentElement["Checksums"];
                if (checksumNode == null)
                {
                    return string.Format("Could not find checksums in {0} file {1}", EnvironmentVariables.PKG_FILE_EXTENSION.ToLower(), _FilePath);
                }
                checksumNode = XmlConfigReader.DecryptNodeContent(checksumNode);
                if (checksumNode == null)
                {
                    return string.Format("Invalid checksums in {0} file {1}", EnvironmentVariables.PKG_FILE_EXTENSION.ToLower(), _FilePath);
                }
                // Each of the four child elements must exist; a missing one throws, and the catch
                // replaces the exception text with a general unreadable-file message.
                _TaskPropertiesChecksum = checksumNode["TaskPropertiesChecksum"].InnerText;
                _VariablesChecksum = checksumNode["VariablesChecksum"].InnerText;
                _WindowsChecksum = checksumNode["WindowsChecksum"].InnerText;
                _CommandsChecksum = checksumNode["CommandsChecksum"].InnerText;
                return string.Empty;
            }
            catch (Exception ex)
            {
                Common.Log("Task.readChecksums:" + ex.Message);
                return string.Format("Unable to read {0} file {1}", EnvironmentVariables.PKG_FILE_EXTENSION.ToLower(), _FilePath);
            }
        }

        /// <summary>
        /// Gets the task type from the extension of the task file
        /// </summary>
        private Automation.Core.Shared.Enums.TaskTypes GetTaskType(string filePath)
        {
            // Extensions are compared in lowercase against a dot plus the enum member name, so
            // Demo.WKFX gives WorkFlow. Both tamx and atmx give Task, and an unknown extension or
            // a path without one also gives Task.
            string extension = Path.GetExtension(filePath);
            if (extension.ToLower().Equals("." + TaskTypeExtensions.tamx.ToString().ToLower()))
            {
                return TaskTypes.Task;
            }
            if (extension.ToLower().Equals("." + TaskTypeExtensions.atmx.ToString().ToLower()))
            {
                return TaskTypes.Task;
            }
            if (extension.ToLower().Equals("." + TaskTypeExtensions.wkfx.ToString().ToLower()))
            {
                return TaskTypes.WorkFlow;
            }
            if (extension.ToLower().Equals("." + TaskTypeExtensions.mtlx.ToString().ToLower()))
            {
                return TaskTypes.Orchestra;
            }
            if (extension.ToLower().Equals("." + TaskTypeExtensions.rnsx.ToString().ToLower()))
            {
                return TaskTypes.RunSuite;
            }
            if (extension.ToLower().Equals("." + TaskTypeExtensions.prcx.ToString().ToLower()))
            {
                return TaskTypes.Process;
            }
            if (extension.ToLower().Equals("." + TaskTypeExtensions.ltmx.ToString().ToLower()))
            {
                return TaskTypes.LoadTest;
            }
            return TaskTypes.Task;
        }

        /// <summary>
        /// Saves the task keeping the current password settings
        /// </summary>
        public string Save(string taskFilePath)
        {
            // With an empty password and keepPassword true, SaveTask keeps the stored password and
            // flags of an Edit task, while a New task is saved without a password.
            return SaveTask(taskFilePath, "", false, false, false, true);
        }

        /// <summary>
        /// Saves the task with the given password settings
        /// </summary>
        public string Save(string taskFilePath, string password, bool askPasswordOnEdit, bool askPasswordOnRun)
        {
            // Always replaces the stored password settings with these arguments; a blank password
            // then turns both flags off when the properties are written.
            return SaveTask(taskFilePath, password, askPasswordOnEdit, askPasswordOnRun, false, false);
        }

        /// <summary>
        /// Saves the task to a new location with the given password settings
        /// </summary>
        public string SaveAs(string taskFilePath, string password, bool askPasswordOnEdit, bool askPasswordOnRun)
        {
            // Like the explicit Save, but isSaveAs makes SaveTask bring resources over from the
            // previous resource file and reset the history properties.
            return SaveTask(taskFilePath, password, askPasswordOnEdit, askPasswordOnRun, true, false);
        }

        /// <summary>
        /// Saves in two phases. The first validates and builds the XML in memory; the second writes
        /// the resource file, merges resources and only then writes the XML file. A failure returns
        /// its message; one in the first phase leaves _TaskOpenedMode untouched, while the second
        /// phase's finally sets it to Edit whatever the outcome.
        /// </summary>
        private string SaveTask(string taskFilePath, string password, bool askPasswordOnEdit, bool askPasswordOnRun, bool isSaveAs, bool keepPassword)
        {
            // Only Edit and New tasks can be saved; Play, Properties and Normal make this throw
            // instead of returning text.
            if (_TaskOpenedMode != Automation.Core.Shared.Enums.TaskOpenModes.Edit &&
                _TaskOpenedMode != Automation.Core.Shared.Enums.TaskOpenModes.New)
            {
                throw new Exception(string.Format("Task cannot be saved when opened in {0} mode", _TaskOpenedMode));
            }
            string retVal = string.Empty;
            string oldResourcePath = string.Empty;
            List<LicenseInfo> resources = new List<LicenseInfo>();

            // Certificate and nesting checks run before anything is changed, so a rejected command
            // leaves FilePath and both files as they were.
            retVal = IsValidForCertificateType();
            if (!string.IsNullOrEmpty(retVal))
            {
                return retVal;
            }
            retVal = ValidateCommands();
            if (!string.IsNullOrEmpty(retVal))
            {
                return retVal;
            }
            // For Save As, the old resource path is remembered before FilePath is reassigned,
            // because the setter overwrites _FileResourcePath with the new location;
            // MergeResources later receives the old path.
            if (isSaveAs && _FileResourcePath != null && !string.IsNullOrEmpty(_FileResourcePath) && File.Exists(_FileResourcePath))
            {
                oldResourcePath = _FileResourcePath;
            }
            // From here ResourceFilePath points at the new location; an empty taskFilePath is
            // ignored by the setter, so the task is written to its current path.
            FilePath = taskFilePath;

            TaskFileStore writer = new TaskFileStore(ResourceFilePath);
            // The writer prepares a UTF-8 document for the task path; it is saved to disk by
            // SaveDocument further down, after the resource merge.
            writer.Initialize(FilePath, Encoding.UTF8);
            XmlNode taskNode;
            try
            {
                taskNode = writer.CreateElement("Task");
                // The Task element carries the running product version, not the Version property,
                // which is written inside TaskProperties.
                writer.AddAttribute(taskNode, "Version", Common.ProductVersion);
                // Because of the check at the top, this branch applies to Edit tasks: keepPassword
                // with an empty password copies the stored settings into the locals, and any other
                // call replaces the stored settings with the arguments.
                if (_TaskOpenedMode.Equals(Automation.Core.Shared.Enums.TaskOpenModes.Edit) ||
                    _TaskOpenedMode.Equals(Automation.Core.Shared.Enums.TaskOpenModes.Play))
                {
                    if (keepPassword && string.IsNullOrEmpty(password))
                    {
                        password = _Password;
                        askPasswordOnEdit = _IsEditTimePassword;
                        askPasswordOnRun = _IsPlayTimePassword;
                    }
                    else
                    {
                        _Password = password;
                        _IsEditTimePassword = askPasswordOnEdit;
                        _IsPlayTimePassword = askPasswordOnRun;
                    }
                }
                else
                {
                    // A New task always takes the given settings.
                    _Password = password;
                    _IsEditTimePassword = askPasswordOnEdit;
                    _IsPlayTimePassword = askPasswordOnRun;
                }

                // Sections are added to the Task element in a fixed order: checksums and task
                // properties, then variables, windows and commands.
                retVal = writeTaskProperties(writer, taskNode);
                if (!string.IsNullOrEmpty(retVal))
                {
                    return retVal;
                }

                retVal = writer.ProcessVariables(Variables, taskNode);
                if (!string.IsNullOrEmpty(retVal))
                {
                    return retVal;
                }
                retVal = writer.ProcessWindows(Windows, taskNode);
                if (!string.IsNullOrEmpty(retVal))
                {
                    return retVal;
                }
                // Items is cleared before ProcessCommands, so the list taken afterwards as
                // resources holds only what processing the commands added.
                writer.Items.Clear();
                retVal = writer.ProcessCommands(Commands, taskNode);
                if (!string.IsNullOrEmpty(retVal))
                {
                    return retVal;
                }
                resources = writer.Items;
                // The Task element is attached to the document only after every section succeeded.
                writer.Document.AppendChild(taskNode);
            }
            catch (Exception ex)
            {
                Common.Log("Task.Save:" + ex.Message);
                return ex.Message;
            }

            ResourcePackage resourceFile = new ResourcePackage();
            try
            {
                // With avatar support, the local avatar is saved first and each of its resource
                // names joins the list, so MergeResources keeps them together with the command
                // resources.
                if (EnvironmentVariables.AvatarSupport && _LocalAvatar != null)
                {
                    _LocalAvatar.Save();
                    foreach (string resourceName in _LocalAvatar.GetResourceNames(null))
                    {
                        resources.Add(new LicenseInfo(resourceName));
                    }
                }
                // A New task or a Save As starts from a fresh resource file: an existing file at
                // the new resource path is deleted, so none of its contents are merged in.
                if (_TaskOpenedMode.Equals(Automation.Core.Shared.Enums.TaskOpenModes.New) || isSaveAs)
                {
                    if (File.Exists(ResourceFilePath))
                    {
                        File.Delete(ResourceFilePath);
                    }
                }
                // Otherwise the existing resource file is opened exclusively for update, or
                // created when there is none.
                if (File.Exists(ResourceFilePath))
                {
                    retVal = resourceFile.OpenPackage(ResourceFilePath, FileAccess.ReadWrite, FileShare.None);
                }
                else
                {
                    retVal = resourceFile.CreatePackage(ResourceFilePath);
                }
                if (!string.IsNullOrEmpty(retVal))
                {
                    return retVal;
                }

                // The statistics in Properties are recomputed from the commands just before they
                // are written; on Save As the description, status, last run time and creation time
                // are reset too.
                updateTaskProperties(isSaveAs);

                retVal = resourceFile.SaveTaskProperties(_TaskProperties, _TaskOpenedMode, _TaskType);
                if (!string.IsNullOrEmpty(retVal))
                {
                    return retVal;
                }
                // MergeResources combines the temporary package, the resource list and, for Save
                // As, the previous resource file into the open resource file.
                retVal = resourceFile.MergeResources((ResourcePackage)_Package, isSaveAs, oldResourcePath, resources, true);
                if (!string.IsNullOrEmpty(retVal))
                {
                    return retVal;
                }
                // The temporary package is closed before the XML is saved, its backing file is
                // deleted and a fresh temporary package replaces it, so the next edits start from
                // an empty staging package.
                _Package.ClosePackage();
                writer.SaveDocument();
                if (File.Exists(_Package.TaskPath))
                {
                    File.Delete(_Package.TaskPath);
                }
                retVal = _Package.CreateTempPackage(Path.GetTempFileName());
                if (!string.IsNullOrEmpty(retVal))
                {
                    return retVal;
                }
                // readAvatar needs exclusive access to the resource file, so resourceFile is
                // closed first and the avatar is then reloaded from the file just saved.
                if (EnvironmentVariables.AvatarSupport)
                {
                    resourceFile.ClosePackage();
                    readAvatar();
                }
            }
            catch (Exception ex)
            {
                Common.Log("Task.Save:" + ex.Message);
                return ex.Message;
            }
            finally
            {
                resourceFile.ClosePackage();
                // Set on every outcome of this phase, so a New task is treated as an opened one
                // from then on, even when a step above failed.
                _TaskOpenedMode = Automation.Core.Shared.Enums.TaskOpenModes.Edit;
            }
            // An empty string is the only success result of a save.
            return string.Empty;
        }

        /// <summary>
        /// Merges the task package and local avatar resources into the resource file of an edited task
        /// </summary>
        internal string ValidateResourcePackage()
        {
            // Unlike SaveTask, this merges only when the task is in Edit mode and its resource
            // file exists; otherwise it returns an empty string and no file is touched.
            ResourcePackage resourceFile = new ResourcePackage();
            try
            {
                List<LicenseInfo> resources = new List<LicenseInfo>();
                // Avatar resource names are collected whether or not avatar support is on, so the
                // merge keeps them.
                if (_LocalAvatar != null)
                {
                    foreach (string resourceName in _LocalAvatar.GetResourceNames(null))
                    {
                        resources.Add(new LicenseInfo(resourceName));
                    }
                }
                if (_TaskOpenedMode.Equals(Automation.Core.Shared.Enums.TaskOpenModes.Edit) && File.Exists(ResourceFilePath))
                {
                    string retVal = resourceFile.OpenPackage(ResourceFilePath, FileAccess.ReadWrite, FileShare.None);
                    if (!string.IsNullOrEmpty(retVal))
                    {
                        return retVal;
                    }
                    // isSaveAs is false, no previous path is given and the last argument is false
                    // where SaveTask passes true; the task XML is not written by this method.
                    retVal = resourceFile.MergeResources((ResourcePackage)_Package, false, string.Empty, resources, false);
                    if (!string.IsNullOrEmpty(retVal))
                    {
                        return retVal;
                    }
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                Common.Log("Task.ValidateResourcePackage:" + ex.Message);
                return ex.Message;
            }
            finally
            {
                resourceFile.ClosePackage();
            }
        }

        /// <summary>
        /// Writes the checksum node and the encrypted task properties node
        /// </summary>
        private string writeTaskProperties(TaskFileStore writer, XmlNode taskNode)
        {
            // The Checksums element is created with four empty children and appended to the Task
            // element in the finally block, even when adding a child failed.
            XmlNode checksumNode = writer.CreateElement("Checksums");
            try
            {
                writer.AddChildElement(checksumNode, "TaskPropertiesChecksum", "");
                writer.AddChildElement(checksumNode, "VariablesChecksum", "");
                writer.AddChildElement(checksumNode, "WindowsChecksum", "");
                writer.AddChildElement(checksumNode, "CommandsChecksum", "");
            }
            catch (Exception ex)
            {
                Common.Log("Task.writeTaskProperties:" + ex.Message);
                return ex.Message;
            }
            finally
            {
                writer.AppendNode(taskNode, checksumNode);
            }

            XmlNode taskPropertiesNode = writer.CreateElement("TaskProperties");
            try
            {
                // readTaskProperties finds these children by name, so their names, not their
                // order, have to stay in step with it.
                writer.AddChildElement(taskPropertiesNode, TaskAttribs.TTYP.ToString(), TaskType.ToString());
                writer.AddChildElement(taskPropertiesNode, TaskAttribs.PWD.ToString(), _Password);
                // A blank password, whitespace included, turns both flags off on the task itself
                // before they are written; the password text is written as given.
                if (_Password.Trim().Length.Equals(0))
                {
                    _IsEditTimePassword = false;
                    _IsPlayTimePassword = false;
                }
                writer.AddChildElement(taskPropertiesNode, TaskAttribs.ETIMEPWD.ToString(), _IsEditTimePassword.ToString());
                writer.AddChildElement(taskPropertiesNode, TaskAttribs.PTIMEPWD.ToString(), _IsPlayTimePassword.ToString());
                writer.AddChildElement(taskPropertiesNode, TaskAttribs.VER.ToString(), Version);
                writer.AddChildElement(taskPropertiesNode, TaskAttribs.PNAM.ToString(), ProductName);
                writer.AddChildElement(taskPropertiesNode, TaskAttribs.PTYP.ToString(), ProductType.ToString());
                writer.AddChildElement(taskPropertiesNode, TaskAttribs.CTYP.ToString(), CertificateType.ToString());
                writer.AddChildElement(taskPropertiesNode, TaskAttribs.PVER.ToString(), ProductVersion);
                writer.AddChildElement(taskPropertiesNode, TaskAttribs.PBLD.ToString(), ProductBuild);
                writer.AddChildElement(taskPropertiesNode, TaskAttribs.BVER.ToString(), BaseXMLVersion);
                // Content is encrypted before StoreChecksum runs, so the stored checksum covers
                // the encrypted form that readTaskProperties checks before decrypting.
                XmlConfigReader.EncryptNodeContent(taskPropertiesNode);
                XmlConfigReader.StoreChecksum(taskNode, taskPropertiesNode);
                return string.Empty;
            }
            catch (Exception ex)
            {
                Common.Log("Task.writeTaskProperties:" + ex.Message);
                return ex.Message;
            }
            finally
            {
                // Appended in the finally block, so the Task element receives the TaskProperties
                // node even when a step above threw.
                writer.AppendNode(taskNode, taskPropertiesNode);
            }
        }

        /// <summary>
        /// Saves only the task properties into the resource file
        /// </summary>
        public string SaveProperties()
        {
            // Writes only Properties into the resource file, opened exclusively; the XML task file
            // and the collections are left alone, and the package is closed on every path.
            ResourcePackage resourceFile = null;
            try
            {
                resourceFile = new ResourcePackage();
                string retVal = resourceFile.OpenPackage(_FileResourcePath, FileAccess.ReadWrite, FileShare.None);
                if (!string.IsNullOrEmpty(retVal))
                {
                    return retVal;
                }
                return resourceFile.SaveTaskProperties(_TaskProperties, _TaskOpenedMode, _TaskType);
            }
            catch (Exception ex)
            {
                Common.Log("Task.SaveProperties:" + ex.Message);
                return ex.Message;
            }
            finally
            {
                if (resourceFile != null)
                {
                    resourceFile.ClosePackage();
                }
            }
        }

        /// <summary>
        /// Get representative image from any command
        /// </summary>
        /// <returns></returns>
        public Image GetFirstImage()
        {
            // Returns null when there is no resource path or the file does not exist; otherwise
            // the package is opened read-only, its first image taken and the package closed before
            // returning.
            if (!String.IsNullOrEmpty(_FileResourcePath) && File.Exists(_FileResourcePath))
            {
                ResourcePackage resourceFile = null;
                try
                {
                    resourceFile = new ResourcePackage();
                    resourceFile.OpenPackage(_FileResourcePath, FileAccess.Read, FileShare.Read);
                    Image img = resourceFile.GetFirstImage();
                    resourceFile.ClosePackage();
                    return img;
                }
                catch (Exception e)
                {
                    // On an exception the package is closed before the exception is thrown on to
                    // the caller.
                    if (resourceFile != null)
                    {
                        resourceFile.ClosePackage();
                    }
                    throw e;
                }
            }
            return null;
        }

        /// <summary>
        /// Get snap images from screen shot commands
        /// </summary>
        /// <returns></returns>
        public Image[] GetSnapImages()
        {
            // Works on the loaded commands rather than the resource file: null is returned only
            // when Commands is null, and otherwise an array that is empty when no image parameter
            // has a value.
            if (Commands != null)
            {
                List<Image> images = new List<Image>();
                foreach (ICommand cmd in Commands)
                {
                    if (cmd.Parameters != null)
                    {
                        foreach (IParameter param in cmd.Parameters)
                        {
                            // A parameter counts when the type name of its BaseValue is exactly
                            // System.Drawing.Image; its value is fetched through GetParameter with
                            // true as the second argument, and null results are skipped.
                            if (param.BaseValue.Type.Equals("System.Drawing.Image"))
                            {
                                Image img = (Image)cmd.GetParameter(param.Name, true);
                                if (img != null)
                                {
                                    images.Add(img);
                                }
                            }
                        }
                    }
                }

                // Images appear in command order, then parameter order within each command.
                return images.ToArray();
            }
            return null;
        }

        /// <summary>
        /// Checks for task property.
        /// </summary>
        /// <param name="passwordOption">Different password option PasswordOption enum</param>
        /// <returns>true if password property is on </returns>
        public bool IsPasswordRequired(Automation.Core.Shared.Enums.PasswordOptions passwordOption)
        {
            // In Properties mode the XML was never loaded, so the flags are read from the file by
            // VerifyPassword, which also overwrites _Password and both flags on this task.
            if (_TaskOpenedMode.Equals(Automation.Core.Shared.Enums.TaskOpenModes.Properties))
            {
                return VerifyPassword(_FilePath, passwordOption);
            }
            bool password = false;
            switch (passwordOption)
            {
                case Automation.Core.Shared.Enums.PasswordOptions.EditTime:
                    password = _IsEditTimePassword;
                    break;
                case Automation.Core.Shared.Enums.PasswordOptions.PlayTime:
                    password = _IsPlayTimePassword;
                    break;
                // Both needs both flags set, Any returns true as soon as either is set, and an
                // option not handled returns false.
                case Automation.Core.Shared.Enums.PasswordOptions.Both:
                    if (_IsEditTimePassword && _IsPlayTimePassword)
                    {
                        password = true;
                    }
                    break;
                case Automation.Core.Shared.Enums.PasswordOptions.Any:
                    if (_IsEditTimePassword || _IsPlayTimePassword)
                    {
                        return true;
                    }
                    break;
                default:
                    break;
            }
            return password;
        }

        /// <summary>
        /// Resets password
        /// </summary>
        /// <param name="currentPassword">Current password</param>
        /// <param name="newPassword">New password</param>
        /// <param name="passwordOption">Placed where in Automation.NET PasswordOption enum</param>
        /// <returns>Empty string if password value changed</returns>
        public string ResetPassword(string currentPassword, string newPassword, Automation.Core.Shared.Enums.PasswordOptions passwordOption)
        {
            // In Properties mode the change is written straight into the file by the static
            // overload; in the other modes only the fields change, and they reach the file on the
            // next save because writeTaskProperties writes _Password and both flags.
            if (_TaskOpenedMode.Equals(Automation.Core.Shared.Enums.TaskOpenModes.Properties))
            {
                return ResetPassword(_FilePath, currentPassword, newPassword, passwordOption);
            }
            if (String.IsNullOrEmpty(currentPassword) ||
                _Password.Equals(currentPassword))
            {
                _Password = newPassword;
                // Each handled option sets both flags, so choosing EditTime turns play-time
                // protection off; Any and options not handled change only the password text and
                // keep the flags.
                switch (passwordOption)
                {
                    case Automation.Core.Shared.Enums.PasswordOptions.EditTime:
                        _IsEditTimePassword = true;
                        _IsPlayTimePassword = false;
                        break;

                    case Automation.Core.Shared.Enums.PasswordOptions.PlayTime:
                        _IsEditTimePassword = false;
                        _IsPlayTimePassword = true;
                        break;
                    case Automation.Core.Shared.Enums.PasswordOptions.Both:
                        _IsEditTimePassword = true;
                        _IsPlayTimePassword = true;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                return "Current password is not correct";
            }
            return "";
        }

        /// <summary>
        /// Resets password
        /// </summary>
        /// <param name="filePath">Automation.NET task file path</param>
        /// <param name="currentPassword">Current password</param>
        /// <param name="newPassword">new password</param>
        /// <param name="passwordOption">Password location</param>
        /// <returns>Empty string if changed successfully</returns>
        public static string ResetPassword(string filePath,
            string currentPassword,
            string newPassword,
            Automation.Core.Shared.Enums.PasswordOptions passwordOption)
        {
            // Works on the file alone, without a loaded task: path checks and XML load failures
            // come back as text, while later exceptions are logged and rethrown.
            if (String.IsNullOrEmpty(filePath))
            {
                return "File path should not be empty or null";
            }
            if (!File.Exists(filePath))
            {
                return "Task file does not exists. file path: " + filePath;
            }

            XmlDocument xDoc = null;
            try
            {
                xDoc = new XmlDocument();
                // With XmlResolver set to null the loader does not fetch external DTDs or entities
                // while reading the file.
                xDoc.XmlResolver = null;
                xDoc.Load(filePath);
            }
            catch (Exception e)
            {
                Common.Log("Task.ResetPassword:" + e.Message);
                return e.Message;
            }
            if (xDoc == null)
            {
                return string.Format("Could not find {0} file from path:{1}", EnvironmentVariables.PKG_FILE_EXTENSION.ToLower(), filePath);
            }
            XmlNode taskProperties;
            try
            {
                taskProperties = xDoc.DocumentElement["TaskProperties"];

                if (taskProperties == null)
                {
                    return string.Format("Could not find TaskProperties node in {0} file from path:{1}", EnvironmentVariables.PKG_FILE_EXTENSION.ToLower(), filePath);
                }
                // The node returned by decryption is the one edited below; its content is
                // encrypted again and copied into the document's TaskProperties element
                // afterwards.
                taskProperties = XmlConfigReader.DecryptNodeContent(taskProperties);
                if (taskProperties == null)
                {
                    return string.Format("Could not find task property node in {0} file from path:{1}", EnvironmentVariables.PKG_FILE_EXTENSION.ToLower(), filePath);
                }
                // The stored password must equal currentPassword exactly, case included; otherwise
                // Invalid Password is returned and the file is not written.
                if (taskProperties[TaskAttribs.PWD.ToString()].InnerText.Equals(currentPassword))
                {
                    taskProperties[TaskAttribs.PWD.ToString()].InnerText = newPassword;
                    // A blank new password writes False to both flags; otherwise the option sets
                    // them, and Any throws InvalidOperationException, which the catch below logs
                    // and rethrows.
                    if (newPassword.Trim().Length.Equals(0))
                    {
                        taskProperties[TaskAttribs.PTIMEPWD.ToString()].InnerText = "False";
                        taskProperties[TaskAttribs.ETIMEPWD.ToString()].InnerText = "False";
                    }
                    else
                    {
                        switch (passwordOption)
                        {
                            case Automation.Core.Shared.Enums.PasswordOptions.PlayTime:
                                taskProperties[TaskAttribs.PTIMEPWD.ToString()].InnerText = "True";
                                taskProperties[TaskAttribs.ETIMEPWD.ToString()].InnerText = "False";
                                break;
                            case Automation.Core.Shared.Enums.PasswordOptions.EditTime:
                                taskProperties[TaskAttribs.ETIMEPWD.ToString()].InnerText = "True";
                                taskProperties[TaskAttribs.PTIMEPWD.ToString()].InnerText = "False";
                                break;
                            case Automation.Core.Shared.Enums.PasswordOptions.Both:
                                taskProperties[TaskAttribs.ETIMEPWD.ToString()].InnerText = "True";
                                taskProperties[TaskAttribs.PTIMEPWD.ToString()].InnerText = "True";
                                break;
                            case Automation.Core.Shared.Enums.PasswordOptions.Any:
                                throw new InvalidOperationException("Cannot set password for the option Any");
                            default:
                                break;
                        }
                    }
                }
                else
                {
                    return "Invalid Password";
                }

                // StoreChecksum is later given this re-encrypted node, so the checksum matches the
                // TaskProperties content that is saved.
                XmlConfigReader.EncryptNodeContent(taskProperties);
                xDoc.DocumentElement["TaskProperties"].InnerXml = taskProperties.InnerXml;
                // The element whose name comes from the Integrity.StringTable lookup is replaced
                // by its decrypted content, StoreChecksum runs while it is in that form, and it is
                // encrypted again before the document is saved.
                xDoc.DocumentElement[Integrity.StringTable.eP6ceQ9J7g(64328)].InnerXml = XmlConfigReader.DecryptNodeContent(xDoc.DocumentElement[Integrity.StringTable.eP6ceQ9J7g(64328)]).InnerXml;
                XmlConfigReader.StoreChecksum(xDoc.DocumentElement, taskProperties);
                XmlConfigReader.EncryptNodeContent(xDoc.DocumentElement[Integrity.StringTable.eP6ceQ9J7g(64328)]);
                // The file is overwritten at the same path; nothing is written when the password
                // did not match.
                xDoc.Save(filePath);
            }
            catch (Exception e)
            {
                Common.Log("Task.ResetPassword:" + e.Message);
                throw e;
            }
            return "";
        }

        /// <summary>
        /// Checks every enabled command against the installed certificate
        /// </summary>
        /// <returns>Empty string if all commands are allowed, otherwise the first error message</returns>
        public string IsValidForCertificateType()
        {
            string retVal = string.Empty;
            if (Commands != null)
            {
                // Disabled commands are skipped; the first enabled command that fails stops the
                // walk and its message is returned, and a null or empty command list gives no
                // error.
                foreach (ICommand cmd in _Commands)
                {
                    if (!cmd.IsDisabled)
                    {
                        retVal = ValidateCommand(cmd);
                        if (!string.IsNullOrEmpty(retVal))
                        {
                            return retVal;
                        }
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Checks whether the command can be used with the installed certificate
        /// </summary>
        /// <param name="myCommand">Command to validate</param>
        /// <returns>Empty string if the command is allowed, otherwise an error message</returns>
        public string ValidateCommand(ICommand myCommand)
        {
            // The placeholders take the product name, the command's display name and the name of
            // the required certificate.
            string message = "{0} does not support the command {1}." + Environment.NewLine + "This command requires the {2} certificate.";
            string certificateName = string.Empty;
            // A command listed in AlterCertificateCommandList, looked up by lowercase name, is
            // judged only by that list and skips the feature and certificate-level checks below.
            if (Common.AlterCertificateCommandList != null && Common.AlterCertificateCommandList.ContainsKey(myCommand.Name.ToLower()))
            {
                return validateAlteredCommand(myCommand);
            }
            // Feature checks run only when Common.AvailableFeatures is set, and an error there is
            // returned before the certificate level is considered.
            if (Common.AvailableFeatures != null)
            {
                string featureError = validateFeatureCommand(myCommand);
                if (!string.IsNullOrEmpty(featureError))
                {
                    return featureError;
                }
            }
            // StandardExclusive is named as Premier in the message, while the comparisons below
            // still use the real UnderProductType.
            certificateName = Common.ShowCertificateType(myCommand.UnderProductType.Equals(CertificateTypes.StandardExclusive) ? CertificateTypes.Premier : myCommand.UnderProductType);

            // Certificates form a ladder Standard, StandardExclusive, Premier, IntegrationPack,
            // Server, EnterpriseServer, and each installed certificate accepts commands of its own
            // level or below. For example, with Premier installed, a command whose
            // UnderProductType is Server returns the message naming the Server certificate. An
            // installed certificate not handled here accepts every command.
            if (Common.CertificateType.Equals(CertificateTypes.Standard))
            {
                if (myCommand.UnderProductType != CertificateTypes.Standard)
                {
                    return string.Format(message, Common.ProductName, GetCommandDisplayName(myCommand), certificateName);
                }
            }
            else if (Common.CertificateType.Equals(CertificateTypes.StandardExclusive))
            {
                if (myCommand.UnderProductType != CertificateTypes.Standard &&
                    myCommand.UnderProductType != CertificateTypes.StandardExclusive)
                {
                    return string.Format(message, Common.ProductName, GetCommandDisplayName(myCommand), certificateName);
                }
            }
            else if (Common.CertificateType.Equals(CertificateTypes.Premier))
            {
                if (myCommand.UnderProductType != CertificateTypes.Standard &&
                    myCommand.UnderProductType != CertificateTypes.StandardExclusive &&
                    myCommand.UnderProductType != CertificateTypes.Premier)
                {
                    return string.Format(message, Common.ProductName, GetCommandDisplayName(myCommand), certificateName);
                }
            }
            else if (Common.CertificateType.Equals(CertificateTypes.IntegrationPack))
            {
                if (myCommand.UnderProductType != CertificateTypes.Standard &&
                    myCommand.UnderProductType != CertificateTypes.StandardExclusive &&
                    myCommand.UnderProductType != CertificateTypes.Premier &&
                    myCommand.UnderProductType != CertificateTypes.IntegrationPack)
                {
                    return string.Format(message, Common.ProductName, GetCommandDisplayName(myCommand), certificateName);
                }
            }
            else if (Common.CertificateType.Equals(CertificateTypes.Server))
            {
                if (myCommand.UnderProductType != CertificateTypes.Standard &&
                    myCommand.UnderProductType != CertificateTypes.StandardExclusive &&
                    myCommand.UnderProductType != CertificateTypes.Premier &&
                    myCommand.UnderProductType != CertificateTypes.IntegrationPack &&
                    myCommand.UnderProductType != CertificateTypes.Server)
                {
                    return string.Format(message, Common.ProductName, GetCommandDisplayName(myCommand), certificateName);
                }
            }
            else if (Common.CertificateType.Equals(CertificateTypes.EnterpriseServer))
            {
                if (myCommand.UnderProductType != CertificateTypes.Standard &&
                    myCommand.UnderProductType != CertificateTypes.StandardExclusive &&
                    myCommand.UnderProductType != CertificateTypes.Premier &&
                    myCommand.UnderProductType != CertificateTypes.IntegrationPack &&
                    myCommand.UnderProductType != CertificateTypes.Server &&
                    myCommand.UnderProductType != CertificateTypes.EnterpriseServer)
                {
                    return string.Format(message, Common.ProductName, GetCommandDisplayName(myCommand), certificateName);
                }
            }
            // Reached when the installed certificate covers the command, or when it is not one of
            // the six handled above.
            return string.Empty;
        }

        /// <summary>
        /// Validates a command whose required certificate is overridden in the altered certificate list
        /// </summary>
        private string validateAlteredCommand(ICommand command)
        {
            string message = "{0} does not support the command {1}." + Environment.NewLine + "This command requires the {2} certificate.";
            string caption = string.Empty;
            // Indexing throws KeyNotFoundException for names not in the list, so this is only
            // reached after ValidateCommand found the lowercase name there.
            CertificateTypes requiredCertificate = Common.AlterCertificateCommandList[command.Name.ToLower()];
            // A non-empty caption marks failure. Under Standard every listed command fails; under
            // StandardExclusive it passes only when the list requires StandardExclusive; under
            // Premier it passes when the list requires StandardExclusive or Premier; any other
            // installed certificate passes.
            switch (Common.CertificateType)
            {
                case CertificateTypes.Premier:
                    if (requiredCertificate != CertificateTypes.StandardExclusive && requiredCertificate != CertificateTypes.Premier)
                    {
                        caption = command.Caption;
                    }
                    break;
                case CertificateTypes.Standard:
                    caption = command.Caption;
                    break;
                case CertificateTypes.StandardExclusive:
                    if (requiredCertificate != CertificateTypes.StandardExclusive)
                    {
                        caption = command.Caption;
                    }
                    break;
                default:
                    break;
            }
            // The message names Premier for a StandardExclusive requirement, as ValidateCommand
            // does, and shows the command's Caption instead of GetCommandDisplayName.
            requiredCertificate = requiredCertificate.Equals(CertificateTypes.StandardExclusive) ? CertificateTypes.Premier : requiredCertificate;
            if (!string.IsNullOrEmpty(caption))
            {
                return string.Format(message, Common.ProductName, caption, Common.ShowCertificateType(requiredCertificate));
            }
            return string.Empty;
        }

        /// <summary>
        /// Validates a command against the features available for the product
        /// </summary>
        private string validateFeatureCommand(ICommand command)
        {
            string message = "{0} does not support the command {1}." + Environment.NewLine + "This command requires the {2}.";
            // For AAES the group decides: the smartadaptor and sap groups need their matching
            // feature in AvailableFeatures, other groups pass, and the AA and AAS check below is
            // not reached.
            if (Common.ProductType == ProductTypes.AAES)
            {
                switch (command.Group.ToLower())
                {
                    case "smartadaptor":
                        if (!Common.AvailableFeatures.Contains(FeatureTypes.SMARTAdaptor))
                        {
                            return string.Format(message, Common.ProductName, command.GroupCaption, Common.ShowCertificateType(CertificateTypes.EnterpriseServer) + " certificate with the SMART Adaptor feature");
                        }
                        break;
                    case "sap":
                        if (!Common.AvailableFeatures.Contains(FeatureTypes.SAP))
                        {
                            return string.Format(message, Common.ProductName, command.GroupCaption, Common.ShowCertificateType(CertificateTypes.EnterpriseServer) + " certificate with the SAP feature");
                        }
                        break;
                    default:
                        break;
                }
                return string.Empty;
            }
            // For AA and AAS a command named screenrecording always fails, whatever features are
            // available; other product types pass here.
            if (Common.ProductType == ProductTypes.AA || Common.ProductType == ProductTypes.AAS)
            {
                if (command.Name.ToLower() == "screenrecording")
                {
                    return string.Format(message, Common.ProductName, command.Caption, Common.ShowCertificateType(CertificateTypes.EnterpriseServer));
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Gets the name under which the command is shown in validation messages
        /// </summary>
        private string GetCommandDisplayName(ICommand command)
        {
            // Flash and Flex command names share one label and Java command names another, matched
            // on the lowercase command name; any other command is shown by its GroupCaption.
            string[] flashCommands = new string[] { "flashclick", "flashsetvalue", "flexclick", "flexsetvalue" };
            string[] javaCommands = new string[4];
            javaCommands[0] = "javaclick";
            javaCommands[1] = "javasetvalue";
            javaCommands[2] = "javagetvalue";
            javaCommands[3] = "javaexecute";
            if (flashCommands.Contains(command.Name.ToLower()))
            {
                return "Flash and Flex";
            }
            if (javaCommands.Contains(command.Name.ToLower()))
            {
                return "Java";
            }
            return command.GroupCaption.ToString();
        }

        /// <summary>
        /// Collects the browsers used by the captured windows and avatars
        /// </summary>
        /// <returns>Comma separated browser type numbers</returns>
        private string excludeApplicationProcess()
        {
            // Builds a comma-terminated list of BrowserType numbers, windows first and then local
            // avatars, adding each number once. For example, a window whose application is
            // chrome.exe turns an empty string into the number of BrowserType.GoogleChrome
            // followed by a comma.
            string retVal = String.Empty;
            retVal = ProcessName(retVal);
            retVal = AvailableWindowsRecside(retVal);
            return retVal;
        }
        private string ProcessName(string useVal)
        {
            foreach (TaskWindow win in this.Windows)
            {
                useVal = CopingHeardProcessName(win.ApplicationPath, useVal);
            }
            return useVal;
        }
        private string AvailableWindowsRecside(string useVal)
        {
            // Without a local avatar only the captured windows contribute.
            if (_LocalAvatar != null)
            {
                foreach (Avatar av in _LocalAvatar.Avatars)
                {
                    useVal = CopingHeardProcessName(av.ApplicationPath, useVal);
                }
            }
            return useVal;
        }

        private string CopingHeardProcessName(string applicationPath, string useVal)
        {
            try
            {
                if (!String.IsNullOrEmpty(applicationPath))
                {
                    // The file name is matched exactly as stored, and a string switch is
                    // case-sensitive, so only the lowercase forms are recognised; other
                    // applications leave the list unchanged.
                    switch (Path.GetFileName(applicationPath))
                    {
                        case "iexplore.exe":
                            useVal = ReturnBrowsername(useVal, BrowserType.InternetExplorer);
                            break;
                        case "firefox.exe":
                            useVal = ReturnBrowsername(useVal, BrowserType.MozillaFirefox);
                            break;
                        case "chrome.exe":
                            useVal = ReturnBrowsername(useVal, BrowserType.GoogleChrome);
                            break;
                        default: break;
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception is logged and the list is returned as it stood before this
                // application.
                Common.Log("Task.excludeApplicationProcess:" + e.Message);
            }
            return useVal;
        }

        /// <summary>
        /// Appends the browser type number to the list if it is not there yet
        /// </summary>
        /// <param name="windowname"></param>
        /// <param name="extensionType"></param>
        /// <returns></returns>
        private string ReturnBrowsername(string windowname, Automation.Core.Shared.Enums.BrowserType extensionType)
        {
            // The test is a substring search on the text of the number, so a number already
            // present is not appended again.
            if (!windowname.Contains(Convert.ToInt32(extensionType).ToString()))
            {
                windowname = windowname + Convert.ToInt32(extensionType) + ",";
            }
            return windowname;
        }
        /// <summary>
        /// Update Task properties on play mode and record mode.
        /// </summary>
        private void updateTaskProperties(bool clearPropertiesOnev)
        {
            // Counts are gathered in one pass over Commands and written to Properties together
            // afterwards; group and name are compared in lowercase throughout.
            int mouseClicks = 0;
            int IEmouseSpeed = 0;
            int keyStrokes = 0;
            int keystrokesCommand = 0;
            int businessCommands = 0;
            int tcsCommands = 0;
            int tcsCommandsBusiness = 0;
            int objectsUsed = 0;
            bool isHybridSmartRecorder = false;
            bool mobileUsed = false;
            bool isDeviceSmartRecorder = false;
            // Cleared first, and set again only by the first browser-recorder command whose
            // application path does not contain mobile.
            Properties.BrowserUsedInRecording = string.Empty;

            for (int i = 0; i < Commands.Count; i++)
            {
                string grp = Commands[i].Group.ToLower();
                string name = Commands[i].Name.ToLower();
                //if group and name found in
                if (!(Common.IncludeInBusinessCommands == null || Common.IncludeInBusinessCommands.GetUpperBound(0) < 0))
                {
                    // When Common.IncludeInBusinessCommands has rows, a command counts as business
                    // only if some row holds its group in column 0 and its name in column 1; a
                    // null or empty table makes every command count. The table is read with two
                    // indices, so it has to be two-dimensional.
                    for (int j = 0; j <= Common.IncludeInBusinessCommands.GetUpperBound(0); j++)
                    {
                        if (Common.IncludeInBusinessCommands.GetValue(j, 0).ToString().ToLower().Equals(grp.ToLower()) && Common.IncludeInBusinessCommands.GetValue(j, 1).ToString().ToLower().Equals(name.ToLower()))
                        {
                            businessCommands++;
                            break;
                        }
                    }
                }
                else
                {
                    businessCommands++;
                }

                // The branches below exclude each other, so a command adds to at most one of mouse
                // clicks, objects used, keystroke commands or process waits.
                if (grp.Equals("control") && name.Equals("mouseclick"))
                {
                    mouseClicks++;
                }
                else if ((grp.Equals("keystroke") && name.Equals("keystroke")) || (grp.Equals("appcontrol") && name.Equals("appmousemove")) || (grp.Equals("iscripts") && name.Equals("scriptcode")) || name.ToLower().Equals("mouseeventcaller"))
                {
                    objectsUsed++;
                    // Within the objects branch, commands in the browserscontrol group or named
                    // elementaction are examined further, until both a non-mobile and a mobile
                    // recorder command have been seen.
                    if ((!isHybridSmartRecorder || !mobileUsed) && (grp.ToLower().Equals("browserscontrol") ||
                        name.ToLower().Equals("elementaction")))
                    {
                        // ToString is called on the Browser parameter, so it has to be present;
                        // iirecorder, chromerecorder and firefoxrecorder count as browser
                        // recordings, and screencapture marks a device recording.
                        string selectedBrowser = Commands[i].GetParameter("Browser").ToString();
                        if (IsBrowserCommand(selectedBrowser.ToLower()))
                        {
                            string appPath = Commands[i].GetParameter("ApplicationPath").ToString();
                            // An ApplicationPath without mobile sets isHybridSmartRecorder, while
                            // one containing mobile increments IEmouseSpeed; once both have
                            // happened mobileUsed becomes true and stays true.
                            if (!appPath.ToLower().Contains("mobile"))
                            {
                                isHybridSmartRecorder = true;
                            }
                            else
                            {
                                IEmouseSpeed++;
                            }

                            if (isHybridSmartRecorder && IEmouseSpeed > 0)
                            {
                                mobileUsed = true;
                            }

                            if (string.IsNullOrEmpty(Properties.BrowserUsedInRecording))
                            {
                                if (isHybridSmartRecorder)
                                {
                                    Properties.BrowserUsedInRecording = selectedBrowser;
                                }
                            }
                            appPath = String.Empty;
                        }
                        else if (selectedBrowser.ToLower().Equals("screencapture"))
                        {
                            isDeviceSmartRecorder = true;
                        }
                    }
                }
                else if (grp.Equals("appkeyboard") && name.Equals("typestring"))
                {
                    // keystrokes
                    keystrokesCommand++;
                    // When Parameters["Keystrokes"] is not null, the number in the Wait parameter
                    // is added to the keystroke total, and non-numeric text makes Convert.ToInt32
                    // throw out of this method; otherwise each command adds one.
                    if (Commands[i].Parameters["Keystrokes"] != null)
                    {
                        if (Commands[i].GetParameter("Wait") != null)
                        {
                            keyStrokes += Convert.ToInt32(Commands[i].GetParameter("Wait").ToString());
                        }
                    }
                    else
                    {
                        keyStrokes++;
                    }
                }
                else if (grp.ToLower().Equals("process") && name.ToLower().Equals("waitforprocess"))
                {
                    // Convert.ToInt32 turns a null WaitingCondition into 0, so such a command
                    // counts under tcsCommands; 1 or 2 count under tcsCommandsBusiness, and other
                    // values count nowhere.
                    int wWait = Convert.ToInt32(Commands[i].GetParameter("WaitingCondition"));
                    if (wWait == 0)
                    {
                        tcsCommands++;
                    }
                    else if (wWait == 1 || wWait == 2)
                    {
                        tcsCommandsBusiness++;
                    }
                }
            }

            // The totals cross over: tcsCommandsBusiness becomes TotalProcessClicks and
            // tcsCommands becomes TotalProcessKeystrokes.
            Properties.TotalMouseClicks = mouseClicks;
            Properties.TotalKeystrokes = keyStrokes;
            Properties.TotalKeyStrokesCommands = keystrokesCommand;
            Properties.TotalObjectUsed = objectsUsed;
            Properties.TotalCommands = Commands.Count;
            Properties.TotalBusinessCommands = businessCommands;
            Properties.TotalProcessClicks = tcsCommandsBusiness;
            Properties.TotalProcessKeystrokes = tcsCommands;
            // Created is set only when empty, in month/day/year hour:minute:second form with
            // two-digit fields and a four-digit year; LastModified is rewritten in the same form
            // on every save.
            if (string.IsNullOrEmpty(Properties.Created))
                Properties.Created = DateTime.Now.Month.ToString("00") + '/' + DateTime.Now.Day.ToString("00") + '/' + DateTime.Now.Year.ToString("0000") + ' ' + DateTime.Now.Hour.ToString("00") + ':' + DateTime.Now.Minute.ToString("00") + ':' + DateTime.Now.Second.ToString("00");

            Properties.LastModified = DateTime.Now.Month.ToString("00") + '/' + DateTime.Now.Day.ToString("00") + '/' + DateTime.Now.Year.ToString("0000") + ' ' + DateTime.Now.Hour.ToString("00") + ':' + DateTime.Now.Minute.ToString("00") + ':' + DateTime.Now.Second.ToString("00");

            // TotalClicks leaves objects used out for AA, AAS and AAES and adds them for every
            // other product; for example 5 mouse clicks, 3 keystrokes and 2 objects give 8 for AA
            // and 10 otherwise.
            if (Common.ProductType == ProductTypes.AA ||
                Common.ProductType == ProductTypes.AAS ||
                Common.ProductType == ProductTypes.AAES)
            {
                Properties.TotalClicks = Properties.TotalMouseClicks + Properties.TotalKeystrokes;
            }
            else
            {
                Properties.TotalClicks = Properties.TotalMouseClicks + Properties.TotalKeystrokes + Properties.TotalObjectUsed;
            }

            // Stored as the text True or False, and true only when both a non-mobile and a mobile
            // recorder command were found; IsMobile below is 1 or 0 from the device flag.
            Properties.IsHybridSmartRecorder = mobileUsed.ToString();

            Properties.IsDeviceSmartRecorder = isDeviceSmartRecorder;
            Properties.IsMobile = Convert.ToInt32(isDeviceSmartRecorder);
            // On Save As the copy starts a new history: description, status and last run time are
            // cleared and Created is replaced with the current time.
            if (clearPropertiesOnev)
            {
                Properties.Description = string.Empty;
                Properties.Status = string.Empty;
                Properties.LastRunTime = string.Empty;
                Properties.Created = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss");
            }
        }

        private bool IsBrowserCommand(string selectedBrowser)
        {
            // Expects a value already in lowercase; the three recorder names are matched exactly.
            return selectedBrowser.Equals("iirecorder") || selectedBrowser.Equals("chromerecorder") || selectedBrowser.Equals("firefoxrecorder");
        }

        /// <summary>
        ///  Validate commands group with sub command
        ///  Eg: window management should have open, close.. 
        /// </summary>
        /// <returns> Empty string if no group mismatch found. Otherwise error command group with error command index </returns>
        public string ValidateCommands()
        {
            // Any exception during the scan, including an entry that is neither ReferenceCommand,
            // Command_Observer nor castable to Command, lands in the empty catch, and the method
            // then returns an empty string.
            try
            {
                // The two stacks hold each open command's group and its 1-based position, and they
                // are always pushed and popped together.
                Stack<string> GroupNames = new Stack<string>();
                Stack<int> index = new Stack<int>();

                // Each row of d is one block family: column 0 opens a block, columns 1 and 2 may
                // appear only inside it, and column 3 closes it. Row 0 pairs AppControl with
                // AppExcel and AppCalculator, closed by AppBrowser; row 1 pairs WindowManagement
                // with CommandCSV and Flow, closed by Try; row 2 pairs Database with
                // AppInternetExplorer and WebService, closed by InlineScripting.
                string[,] d = new string[3, 4];
                d[0, 0] = CommandTypes.AppControl.ToLower(); //mouseclick
                d[0, 1] = CommandTypes.AppExcel.ToLower();// excel.writecelltext
                d[0, 2] = CommandTypes.AppCalculator.ToLower();//calculate
                d[0, 3] = CommandTypes.AppBrowser.ToLower();// IsImageVisible
                d[1, 0] = CommandTypes.WindowManagement.ToLower();// OpenWindow
                d[1, 1] = CommandTypes.CommandCSV.ToLower();// GetRowCount
                d[1, 2] = CommandTypes.Flow.ToLower();// Break
                d[1, 3] = CommandTypes.Try.ToLower();
                d[2, 0] = CommandTypes.Database.ToLower();// Open
                d[2, 1] = CommandTypes.AppInternetExplorer.ToLower();// CloseWebpage
                d[2, 2] = CommandTypes.WebService.ToLower();// Execute            
                d[2, 3] = CommandTypes.InlineScripting.ToLower();

                // Set by a row 0 opener or by the Try closer, and required then cleared by a Break
                // group; it also lets IfCondition. and Loops. groups through as inner commands.
                bool hasTryCommandLater = false;

                if (Commands != null)
                {
                    // Counts only plain commands, disabled ones included; ReferenceCommand and
                    // Command_Observer entries are passed over without advancing it.
                    int linecounter = 1;
                    foreach (var obj in Commands)
                    {
                        Command cmd = null;
                        if (!(obj.GetType() == typeof(ReferenceCommand)) &&
                            !(obj.GetType() == typeof(Command_Observer)))
                        {
                            cmd = (Command)obj;
                            if (cmd.IsDisabled)
                            {
                                linecounter++;
                                continue;
                            }
                            // Rows are tried in order and the first matching column decides. A
                            // group matches a cell when, in lowercase, it equals the cell or
                            // starts with it followed by a dot, except the closing column, which
                            // must be equal.
                            for (int k = 0; k < d.GetLength(0); k++)
                            {
                                if (cmd.Group.ToLower().Equals(d.GetValue(k, 0).ToString().ToLower()) ||
                                    cmd.Group.ToLower().StartsWith(d.GetValue(k, 0).ToString().ToLower() + "."))
                                {
                                    // An opener is pushed with its position; a row 0 opener also
                                    // sets hasTryCommandLater.
                                    index.Push(linecounter);
                                    GroupNames.Push(cmd.Group.ToLower());

                                    if (!k.Equals(0))
                                        break;

                                    hasTryCommandLater = true;
                                    break;
                                }
                                else if (cmd.Group.ToLower().Equals(d.GetValue(k, 1).ToString().ToLower()) ||
                                    cmd.Group.ToLower().StartsWith(d.GetValue(k, 1).ToString().ToLower() + ".") ||
                                    cmd.Group.ToLower().Equals(d.GetValue(k, 2).ToString().ToLower()) ||
                                    cmd.Group.ToLower().StartsWith(d.GetValue(k, 2).ToString().ToLower() + "."))
                                {
                                    // An inner command with nothing open is an error.
                                    if (cmd.Group != "")
                                    {
                                        if (GroupNames.Count > 0)
                                        {
                                            // Row 1 inner commands only need a WindowManagement
                                            // opener somewhere on the stack, and are accepted
                                            // without the Break and IfCondition or Loops checks
                                            // that follow.
                                            if (k.Equals(1))
                                            {
                                                bool STATUSS = true;
                                                string[] GroupNamesArray = GroupNames.ToArray();
                                                for (int h = 0; h < GroupNamesArray.Length; h++)
                                                {
                                                    if (!d.GetValue(k, 0).ToString().ToLower().Equals(GroupNamesArray[h].ToLower()) && !GroupNamesArray[h].ToLower().StartsWith(d.GetValue(k, 0).ToString().ToLower() + "."))
                                                        STATUSS = false;
                                                    else
                                                    {
                                                        STATUSS = true;
                                                        break;
                                                    }
                                                }
                                                if (STATUSS)
                                                    break;

                                                return GetCommandValidationErrorString(cmd.Group, linecounter);
                                            }

                                            // For rows 0 and 2 the innermost open command must
                                            // belong to the same family.
                                            if (!d.GetValue(k, 0).ToString().ToLower().Equals(GroupNames.Peek().ToLower()) &&
                                                !(GroupNames.Peek().ToLower().StartsWith(d.GetValue(k, 0).ToString().ToLower() + ".")))
                                                return GetCommandValidationErrorString(cmd.Group, linecounter);

                                            // A group equal to CommandTypes.Break also needs
                                            // hasTryCommandLater, which it then clears.
                                            if (cmd.Group.ToLower().Equals(CommandTypes.Break.ToLower()))
                                            {
                                                if (!hasTryCommandLater)
                                                {
                                                    return GetCommandValidationErrorString(cmd.Group, linecounter);
                                                }
                                                hasTryCommandLater = false;
                                            }

                                            // Inner groups starting with IfCondition. or Loops.
                                            // are rejected unless hasTryCommandLater is set; all
                                            // other inner groups are accepted.
                                            if ((!cmd.Group.ToLower().StartsWith(CommandTypes.IfCondition.ToLower() + ".") &&
                                                 !cmd.Group.ToLower().StartsWith(CommandTypes.Loops.ToLower() + ".")) ||
                                                (hasTryCommandLater))
                                                break;

                                            return GetCommandValidationErrorString(cmd.Group, linecounter);
                                        }

                                        return GetCommandValidationErrorString(cmd.Group, linecounter);
                                    }
                                }
                                else if (cmd.Group.ToLower().Equals(d.GetValue(k, 3).ToString().ToLower()))
                                {
                                    // Only the Try closer sets hasTryCommandLater; the other
                                    // closers leave it unchanged.
                                    if (cmd.Group.ToLower().Equals(CommandTypes.Try.ToLower()))
                                    {
                                        hasTryCommandLater = true;
                                    }

                                    // A closer needs its own family's opener on top and pops it;
                                    // when another family is on top, the error names that open
                                    // command, looked up in Commands by its stored position, and
                                    // with nothing open the closer itself is reported. For example
                                    // WindowManagement at 1, CommandCSV at 2 and Try at 3 push,
                                    // pass and pop.
                                    if (GroupNames.Count > 0)
                                    {
                                        string grpName = GroupNames.Peek();
                                        if (!d.GetValue(k, 0).ToString().ToLower().Equals(grpName.ToLower()) &&
                                            !grpName.ToLower().StartsWith(d.GetValue(k, 0).ToString().ToLower() + "."))
                                            return GetCommandValidationErrorString(Commands[(index.Peek() - 1)].Group, index.Peek());

                                        //pop the object if equal
                                        index.Pop();
                                        GroupNames.Pop();
                                        break;
                                    }
                                    return GetCommandValidationErrorString(cmd.Group, linecounter);
                                }
                            }
                            linecounter++;
                        }
                    }
                }
                // Anything still open at the end is reported at the innermost unclosed opener; a
                // lone Database command at position 4, for example, gives the message for its
                // group at index 4.
                if (GroupNames.Count > 0)
                {
                    return GetCommandValidationErrorString(GroupNames.Peek(), index.Peek());
                }
            }
            catch { }
            // An empty string here means every block was closed in order.
            return string.Empty;
        }

        /// <summary>
        /// Get's the string which indicates which command is having validation issue
        /// </summary>
        /// <param name="commandName">Name of the Command</param>
        /// <param name="commandIndex">Command Index</param>
        /// <returns>Invalid command message</returns>
        private string GetCommandValidationErrorString(string commandName, int commandIndex)
        {
            // Known group names get a sentence naming the families they go with; every other name
            // gets the plain found-at message. For example ("Flow.Break", 6) is lowered to
            // flow.break and built from commonMsg3 with Flow, Loops and Try.
            string retStr = string.Empty;
            string commandFoundErrorStr = "Command found : {0} at index: {1}";
            // This is appended to the longer templates, so its {0} and {1} repeat the first two
            // arguments of those templates instead of taking new ones.
            string commandExpectedErrorStr = "Command expected : {0}{1}{1}";
            string commonMsg1 = "{0} can only be added in conjunction with {1} or {2} statements." + commandExpectedErrorStr;
            string commonMsg2 = "{0} can only be added in conjunction with {1},{2} or {3} statements." + commandExpectedErrorStr;
            string commonMsg3 = "{0} can only be added in conjunction with {1} statement. " + commandExpectedErrorStr;
            commandName = commandName.ToLower();
            switch (commandName)
            {
                case "control.mouseclick":
                    {
                        retStr = String.Format(commonMsg2,
                                            CommandTypes.AppControl,
                                            CommandTypes.WindowManagement,
                                            CommandTypes.AppExcel,
                                            CommandTypes.AppCalculator,
                                            CommandTypes.AppBrowser,
                                            CommandTypes.Try);
                    }
                    break;
                case "windowmanagement.openwindow":
                    {
                        retStr = String.Format(commonMsg3,
                                            CommandTypes.WindowManagement,
                                            CommandTypes.AppControl,
                                            CommandTypes.Try);
                    }
                    break;
                case "excel.writecelltext":
                    {
                        retStr = String.Format(commonMsg2,
                                            CommandTypes.AppExcel,
                                            CommandTypes.CommandCSV,
                                            CommandTypes.Flow,
                                            CommandTypes.Database,
                                            CommandTypes.AppInternetExplorer,
                                            CommandTypes.Try);
                    }
                    break;
                case "commandcsv.getrowcount":
                    {
                        retStr = String.Format(commonMsg2,
                                            CommandTypes.CommandCSV,
                                            CommandTypes.WindowManagement,
                                            CommandTypes.AppExcel,
                                            CommandTypes.Try,
                                            CommandTypes.Database,
                                            CommandTypes.AppInternetExplorer);
                    }
                    break;
                case "database.open":
                    {
                        retStr = String.Format(commonMsg3,
                                            CommandTypes.Database,
                                            CommandTypes.AppExcel,
                                            CommandTypes.CommandCSV,
                                            CommandTypes.Try);
                    }
                    break;
                case "system.calculate":
                    {
                        retStr = String.Format(commonMsg2,
                                            CommandTypes.AppCalculator,
                                            CommandTypes.WindowManagement,
                                            CommandTypes.AppControl,
                                            CommandTypes.AppExcel,
                                            CommandTypes.AppBrowser,
                                            CommandTypes.Try);

                    }
                    break;
                case "internetexplorer.closewebpage":
                    {
                        retStr = String.Format(commonMsg1,
                                            CommandTypes.AppInternetExplorer,
                                            CommandTypes.WindowManagement,
                                            CommandTypes.AppBrowser,
                                            CommandTypes.Try);
                    }
                    break;
                case "webservice.execute":
                    {
                        retStr = String.Format(commonMsg1,
                                            CommandTypes.WebService,
                                            CommandTypes.Database,
                                            CommandTypes.Try);
                    }
                    break;
                case "flow.break":
                    {
                        retStr = String.Format(commonMsg3,
                                            CommandTypes.Flow,
                                            CommandTypes.Loops,
                                            CommandTypes.Try);
                    }
                    break;
                case "loops.loopbeginsbreak":
                    {
                        retStr = String.Format(commandExpectedErrorStr,
                                            CommandTypes.Loops,
                                            CommandTypes.Flow,
                                            CommandTypes.Try);
                    }
                    break;
                case "loops.loopendbreak":
                    {
                        retStr = String.Format(commandExpectedErrorStr,
                                            CommandTypes.Loops,
                                            CommandTypes.Flow,
                                            CommandTypes.Try);
                    }
                    break;
                case "ifcondition.ifbeginsbreak":
                    {
                        retStr = String.Format(commandExpectedErrorStr,
                                            CommandTypes.IfCondition,
                                            CommandTypes.Flow,
                                            CommandTypes.Try);
                    }
                    break;
                case "ifcondition.ifendsbreak":
                    {
                        retStr = String.Format(commandExpectedErrorStr,
                                            CommandTypes.IfCondition,
                                            CommandTypes.Flow,
                                            CommandTypes.Try);
                    }
                    break;
                case "tryandignore.tryend":
                    {
                        retStr = String.Format(commandExpectedErrorStr,
                                           CommandTypes.Try,
                                           CommandTypes.WindowManagement,
                                           CommandTypes.AppControl,
                                           CommandTypes.AppExcel,
                                           CommandTypes.AppBrowser);
                    }
                    break;
                default:
                    {
                        retStr = commandFoundErrorStr;
                    }
                    break;
            }
            // This second format fills the default template; for example ("X.Y", 7) gives Command
            // found : x.y at index: 7. Text built from the named cases above holds no placeholders
            // after the first format, so unless a CommandTypes value contains braces it passes
            // through unchanged.
            retStr = String.Format(retStr, commandName, commandIndex.ToString());

            return retStr;
        }

        /// <summary>
        /// Get Session names from all commands
        /// </summary>
        /// <param name="group"></param>
        /// <param name="forOnlyStartSessionCommands"></param>
        /// <returns></returns>
        public string[] GetActiveSessions(string group, bool forOnlyStartSessionCommands)
        {
            // Returns distinct SessionName values, in the order first seen, from commands whose
            // group equals the given group in any case. With forOnlyStartSessionCommands only the
            // group's start command from Common.GetSessionStartCommand counts, and an empty start
            // command gives an empty array.
            List<string> sessions = new List<string>();
            if (Commands != null)
            {
                if (forOnlyStartSessionCommands)
                {
                    string startCommand = Common.GetSessionStartCommand(group);
                    if (!string.IsNullOrEmpty(startCommand))
                    {
                        foreach (ICommand cmd in Commands)
                        {
                            if (cmd.Group.ToLower().Equals(group.ToLower()) && cmd.Name.ToLower().Equals(startCommand.ToLower()) &&
                                cmd.Parameters["SessionName"] != null && !sessions.Contains(cmd.Parameters["SessionName"].Value.ToString()))
                            {
                                sessions.Add(cmd.Parameters["SessionName"].Value.ToString());
                            }
                        }
                    }
                }
                else
                {
                    foreach (ICommand cmd in Commands)
                    {
                        if (cmd.Group.ToLower().Equals(group.ToLower()) && cmd.Parameters["SessionName"] != null && !sessions.Contains(cmd.Parameters["SessionName"].Value.ToString()))
                        {
                            sessions.Add(cmd.Parameters["SessionName"].Value.ToString());
                        }
                    }
                }
            }
            // The result is never null; a null Commands also gives an empty array.
            return sessions.ToArray();

        }

        /// <summary>
        /// Verify the password option in the task
        /// </summary>
        /// <param name="filePath">Automation.NET task file path</param>
        /// <param name="passwordOption">Password option to check</param>
        /// <returns>true if the password option is set</returns>
        public bool VerifyPassword(string filePath, Automation.Core.Shared.Enums.PasswordOptions passwordOption)
        {
            // Unlike the static ResetPassword, a bad path throws ArgumentNullException or
            // FileNotFoundException instead of returning text.
            if (String.IsNullOrEmpty(filePath))
            {
                throw new ArgumentNullException("File path should not be empty or null.");
            }
            if (!File.Exists(filePath))
            {
                throw new FileNotFoundException(filePath);
            }

            // The file is streamed rather than loaded whole, and only the first TaskProperties
            // element is read; the reader and stream are closed in the finally block.
            FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            XmlTextReader xtr = new XmlTextReader(fs);

            if (xtr == null)
            {
                throw new NullReferenceException("Unable to get xml text reader for reading the file from: " + filePath);
            }
            // A null XmlResolver keeps the reader from resolving external DTDs or entities.
            xtr.XmlResolver = null;

            bool password = false;
            try
            {
                while (xtr.Read())
                {
                    if (xtr.NodeType.Equals(XmlNodeType.Element) && xtr.Name.Equals("TaskProperties"))
                    {
                        // A null from ParseEncryptedXml ends the scan with the result false.
                        XmlNode taskPropertiesNode = XmlConfigReader.ParseEncryptedXml(xtr.ReadInnerXml());
                        if (taskPropertiesNode == null)
                            break;

                        // These values overwrite _Password and both flags on this task, which is
                        // how IsPasswordRequired sees them in Properties mode.
                        _Password = taskPropertiesNode[TaskAttribs.PWD.ToString()].InnerText;
                        _IsEditTimePassword = Convert.ToBoolean(taskPropertiesNode[TaskAttribs.ETIMEPWD.ToString()].InnerText);
                        _IsPlayTimePassword = Convert.ToBoolean(taskPropertiesNode[TaskAttribs.PTIMEPWD.ToString()].InnerText);

                        switch (passwordOption)
                        {
                            case Automation.Core.Shared.Enums.PasswordOptions.EditTime:
                                password = _IsEditTimePassword;
                                break;
                            case Automation.Core.Shared.Enums.PasswordOptions.PlayTime:
                                password = _IsPlayTimePassword;
                                break;
                            case Automation.Core.Shared.Enums.PasswordOptions.Both:
                                if (_IsEditTimePassword && _IsPlayTimePassword)
                                {
                                    password = true;
                                }
                                break;
                            case Automation.Core.Shared.Enums.PasswordOptions.Any:
                                if (_IsEditTimePassword || _IsPlayTimePassword)
                                {
                                    password = true;
                                }
                                break;
                            default:
                                break;
                        }
                        
                        // The scan stops after the first TaskProperties element; a file without
                        // one returns false.
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                Common.Log("Task.verifyPassword:" + e.Message);
                throw e;
            }
            finally
            {
                xtr.Close();
                fs.Close();
                fs.Dispose();
            }
            // Exceptions do not reach this line: they are logged and rethrown by the catch above.
            return password;
        }

        /// <summary>
        /// Creates a resource file that holds only the images used by the commands
        /// </summary>
        /// <param name="NewResourceFilePath"></param>
        /// <returns></returns>
        public string CreateLimitedResourceFile(string NewResourceFilePath)
        {
            // Nothing is created when Commands is null. newData is the source, opened read-only on
            // ResourceFilePath, and current is the new package created at NewResourceFilePath.
            if (Commands != null)
            {
                ResourcePackage current = new ResourcePackage();
                ResourcePackage newData = new ResourcePackage();
                try
                {
                    newData.OpenPackage(ResourceFilePath, FileAccess.Read, FileShare.Read);
                    current.CreatePackage(NewResourceFilePath);

                    // The resource configuration file is copied first; then, for each
                    // screencapture or imagerecognition command, every Image-typed parameter named
                    // imagepath has the resource named by its value copied.
                    newData.TransferResource(current, EnvironmentVariables.ResourceConfigurationFile);

                    foreach (ICommand cmd in Commands)
                    {
                        if (!string.IsNullOrEmpty(cmd.Group) && !string.IsNullOrEmpty(cmd.Name) && cmd.Parameters != null)
                        {
                            foreach (IParameter param in cmd.Parameters)
                            {
                                if (param.Type == Automation.Core.Shared.Enums.BaseObjectsTypes.Image)
                                {
                                    if (cmd.Name.ToLower().Equals("screencapture") || cmd.Name.ToLower().Equals("imagerecognition"))
                                    {
                                        if (param.Name.ToLower().Equals("imagepath"))
                                        {
                                            newData.TransferResource(current, param.Value.ToString());
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The new package is saved only after every transfer; an exception returns its
                    // message, and both packages are closed in the finally block.
                    current.Save();
                }
                catch (Exception e)
                {
                    Common.Log("Task.createLimitedResourceFile:" + e.Message);
                    return e.Message;
                }
                finally
                {
                    current.ClosePackage();
                    newData.ClosePackage();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Copies only the resources the commands use into a new resource package, and the central
        /// avatar resources they use into NewGlobalAvatarFile, collecting every message instead of
        /// stopping at the first.
        /// </summary>
        public string CreateLimitedResourceFile(string NewResourceFilePath, string GlobalAvatarFilePath, string NewGlobalAvatarFile)
        {
            string err = string.Empty;
            List<string> localAvatarGuids = new List<string>();
            List<string> globalAvatarGuids = new List<string>();
            if (Commands != null)
            {
                ResourcePackage current = new ResourcePackage();
                ResourcePackage newData = new ResourcePackage();

                try
                {
                    // ResourceFilePath is the original filepath in which we have all resources
                    newData.OpenPackage(ResourceFilePath, FileAccess.Read, FileShare.Read);
                    // NewResourceFilePath is the NEW Filepath in which we need to copy the SELECTED resources. 
                    current.CreatePackage(NewResourceFilePath);

                    // Transfer the Resource Configuration file first. Since it's a must.
                    newData.TransferResource(current, EnvironmentVariables.ResourceConfigurationFile);

                    foreach (ICommand cmd in Commands)
                    {
                        if (!String.IsNullOrEmpty(cmd.Group) && !String.IsNullOrEmpty(cmd.Name) && cmd.Parameters != null)
                        {
                            if (cmd.Name.ToLower().Equals("screencapture") || cmd.Name.ToLower().Equals("imagerecognition"))
                            {
                                // ImagePath is fetched by name here, without the Image-type test
                                // of the other overload.
                                object imgPath = cmd.GetParameter("ImagePath");
                                if (imgPath != null && !string.IsNullOrEmpty(imgPath.ToString()))
                                {
                                    err = err + Environment.NewLine + newData.TransferResource(current, imgPath.ToString());
                                }
                            }
                            else if (cmd.Name.ToLower().Equals(Constants.Flash_SetParameter) || cmd.Name.ToLower().Equals(Constants.Flex_SetParameter) || cmd.Name.ToLower().Contains(Constants.Java_SetParameter))
                            {
                                // Flash and Flex set-parameter commands match by exact lowercase
                                // name and Java ones by containment; each copies the resource
                                // named by its Value parameter.
                                object paramValue = cmd.GetParameter(Constants.Value);
                                if (paramValue != null && !string.IsNullOrEmpty(paramValue.ToString()))
                                {
                                    err = err + Environment.NewLine + newData.TransferResource(current, paramValue.ToString());
                                }
                            }

                            //Only add avatars those are being USED
                            object paramType = cmd.GetParameter("ParameterType");
                            // A command with both ParameterType and ParameterGuId adds its guid
                            // once, to the local list for Local or the central list for Central;
                            // other types are ignored.
                            object paramGuid = cmd.GetParameter("ParameterGuId");
                            if ((paramGuid != null && paramType != null))
                            {
                                if (paramType.ToString().Equals("Local"))
                                {
                                    //Add this Guid to List of Guids which needs to be copied
                                    if (!localAvatarGuids.Contains(paramGuid.ToString()))
                                    {
                                        localAvatarGuids.Add(paramGuid.ToString());
                                    }
                                }
                                else if (paramType.ToString().Equals("Central"))
                                {
                                    if (!globalAvatarGuids.Contains(paramGuid.ToString()))
                                    {
                                        globalAvatarGuids.Add(paramGuid.ToString());
                                    }
                                }
                            }
                        }
                    }

                    if (localAvatarGuids != null && localAvatarGuids.Count > 0)
                    {
                        // _LocalAvatar.GetResourceNames maps the local guids to resource names,
                        // which are then copied from the task's resource file; without a local
                        // avatar this throws, and the message joins the collected ones.
                        string[] NeedLocalGUIDs = _LocalAvatar.GetResourceNames(localAvatarGuids.ToArray());
                        if (NeedLocalGUIDs != null && NeedLocalGUIDs.Length > 0)
                        {
                            foreach (string remAvatar in NeedLocalGUIDs)
                            {
                                // Without this startsWith condition, we would copy multiple Image Resources with Two preceeding "/".
                                if (remAvatar.StartsWith(Automation.Core.TaskModel.CommandModel.ParameterModel.ParameterGroup.RDR + @"/"))
                                {
                                    err = err + Environment.NewLine + newData.TransferResource(current, remAvatar);
                                }
                                else
                                {
                                    err = err + Environment.NewLine + newData.TransferResource(current, @"/" + remAvatar);
                                }
                            }
                        }
                    }

                    if (globalAvatarGuids != null && globalAvatarGuids.Count > 0)
                    {
                        // Central avatars are read from the file at GlobalAvatarFilePath and
                        // written into the System.IO.Packaging package at NewGlobalAvatarFile,
                        // opened with OpenOrCreate so an existing file is opened rather than
                        // replaced.
                        AvatarFile globalAvatar = new AvatarFile(GlobalAvatarFilePath);
                        Package TempDest = null;
                        try
                        {
                            //Dump the NEW Copied resource in the Global File for Studio to View
                            TempDest = Package.Open(NewGlobalAvatarFile, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                            string[] NeedGlobalGUIDs = globalAvatar.GetResourceNames(globalAvatarGuids.ToArray());
                            err = err + Environment.NewLine + globalAvatar.BuildResourceList(NeedGlobalGUIDs, TempDest);
                            // The package is flushed and closed on success; on failure it is
                            // closed in the catch and the message collected, and the avatar file
                            // is closed in every case.
                            TempDest.Flush();
                            TempDest.Close();
                        }
                        catch (Exception ex)
                        {
                            err = err + Environment.NewLine + ex.Message;
                            if (TempDest != null)
                            {
                                TempDest.Close();
                            }
                        }
                        finally
                        {
                            globalAvatar.Close();
                        }
                    }

                    current.Save();
                }
                catch (Exception e)
                {
                    err = err + Environment.NewLine + e.Message;
                }
                finally
                {
                    current.ClosePackage();
                    newData.ClosePackage();
                }
            }
            // Each message is prefixed with a newline and Trim removes the surrounding whitespace,
            // so two transfers that both returned empty strings leave two newlines, which trim to
            // an empty result.
            return err.Trim();
        }

        /// <summary>
        /// Transfers contents to destination task
        /// </summary>
        /// <param name="destinationTask">Automation.NET task object to which the contents are transferring</param>
        /// <param name="transferGuids">String array of guids (avatar, image, etc) 
        /// that are transfering into destination task</param>
        /// <param name="ContinueIfResourceNotFound">Continues transfer in case of any error</param>
        /// <returns>Empty string if transferred successfully</returns>
        public string TransferResources(Task destinationTask, string[] transferGuids, bool ContinueIfResourceNotFound)
        {
            // Null arguments return messages rather than throwing.
            if (destinationTask == null)
            {
                return "Destination " + EnvironmentVariables.PKG_FILE_EXTENSION.ToLower() + " is null";
            }
            if (transferGuids == null)
            {
                return "Transfer guids should not be null";
            }
            string err = string.Empty;
            ResourcePackage resource = null;
            try
            {
                // Guids already in the destination's temporary package are skipped; the others
                // come from this task's temporary package first and otherwise from its resource
                // file.
                foreach (string guid in transferGuids)
                {
                    if (!destinationTask.GetTaskPackage().IsItemExists(guid))
                    {
                        if (_Package.IsItemExists(guid))
                        {
                            // The first failed transfer returns its message at once, and guids
                            // already transferred stay in the destination.
                            err = _Package.TransferResource((ResourcePackage)destinationTask.GetTaskPackage(), guid);

                            if (err.Equals(string.Empty))
                            {
                                continue;
                            }
                            return err;
                        }
                        else
                        {
                            // The resource file is opened once, on the first guid not found in the
                            // temporary package, stays open for the rest of the loop and is closed
                            // in the finally block.
                            if (resource == null)
                            {
                                if (!string.IsNullOrEmpty(_FileResourcePath))
                                {
                                    if (File.Exists(_FileResourcePath))
                                    {
                                        resource = new ResourcePackage();
                                        resource.OpenPackage(_FileResourcePath, FileAccess.Read, FileShare.Read);
                                    }
                                    else
                                    {
                                        // With ContinueIfResourceNotFound false, a resource file
                                        // that is absent or a guid found nowhere ends the call
                                        // with a message; with it true such guids are skipped.
                                        if (!ContinueIfResourceNotFound)
                                        {
                                            return "Resource file not found";
                                        }
                                    }
                                }
                                else
                                {
                                    if (!ContinueIfResourceNotFound)
                                    {
                                        return "Resource file does not exists";
                                    }
                                }

                            }
                        }
                        //check guid with resource file.
                        if (resource != null && resource.IsItemExists(guid))
                        {
                            err = resource.TransferResource((ResourcePackage)destinationTask.GetTaskPackage(), guid);
                            if (err.Equals(string.Empty))
                            {
                                continue;
                            }
                            return err;
                        }
                        else
                        {
                            if (!ContinueIfResourceNotFound)
                            {
                                return "Resource item not found in resource file";
                            }
                        }
                    }
                }
                // Reached when every guid was present already, transferred, or skipped under
                // ContinueIfResourceNotFound.
                return string.Empty;
            }
            catch (Exception e)
            {
                Common.Log("Task.transferResources:" + e.Message);
                return e.Message;
            }
            finally
            {
                if (resource != null)
                {
                    resource.ClosePackage();
                }
            }
        }

        /// <summary>
        /// Closes the task and releases its resource package and local avatar
        /// </summary>
        /// <returns></returns>
        public string Close()
        {
            // Resets the metadata to empty text with TA and Standard as product and certificate;
            // the password fields and _FileResourcePath are not touched.
            this._Version = string.Empty;
            this._ProductName = string.Empty;
            this._ProductVersion = string.Empty;
            this._ProductType = ProductTypes.TA;
            this._CertificateType = Automation.Core.Shared.Enums.CertificateTypes.Standard;
            this._ProductBuild = string.Empty;
            this._BaseXMLVersion = string.Empty;
            this._FilePath = string.Empty;

            this._TaskProperties = new TaskProperties();

            // After Close, Commands, Variables and Windows are null, and the methods that test
            // them for null treat the task as having none.
            _Commands = null;
            _Windows = null;
            _Variables = null;

            if (_LocalAvatar != null)
            {
                _LocalAvatar.Close();
                _LocalAvatar = null;
            }
            // _Package is closed but keeps its reference, so a later Close, such as the one from
            // the finalizer, closes it again.
            if (_Package != null)
            {
                _Package.ClosePackage();
            }
            return string.Empty;
        }
        #endregion
    }
}
