using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Automation.Core.BaseObjects;
using Automation.Core.BaseXML;
using static Automation.Core.Shared.Enums;

namespace Automation.Core.Shared
{
    /// <summary>The product fields, the loaded command catalogue and helpers shared by the task classes.</summary>
    public static partial class Common
    {
        private static XMLMap myXmlMap;

        public static string ProductName = EnvironmentVariables.ApplicationName;

        public static string ProductVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString(2);

        public static string ProductBuild = Assembly.GetExecutingAssembly().GetName().Version.Build.ToString();

        public static ProductTypes ProductType = ProductTypes.AA;

        /// <summary>Certificate of the installed licence; Unknown while no licence sets it.</summary>
        public static CertificateTypes CertificateType = CertificateTypes.Unknown;

        public static bool IsAddonSourceTechSupport = false;

        public static Dictionary<string, CertificateTypes> AlterCertificateCommandList;

        public static List<FeatureTypes> AvailableFeatures;

        public static string[,] IncludeInBusinessCommands;

        /// <summary>For each command group with sessions, the command that starts a session.</summary>
        public static Dictionary<string, string> SessionStartCommands = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public static short DefaultPlayModeType = 0;

        /// <summary>Programs whose windows the player leaves alone (the product's own).</summary>
        public static List<string> ExcludeWindowsAppTitles = new List<string>();

        /// <summary>
        /// Start-up from the running program: its version, build, product and certificate (taken over where this
        /// library has a value of the same name) and an empty feature list. The licence days are the program's.
        /// </summary>
        public static void Initialize(int licenseDays, string productVersion, string productBuild, Enum productType, Enum certificateType, bool isAddonSupported)
        {
            ProductVersion = productVersion;
            ProductBuild = productBuild;
            ProductTypes product;
            if (Enum.TryParse(productType.ToString(), out product))
                ProductType = product;
            CertificateTypes certificate;
            if (Enum.TryParse(certificateType.ToString(), out certificate))
                CertificateType = certificate;
            IsAddonSourceTechSupport = isAddonSupported;
            AvailableFeatures = new List<FeatureTypes>();
        }

        /// <summary>The date formats a date parameter may be written in.</summary>
        public static string[] validDateFormats = { "MM/dd/yyyy", "M/d/yyyy", "MM/dd/yyyy HH:mm:ss", "dd-MM-yyyy", "yyyy-MM-dd" };

        public static Size FixedResolution { get { return SystemInformation.PrimaryMonitorSize; } }

        /// <summary>The command catalogue, loaded on first use.</summary>
        public static XMLMap MyXmlMap
        {
            get
            {
                if (myXmlMap == null)
                {
                    XMLMap map = new XMLMap();
                    string error = map.Load();
                    if (!string.IsNullOrEmpty(error))
                    {
                        Log("Common.MyXmlMap:" + error);
                    }
                    myXmlMap = map;
                }
                return myXmlMap;
            }
            set { myXmlMap = value; }
        }

        public static void Log(string message)
        {
            Trace.WriteLine(DateTime.Now.ToString("s") + " " + message);
        }

        /// <summary>Whether a colon separated list holds the item, ignoring case.</summary>
        public static bool ColonListContainsIgnoreCase(string list, string item)
        {
            if (string.IsNullOrEmpty(list) || item == null)
            {
                return false;
            }
            foreach (string entry in list.Split(':'))
            {
                if (entry.Trim().Equals(item, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>A dotted path without its first segment.</summary>
        public static string GetNameWithoutRootSegment(string path)
        {
            int index = path == null ? -1 : path.IndexOf('.');
            return index < 0 ? string.Empty : path.Substring(index + 1);
        }

        public static IBaseObject CreateBaseObject(BaseObjectsTypes type)
        {
            switch (type)
            {
                case BaseObjectsTypes.Boolean: return new BooleanObjects.BooleanObject();
                case BaseObjectsTypes.Integer: return new IntegerValues.IntegerObject();
                case BaseObjectsTypes.Float: return new FloatValues.FloatObject();
                case BaseObjectsTypes.Double:
                case BaseObjectsTypes.Numeric: return new DoubleValues.DoubleObject();
                case BaseObjectsTypes.Point: return new PointValues.PointObject();
                case BaseObjectsTypes.Rectangle: return new RectangleValues.RectangleObject();
                case BaseObjectsTypes.Image: return new ImageValues.ImageObject();
                case BaseObjectsTypes.List: return new ejKGYE9oldRMBCNEOt.StringListObject();
                case BaseObjectsTypes.Array: return new Arrays.ArrayObject(new string[0]);
                case BaseObjectsTypes.BinaryData: return new AABinaryData();
                default:
                    StringValues.StringObject text = new StringValues.StringObject();
                    return text;
            }
        }

        /// <summary>Memo text as the expert view writes it: each line break as one enter character.</summary>
        public static string ConvertToExpertCompatibleText(string text)
        {
            return text == null ? null : text.Replace("\r\n", "Ç").Replace('\n', 'Ç').Replace('\r', 'Ç');
        }

        public static string ConvertToNormalText(string text)
        {
            return text == null ? null : text.Replace("Ç", Environment.NewLine);
        }

        /// <summary>Display name of a certificate type ("StandardExclusive" as "Standard Exclusive").</summary>
        public static string ShowCertificateType(CertificateTypes type)
        {
            return Regex.Replace(type.ToString(), "(?<=[a-z])(?=[A-Z])", " ");
        }

        public static string GetSessionStartCommand(string group)
        {
            string command;
            return group != null && SessionStartCommands.TryGetValue(group, out command) ? command : string.Empty;
        }
    }
}
