using System;
using System.IO;

namespace Automation.Core.Shared
{
    public class Enums
    {
        public const string FIXED_WINDOW_DESKTOP = "Desktop";

        public const string FIXED_WINDOW_WALLPAPER = "Wallpaper";

        public const string FIXED_WINDOW_CLOSE_ALL_WINDOW = "Close All Open Windows";

        public const string FIXED_WINDOW_CURRENTLY_ACTIVE = "Currently Active Window";

        public const string FIXED_WINDOW_DONT_WRITE_ANY = "Don't Write In Any Window";

        public const string FIXED_WINDOW_TASKBAR = "Taskbar";      

        /*! 
        \ingroup APIEnum
        \brief This list contains the possible feature types of the product
         */
        public enum FeatureTypes
        {
            SAP,
            SMARTRecorder,
            ObjectProperties,
            SMARTAdaptor,
            
        }

        public enum PasswordOptions
        {
            Any,

            EditTime,

            PlayTime,

            Both,

            // names the client and the editor use for the options above
            All = Both,
            Edit = EditTime,
            Editing = EditTime,
            TaskEdit = EditTime,
            Play = PlayTime,
            Open = Any,
            OpenCreateExe = Any,
            None = Any
        }

        [Serializable]
        public enum WebSocketFrameType
        {
            CONTINUE = 0,
            TEXT = 1,
            BINARY = 2,
            CLOSE = 8,
            PING = 9,
            PONG = 10,
            UNKNOWN = 11
        }

        [Serializable]
        public enum ThinkDelayTypes
        {
           NoDelay,
           AsRecorded,
           FixedDelay,
           RandomDelay       


        }

        public enum TaskOpenModes
        {
            New,
            Edit,
            Play,
            Properties,
            // opens as Edit whatever the task's password, which its caller asks for
            Normal,
            // names the client and the editor use for the modes above
            ReadWrite = Properties,
            Read = Properties,
            ReadOnly = Normal,
            Information = Properties,
            TaskInfo = Properties
        }
        public enum TaskTypes
        {
            Task,
            WorkFlow,
            Orchestra,
            RunSuite,
            Process,
            LoadTest,
            Report,
            // kinds of task files the client opens as tasks
            AAE_Recorder = Task,
            AAE_Bot = Task,
            AAE_Core = Task
        }

        public enum TaskTypeExtensions
        {
            atmx,
            atmr,
            tamx,
            tamr,
            wkfx,
            wkfr,
            mtlx,
            mtlr,
            rnsx,
            rnsr,
            rtdx,           
            tlgx,
            rlgx,
            vlgx,
            prcx,
            prcr,
            ltmx,
            ltmr
        }

        public enum BrowserType
        {
            Default,
            InternetExplorer,
            GoogleChrome,
            MozillaFirefox
        }

        public enum CertificateTypes
        {
            Standard,
            Premier,
            IntegrationPack,
            Server,
            EnterpriseServer,
            StandardExclusive,
            Unknown
        }

        public enum ProductTypes
        {
            AA,
            AAS,
            AAES,
            TA,// TestMax automation
            TAS, //TestMax automation standard version
            TAES, //TestMax automation Enterprise standard version
            PI, //Profiler         
            LT //WebMax Load Suite
        }

        public enum ValidationStatus
        {
            NotValidated,
            Validated,
            Failed
        }

       
        public enum FixedWindows
        {
            CloseAllWindow = -3,
            Taskbar = -4,
            DontWriteInAnyWindow = -5,
            CurrentActiveWindow = -6,               
            Desktop = -7,
            WallPaper = -8             
        }

        public enum BaseObjectsTypes
        {
            String,
            Boolean,
            Integer,
            Date,
            Float,
            Double,
            Numeric,
            Point,
            Rectangle,
            Image,
            Control,
            List,
            Array,
            Table,
            Window,
            Service,
            File,
            Folder,
            Password,
            ConnectionString,
            Variable,
            Function,
            Group,
            Delimiter,
            Printer,
            Operator,
            Avatar,
            RegistryKey,
            InternetConnection,
            BinaryData
        }

        [Serializable]
        public enum PostParameterTypes
        {
            Binary,
            Text,
            FormData,
            Multipart_FormData,
            AMF,
            SOAP,
            SOAP_MSBIN,
            MSBIN,
            GWT
        }

        [Serializable]
        public enum LoadTypes
        {
            Fixed,
            StepWise,
            Random
        }

        [Serializable]
        public enum RequestMethods
        {
            GET,
            CONNECT,
            POST,
            HEAD,
            PUT,
            DELETE,
            TRACE,
        }

        [Serializable]
        public enum ResponseStatus
        {
            GetResponse,
            GetResponseContent,
            AddCookie,
            EndRespose,
            ParserHTML,
            ResponseAbort,
            EndingResponse

        }

        [Serializable]
        public enum RequestGroup
        {
            PAGEREQUEST,
            IMAGE,
            SCRIPT,
            MISCELLANEOUS,
            CSS
        }

        internal enum ResourceContentType
        {
            Jpeg,
            Gif,
            Tiff,
            Html,
            Plain,
            RichText,
            XML,
        }

        public enum WindowStates
        {
            /// <summary>
            /// Hides the window and activates another window.
            /// </summary>
            SW_HIDE = 0,
            /// <summary>
            /// Activates and displays a window. If the window is minimized or 
            /// maximized, the system restores it to its original size and position.
            /// An application should specify this flag when displaying the window 
            /// for the first time.
            /// </summary>
            SW_NORMAL = 1,
            /// <summary>
            /// Activates the window and displays it as a minimized window.
            /// </summary>
            SW_SHOWMINIMIZED = 2,
            /// <summary>
            /// Activates the window and displays it as a maximized window.
            /// </summary>        
            SW_SHOWMAXIMIZED = 3,
            /// <summary>
            /// Maximizes the specified window.
            /// </summary>
            SW_MAXIMIZE = 3,
            /// <summary>
            /// Displays a window in its most recent size and position. This value 
            /// is similar to the SW_SHOWNORMAL, except the window is not activated.
            /// </summary>
            SW_SHOWNOACTIVATE = 4,
            /// <summary>
            /// Activates the window and displays it in its current size and position. 
            /// </summary>
            SW_SHOW = 5,
            /// <summary>
            /// Minimizes the specified window and activates the next top-level 
            /// window in the Z order.
            /// </summary>
            SW_MINIMIZE = 6,
            /// <summary>
            /// Displays the window as a minimized window. This value is similar to
            /// SW_SHOWMINIMIZED, except the window is not activated.
            /// </summary>
            SW_SHOWMINNOACTIVE = 7,
            /// <summary>
            /// Displays the window in its current size and position. This value is 
            /// similar to SW_SHOW, except the window is not activated.
            /// </summary>
            SW_SHOWNA = 8,
            /// <summary>
            /// Activates and displays the window. If the window is minimized or 
            /// maximized, the system restores it to its original size and position. 
            /// An application should specify this flag when restoring a minimized window.
            /// </summary>
            SW_RESTORE = 9,
        }

        internal enum BaseXmlNodes
        {
            [StringValue("PRD")]
            PRD,

            [StringValue("TYP")]
            TYP,

            [StringValue("CAT")]
            CAT,

            [StringValue("GRP")]
            GRP,

            [StringValue("CMD")]
            CMD,

            [StringValue("PAR")]
            PAR,

            [StringValue("SWT")]
            SWT,

            [StringValue("REF")]
            REF,

            [StringValue("VAL")]
            VAL,

            [StringValue("REFSWT")]
            REFSWT,
        }

        internal enum BaseXmlAttribs
        {
            NAM,
            CAP,
            HINT,
            INDX,
            ENA,
            VISI,
            EVTDAT,
            EVTDATREDBLE,
            IMGID,
            EXPWRD,
            OPT,
            DEFVAL,
            F2SUP,
            RUL,
            MIN,
            MAX,
            EXP,
            CUST,
            TYPE,
            VAL,
            SNAP,
            WNDIND,
            REFINDX,
            TO,
            REFS,
            EXPVISI,
            API,
            TXT,
            EXT,
            HOOK,
            MEMO,
            ADDON            
        }

        internal enum TaskAttribs
        {
            [StringValue("Version")]
            VER,

            [StringValue("Product")]
            PNAM,

            [StringValue("ProductType")]
            PTYP,

            [StringValue("ProductVersion")]
            PVER,

            [StringValue("ProductBuild")]
            PBLD,

            [StringValue("BaseXMLVersion")]
            BVER,

            [StringValue("ResourceIdentity")]
            RID,

            [StringValue("TaskType")]
            TTYP,  

            [StringValue("CertificateType")]
            CTYP, 
     
            PWD, 
      
            PTIMEPWD,

            ETIMEPWD
        }
       
        internal enum CommandAttribs
        {
            GRP,
            NAM,
            CAP,
            API,
            HBP,
            IDBD,
            HSP,
            HHK,
            CID,
            DESC
        }

        internal enum VariableAttribs
        {
            NAM,
            TYP,
            VTYP,
            MRAN,
            RLEN,
            RFRM,
            RTO,
            RTYP,
            FPAT,
            FRM,
            TO,
            ROW,
            COL,
            CNSTR,
            SQRY,
            EXOPT,
            REGEX
        }

        internal enum WindowAttribs
        {
            ID,
            NAM,
            HDL,
            TLE,
            WCL,
            LOC,
            SIZ,
            STA,
            RES,
            APAT,
            HGT,
            WDT,
            X,
            Y,
            PRT,
            ICHD
        }

        internal enum TaskNodes
        {
            TSK,
            PRP,
            VARS,
            VAR,
            WINS,
            WIN,
            CMDS,
            CMD,
            PARS,
            PAR,
            MET,
            CRC
        }

        internal enum CoreErrors
        {
            [StringValue("Invalid data supplied, data is null or empty!")]
            InvalidDataSupplied,

            [StringValue("Invalid script manager object provided!")]
            InvalidScriptManagerObject          
        }

        internal enum CoreExceptions
        {
            [StringValue("Invalid data supplied, data is null or empty!")]
            InvalidDataSupplied,       
        }     

        internal class StringValueAttribute : Attribute
        {
            string stringValue;

            public StringValueAttribute(string value)
            {
                stringValue = value;
            }

            public string Value
            {
                get
                {
                    return stringValue;
                }
            }

            public string GetLabel()
            {
                return stringValue;
            }

            public override string ToString()
            {
                return stringValue;
            }
        }
    }
}
