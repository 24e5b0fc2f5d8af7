/*
 * Holds the report manager's shared constants and static helpers. Most helpers map the product
 * type from Routines.GetProductType to an edition name or UI label, with the three hub and
 * master-license types on one side and every other type on the other. Other helpers open
 * configured web links with the shell. SendCopyDataMessage passes a string to another window as
 * WM_COPYDATA: it fills a SharedMessageBuffer with unmanaged memory, sends it synchronously and
 * frees the memory in a finally block. None of these helpers caches the product type, so each call
 * queries it again.
 */
#region NameSpaces

using System;
using System.Windows.Forms;
using System.Management;
using System.Threading;
using System.Runtime.InteropServices;

using Automation.Common;
using Automation.Core;
using Automation.Util;
using Automation.Util.Configuration;
using Timer = System.Threading.Timer;

#endregion

namespace ReportManagement
{
    #region "Class: ReportHelpers"

    /// <summary>
    /// class containing methods relating to reports
    /// </summary>
    internal class ReportHelpers
    {
        #region "Constants"
        
        public const string TaskLabel = "Task";
        public const string TestLabel = "Test";

        /// <summary>
        /// Both extensions include the leading dot, so formatting FeatureFileTypeOnlyMessage with
        /// "Task" and ".atmn" gives "This feature is applicable only for Task file(*.atmn).".
        /// </summary>
        public const string TamnFileExtension = ".tamn";
        public const string AtmnFileExtension = ".atmn";

        public const string TamxCode = "Tamx";
        public const string AtmxCode = "Atmx";

        public const string MyReportsFolderName = "My Reports";
        public const string MyWorkflowFolderName = "My Workflow";
        public const string MyProjectsFolderName = "My Projects";
        public const string MyTasksFolderName = "My Tasks";

        /// <summary>
        /// These message strings are string.Format templates: {0} takes the item label, such as
        /// TaskLabel or TestLabel, and only FeatureFileTypeOnlyMessage also needs {1}.
        /// </summary>
        public const string RoiPrerequisiteMessage = "Please run a {0} first to generate ROI";
        
        public const string RuntimeVisualizationUnavailableMessage = "Runtime Visualization report is not available for this {0} at this time.";
        public const string SelectPropertyPromptMessage = "Please select atleast one {0} property from Step 3.";
        public const string FeatureFileTypeOnlyMessage = "This feature is applicable only for {0} file(*{1}).";
        public const string Separator = "<sep>";
        public const string ReportManagerName = "ReportManager";
        #endregion

        #region "public Methods"

        /// <summary>
        /// method which gets the edition name 
        /// </summary>
        /// <returns>returns edition name like "AA360" / "AAE"</returns>
        public static string GetEditionName()
        {
            Routines.ProductTypes productType = Routines.GetProductType();

            // Only CWAutomationHub, CWLocalAutomationHub and CWRpaMasterLicense count as the newer
            // edition; any other value, Workgroup included, falls through to the else branch.
            if (productType == Routines.ProductTypes.CWAutomationHub || productType == Routines.ProductTypes.CWLocalAutomationHub || productType == Routines.ProductTypes.CWRpaMasterLicense)
            {
                return "AA360";
            }
            else
            {
                return "AAE";
            }
   
        }

        /// <summary>
        /// method which gets the product type 
        /// </summary>
        /// <returns>returns productType like "Client Portal" /"Control Room"</returns>
        public static string GetEditionNameFormatted(bool isLowerCase = false)
        {
            Routines.ProductTypes productType = Routines.GetProductType();

            if (productType == Routines.ProductTypes.CWAutomationHub || productType == Routines.ProductTypes.CWLocalAutomationHub || productType == Routines.ProductTypes.CWRpaMasterLicense)
            {
                if (!isLowerCase)
                {
                    return "Control Room";
                }
                else
                {
                    // ToLower runs on the literal with the current culture, giving "control room";
                    // the lowercase form is built here, not stored separately.
                    return "Control Room".ToLower();
                }
            }
            else
            {
                if (!isLowerCase)
                {
                    return "Client Portal";
                }
                else
                {
                    return "Client Portal".ToLower();
                }
                
            }

        }

        /// <summary>
        /// method which gets the product type 
        /// </summary>
        /// <returns>returns productType like "Insights" / "IQ Bot"</returns>
        public static string GetEditionDescription()
        {
            Routines.ProductTypes productType = Routines.GetProductType();

            if (productType == Routines.ProductTypes.CWAutomationHub || productType == Routines.ProductTypes.CWLocalAutomationHub || productType == Routines.ProductTypes.CWRpaMasterLicense)
            {
                return "Insights";
            }
            else
            {
                return "IQ Bot";
            }

        }


        /// <summary>
        /// method which gets the label for admin revision module
        /// </summary>
        /// <returns>returns string like "Manage Users and Roles" / "Users and Roles"</returns>
        public static string GetProductPrefix()
        {
            string strLabelText = "Users and Roles";

            // GetProductType is evaluated again for each comparison; the default label is replaced
            // only when one of the three hub or master-license types matches.
            if (Routines.GetProductType() == Routines.ProductTypes.CWAutomationHub || Routines.GetProductType() == Routines.ProductTypes.CWLocalAutomationHub || Routines.GetProductType() == Routines.ProductTypes.CWRpaMasterLicense)
                strLabelText = "Manage Users and Roles";

            return strLabelText;
        }

        public static string GetProductSuffix()
        {
            string strLabelText = "Import Bots";

            if (Routines.GetProductType() == Routines.ProductTypes.CWAutomationHub || Routines.GetProductType() == Routines.ProductTypes.CWLocalAutomationHub || Routines.GetProductType() == Routines.ProductTypes.CWRpaMasterLicense)
                strLabelText = "Import/Export Bots";
            
            return strLabelText;
        }

        public static string GetProductTag()
        {
            string strLabelText = "Export Bots";

            if (Routines.GetProductType() == Routines.ProductTypes.CWAutomationHub || Routines.GetProductType() == Routines.ProductTypes.CWLocalAutomationHub || Routines.GetProductType() == Routines.ProductTypes.CWRpaMasterLicense)
                strLabelText = "Import Export Bot";
            return strLabelText;
        }
        
        /// <summary>
        /// method which gets the product type 
        /// </summary>
        /// <returns>raturns bo8lean true if product type is Professional else return false if product type is Enterprise</returns>
        public static bool IsBasicProduct()
        {
            // Only the Workgroup type counts as basic; every other type returns false.
            if (Routines.GetProductType() == Routines.ProductTypes.Workgroup)
                return true;
            return false;
        }

       
        /// <summary>
        /// checks whether the product is a local automation hub or an RPA master license
        /// </summary>
        /// <returns>returns boolean true for those product types</returns>
        public static bool IsAdvancedProduct()
        {
            Routines.ProductTypes productType = Routines.GetProductType();

            // Unlike GetEditionName, this excludes CWAutomationHub, so a plain automation hub is
            // the newer edition but not an advanced product.
            return productType == Routines.ProductTypes.CWLocalAutomationHub || productType == Routines.ProductTypes.CWRpaMasterLicense;
            
        }

        /// <summary>
        /// Function to check whether the product is trial cadence
        /// </summary>
        /// <returns></returns>
        public static bool IsTrialCadence()
        {           
            // All three checks must hold; && short-circuits, so the product and certificate
            // lookups run only when the trial check passes.
            if (Routines.IsTrialVersion() && Routines.GetProductType() == Routines.ProductTypes.Workgroup && Routines.GetCertificateType() == Routines.CertificateTypes.CORPORATE_EDITION)
                return true;

            return false;
        }

        public static void OpenProductWebLink()
        {
            // Any exception from the link lookup or Process.Start is swallowed here, and product
            // types without a case open nothing.
            try
            {
                switch (Routines.GetProductType())
                {
                    case Routines.ProductTypes.EnterpriseWithAnalytics:
                        System.Diagnostics.Process.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.eReport, WebLinksConfiguration.LinkName.Pricing_EnterpiseAnalytics));
                        break;
                    case Routines.ProductTypes.EnterprisewithOutAnalytics:
                        System.Diagnostics.Process.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.eReport, WebLinksConfiguration.LinkName.Pricing_EnterpriseWithoutAnalytics));
                        break;
                    case Routines.ProductTypes.Workgroup:
                        System.Diagnostics.Process.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.eReport, WebLinksConfiguration.LinkName.Pricing_WorkgroupWithAnalytics));
                        break;
                }
            }
            catch
            {
            }
        }

        public static void OpenTutorialLink()
        {
            // There is no try block here, so a failed lookup or launch reaches the caller, unlike
            // OpenProductWebLink.
            System.Diagnostics.Process.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.eReport, WebLinksConfiguration.LinkName.ReportManagerHelp));
        }

        public static void OpenForumLink()
        {
            System.Diagnostics.Process.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.eReport, WebLinksConfiguration.LinkName.ReportManagerFeedback));
        }

        public static void OpenContactLink()
        {
            System.Diagnostics.Process.Start(WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.eReport, WebLinksConfiguration.LinkName.PricingComparision));
        }

        /// <summary>
        /// function to print message to debug (Console)
        /// </summary>
        /// <param name="number">number to print to debug</param>
        public static void WriteMessageWithCode(int number)
        {
            // The number is appended after a fixed marker, so 5 prints the hash banner followed by
            // "integer---5".
            Console.WriteLine("#####################################################integer---" + number);
        }

        /// <summary>
        /// sends a string to the target window with a WM_COPYDATA message
        /// </summary>
        /// <param name="targetWnd"></param>
        /// <param name="strToClip"></param>
        public static void SendCopyDataMessage(IntPtr targetWnd, string strToClip)
        {
            // The buffer is a local struct, and Release in the finally block frees the unmanaged
            // memory even if allocation, copying or sending throws.
            NativeInterop.NativeMethods.SharedMessageBuffer csData = new NativeInterop.NativeMethods.SharedMessageBuffer();
            try
            {

                //allocate the data buffer

                csData.DataSize = (strToClip.Length + 1) * 2;
                // Flag 64 is LMEM_ZEROINIT. The size counts UTF-16 bytes plus a terminator, so
                // "abc" gets (3+1)*2 = 8 bytes, only 6 are copied, and the zeroed last two bytes
                // end the string.
                csData.DataPointer = NativeInterop.NativeMethods.LocalAlloc(64, csData.DataSize);

                //copy data into memory
                System.Runtime.InteropServices.Marshal.Copy(strToClip.ToCharArray(), 0, csData.DataPointer, strToClip.Length);

                //write required properties
                csData.DataId = 1;
                // SendMessage blocks until the target window handles the message, and WM_COPYDATA
                // needs the data only during that call, so freeing it afterwards is in order;
                // wParam passes no sender handle and the return value is ignored.
                NativeInterop.NativeMethods.SendMessage(targetWnd, NativeInterop.NativeMethods.WmCopyData, IntPtr.Zero, ref csData);

            }
            finally
            {
                // Release frees only a non-zero pointer, so a zero result from LocalAlloc leaves
                // nothing to free.
                csData.Release();
            }
        }
        #endregion
    }
    #endregion
}

namespace NativeInterop
{
    /// <summary>
    /// Holds the Win32 entry points and the data layout that ReportHelpers.SendCopyDataMessage uses
    /// for cross-window messages.
    /// </summary>
    internal static class NativeMethods
    {
        #region "Constants"
        /// <summary>
        /// 74 is 0x4A, the WM_COPYDATA message identifier, widened to int when passed to
        /// SendMessage.
        /// </summary>
        public const short WmCopyData = 74;
        #endregion
        #region "DLLImports"
        [DllImport("USER32.DLL")]
        public static extern IntPtr FindWindow(string className, string windowName);

        /// <summary>
        /// Of the two SendMessage overloads, this one takes a raw lParam; the next one marshals a
        /// SharedMessageBuffer by reference, so the receiver gets a pointer to the struct.
        /// </summary>
        [DllImport("USER32.DLL")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("USER32.DLL")]
        public static extern int SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref SharedMessageBuffer lParam);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern IntPtr LocalFree(IntPtr memory);
        
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern IntPtr LocalAlloc(int flags, int size);
        #endregion

        /// <summary>
        /// The fields mirror COPYDATASTRUCT in declaration order (a pointer-sized id, a byte count,
        /// a data pointer); C# structs lay out sequentially by default, so reordering or adding
        /// fields would corrupt what the receiver reads.
        /// </summary>
        public struct SharedMessageBuffer
        {
            #region variables

            private IntPtr dataIdValue;
            /// <summary>
            /// The id is kept in an IntPtr so the field is pointer-sized on both 32-bit and 64-bit
            /// processes, while callers still set and read it as an int.
            /// </summary>
            public int DataId { get { return dataIdValue.ToInt32(); } set { dataIdValue = new IntPtr(value); } }
            public int DataSize;
            public IntPtr DataPointer;

            #endregion

            #region "functions"

            /// <summary>
            /// Setting DataPointer to zero makes a second call a no-op; being a struct, it clears
            /// only the variable it is called on, not any copies.
            /// </summary>
            public void Release()
            {
                if (DataPointer != IntPtr.Zero)
                {
                    // LocalFree's return value is ignored, so a failed free is not reported.
                    LocalFree(DataPointer);
                    DataPointer = IntPtr.Zero;
                }
            }
            #endregion
        }
    }
}
