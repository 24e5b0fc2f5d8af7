namespace TALRETRA.Main.Properties
{
    [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal partial class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager manager = new global::System.Resources.ResourceManager("AA.Main.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string AAExeCode
        {
            get
            {
                return ResourceManager.GetString("AAExeCode", resourceCulture);
            }
        }

        internal static string AcknowledgementMessage
        {
            get
            {
                return ResourceManager.GetString("AcknowledgementMessage", resourceCulture);
            }
        }

        internal static string AInfo
        {
            get
            {
                return ResourceManager.GetString("AInfo", resourceCulture);
            }
        }

        internal static string BroadcastIP
        {
            get
            {
                return ResourceManager.GetString("BroadcastIP", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap BuyNow
        {
            get
            {
                object obj2 = ResourceManager.GetObject("BuyNow", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static global::System.Drawing.Bitmap BuyNow1
        {
            get
            {
                object obj2 = ResourceManager.GetObject("BuyNow1", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static string ChatContext_Cumulus
        {
            get
            {
                return ResourceManager.GetString("ChatContext_Cumulus", resourceCulture);
            }
        }

        internal static string ChatContext_HelpMenu
        {
            get
            {
                return ResourceManager.GetString("ChatContext_HelpMenu", resourceCulture);
            }
        }

        internal static string ChatContext_IdlePopup
        {
            get
            {
                return ResourceManager.GetString("ChatContext_IdlePopup", resourceCulture);
            }
        }

        internal static string ChatContext_Main
        {
            get
            {
                return ResourceManager.GetString("ChatContext_Main", resourceCulture);
            }
        }

        internal static string ChatURL
        {
            get
            {
                return ResourceManager.GetString("ChatURL", resourceCulture);
            }
        }

        internal static string DeleteMsg
        {
            get
            {
                return ResourceManager.GetString("DeleteMsg", resourceCulture);
            }
        }

        internal static string DetectingServersMsg
        {
            get
            {
                return ResourceManager.GetString("DetectingServersMsg", resourceCulture);
            }
        }

        internal static string EmailURL
        {
            get
            {
                return ResourceManager.GetString("EmailURL", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap ExitBtn
        {
            get
            {
                object obj2 = ResourceManager.GetObject("ExitBtn", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static global::System.Drawing.Bitmap ExpiryIcon
        {
            get
            {
                object obj2 = ResourceManager.GetObject("ExpiryIcon", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static global::System.Drawing.Bitmap ExpiryIcon1
        {
            get
            {
                object obj2 = ResourceManager.GetObject("ExpiryIcon1", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static byte[] H_POINT
        {
            get
            {
                object obj2 = ResourceManager.GetObject("H_POINT", resourceCulture);
                return (byte[])obj2;
            }
        }

        internal static global::System.Drawing.Bitmap InstallLicenseBtn
        {
            get
            {
                object obj2 = ResourceManager.GetObject("InstallLicenseBtn", resourceCulture);
                return (System.Drawing.Bitmap)obj2;
            }
        }

        internal static string InvalidCredentialsMsg
        {
            get
            {
                return ResourceManager.GetString("InvalidCredentialsMsg", resourceCulture);
            }
        }

        internal static string LogoutAlertMsg
        {
            get
            {
                return ResourceManager.GetString("LogoutAlertMsg", resourceCulture);
            }
        }

        internal static string LogoutNotifyMsg
        {
            get
            {
                return ResourceManager.GetString("LogoutNotifyMsg", resourceCulture);
            }
        }

        internal static string MsgDisableAutologin
        {
            get
            {
                return ResourceManager.GetString("MsgDisableAutologin", resourceCulture);
            }
        }

        internal static string NotificationFileName
        {
            get
            {
                return ResourceManager.GetString("NotificationFileName", resourceCulture);
            }
        }

        internal static string SelectTaskFromAppPathMsg
        {
            get
            {
                return ResourceManager.GetString("SelectTaskFromAppPathMsg", resourceCulture);
            }
        }

        internal static string ToolTip_Chat
        {
            get
            {
                return ResourceManager.GetString("ToolTip_Chat", resourceCulture);
            }
        }

        internal static string TrialNotificationDetail_Days
        {
            get
            {
                return ResourceManager.GetString("TrialNotificationDetail_Days", resourceCulture);
            }
        }

        internal static string TrialNotificationSummary_Count
        {
            get
            {
                return ResourceManager.GetString("TrialNotificationSummary_Count", resourceCulture);
            }
        }

        internal static string TrialNotificationSummary_Days
        {
            get
            {
                return ResourceManager.GetString("TrialNotificationSummary_Days", resourceCulture);
            }
        }

        internal static string TriggerAction
        {
            get
            {
                return ResourceManager.GetString("TriggerAction", resourceCulture);
            }
        }

        internal static string TriggerInvalid
        {
            get
            {
                return ResourceManager.GetString("TriggerInvalid", resourceCulture);
            }
        }

        internal static string TriggerPerformanceValue
        {
            get
            {
                return ResourceManager.GetString("TriggerPerformanceValue", resourceCulture);
            }
        }

        internal static string TriggerProcessName
        {
            get
            {
                return ResourceManager.GetString("TriggerProcessName", resourceCulture);
            }
        }

        internal static string TriggerSelectMsg
        {
            get
            {
                return ResourceManager.GetString("TriggerSelectMsg", resourceCulture);
            }
        }

        internal static string TriggerSelectOrEnterMsg
        {
            get
            {
                return ResourceManager.GetString("TriggerSelectOrEnterMsg", resourceCulture);
            }
        }

        internal static string UpgradeServerMsg
        {
            get
            {
                return ResourceManager.GetString("UpgradeServerMsg", resourceCulture);
            }
        }

        internal static string UserCenterURL
        {
            get
            {
                return ResourceManager.GetString("UserCenterURL", resourceCulture);
            }
        }
    }
}
