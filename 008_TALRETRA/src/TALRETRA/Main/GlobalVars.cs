/*
 * Holds process-wide paths and settings as static fields and turns a window message carrying
 * modifiers and a key into readable text. Initialize resolves the application folder first, builds
 * the trigger file, repository and documents paths from it, then reads flags and a wait limit from
 * the MIQ product configuration. Until Initialize runs, every field keeps its declared default.
 * processMessage splits the message's LParam into a modifier word and a key code, returns a short
 * label such as "Ctrl F5", and leaves a longer form in ModifierText as a side effect.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace TALRETRA.Main
{
    public static class GlobalVars
    {
        internal static String ApplicationPath = "";
        internal static String TriggerFilePath = "";
        internal static String BotRepository = "";
        /// <summary>
        /// Read from the HotKeyEnabled setting. The declared defaults of this field, the numbered
        /// flags and RetryLimit equal the fallbacks Initialize passes, so a key that is not set
        /// leaves each value as declared.
        /// </summary>
        internal static Boolean LoggingEnabled = false;
        internal static Boolean SecondFlag = true;
        internal static Boolean FourthFlag = true;
        internal static Boolean FifthFlag = true;
        internal static Boolean ThirdFlag = true;
        internal static Int16 RetryLimit = 500;
        internal static String ProductName = "";
        internal static Int32 ExecutionMinimized = 0;
        internal static Boolean IsRecording = false;
        internal static Int32 Speed = 0;
        /// <summary>
        /// Filled by processMessage with the long form, for example "Control + 'A' ", and cleared
        /// at the start of each call.
        /// </summary>
        internal static String ModifierText = "";
        internal static Boolean IsInitialized = false;

        public static String processMessage(Message msg)
        {
            try
            {
                string strKeyPressed = "";
                ModifierText = "";
                // The low 16 bits of LParam hold the modifier combination; for example, LParam
                // 0x00700002 gives 2 here.
                long ModifierKey = (msg.LParam.ToInt32() & 0xFFFF);
                // Integer division by 0xFFFF, with the mask below, recovers the high word:
                // 0x00700002 / 65535 = 112 (remainder 114), and 112 & 0xFFFF = 112, which is
                // Keys.F1.
                int LocationOfKey = (msg.LParam.ToInt32() / 0xFFFF);
                double d = Math.Floor((double)LocationOfKey);
                d = Math.Ceiling(d);
                LocationOfKey = Convert.ToInt32(d);
                long intKeyCode = (LocationOfKey & 0xFFFF);

                // Each test compares the whole modifier word for equality rather than single bits,
                // so a combination not listed here adds no prefix. A match overwrites
                // strKeyPressed but appends to ModifierText.
                if (ModifierKey.Equals(Convert.ToInt64(KeyModifiers.Control)))
                {
                    strKeyPressed = "Ctrl ";
                    ModifierText = ModifierText + "Control + ";
                }
                if (ModifierKey.Equals(Convert.ToInt64(KeyModifiers.Alt)))
                {
                    strKeyPressed = "Alt ";
                    ModifierText = ModifierText + "Alt + ";
                }
                if (ModifierKey.Equals(Convert.ToInt64(KeyModifiers.Shift)))
                {
                    strKeyPressed = "Shift ";
                    ModifierText = ModifierText + "Shift + ";
                }
                if (ModifierKey.Equals(Convert.ToInt64(KeyModifiers.Alt | KeyModifiers.Shift)))
                {
                    strKeyPressed = "Alt Shift ";
                    ModifierText = ModifierText + "Alt + Shift + ";
                }
                if (ModifierKey.Equals(Convert.ToInt64(KeyModifiers.Alt | KeyModifiers.Windows)))
                {
                    strKeyPressed = "Alt Win ";
                    ModifierText = ModifierText + "Alt + Windows + ";
                }
                if (ModifierKey.Equals(Convert.ToInt64(KeyModifiers.Alt | KeyModifiers.Control)))
                {
                    strKeyPressed = "Alt Ctrl ";
                    ModifierText = ModifierText + "Alt + Control + ";
                }
                if (ModifierKey.Equals(Convert.ToInt64(KeyModifiers.Control | KeyModifiers.Windows)))
                {
                    strKeyPressed = "Ctrl Win ";
                    ModifierText = ModifierText + "Control + Windows + ";
                }
                if (ModifierKey.Equals(Convert.ToInt64(KeyModifiers.Control | KeyModifiers.Shift)))
                {
                    strKeyPressed = "Ctrl Shift ";
                    ModifierText = ModifierText + "Control + Shift + ";
                }
                if (ModifierKey.Equals(Convert.ToInt64(KeyModifiers.Control | KeyModifiers.Alt | KeyModifiers.Shift)))
                {
                    strKeyPressed = "Alt Ctrl Shift ";
                    ModifierText = ModifierText + "Alt + Control + Shift + ";
                }
                if (ModifierKey.Equals(Convert.ToInt64(KeyModifiers.Control | KeyModifiers.Shift | KeyModifiers.Windows)))
                {
                    strKeyPressed = "Ctrl Shift Win ";
                    ModifierText = ModifierText + "Control + Shift + Windows + ";
                }

                // Enum.Parse accepts a numeric string and returns that value even when Keys has no
                // name for it. Int16.Parse throws for codes above 32767, which ends in the catch
                // below.
                Keys key = (Keys)Enum.Parse(typeof(Keys), Convert.ToString(Int16.Parse(intKeyCode.ToString())));

                // F1 to F12 are appended by name. Any other code is cast to a character, so Keys.A
                // (65) becomes 'A' and Keys.D1 (49) becomes '1'.
                if (key == Keys.F1) strKeyPressed += Keys.F1.ToString();
                else if (key == Keys.F2) strKeyPressed += Keys.F2.ToString();
                else if (key == Keys.F3) strKeyPressed += Keys.F3.ToString();
                else if (key == Keys.F4) strKeyPressed += Keys.F4.ToString();
                else if (key == Keys.F5) strKeyPressed += Keys.F5.ToString();
                else if (key == Keys.F6) strKeyPressed += Keys.F6.ToString();
                else if (key == Keys.F7) strKeyPressed += Keys.F7.ToString();
                else if (key == Keys.F8) strKeyPressed += Keys.F8.ToString();
                else if (key == Keys.F9) strKeyPressed += Keys.F9.ToString();
                else if (key == Keys.F10) strKeyPressed += Keys.F10.ToString();
                else if (key == Keys.F11) strKeyPressed += Keys.F11.ToString();
                else if (key == Keys.F12) strKeyPressed += Keys.F12.ToString();
                else strKeyPressed += (char)key;

                // The enum's name is added in quotes, so F1 yields "... 'F1' " here while the
                // returned label ends in "F1".
                ModifierText += "'" + key + "' ";

                return strKeyPressed;
            }
            catch (Exception e)
            {
                // Any parsing failure is logged, and the method falls through to return an empty
                // string. ModifierText may then hold only the modifier part.
                global::Automation.Common.Log.Write(Automation.Common.Log.Modules.MIQ, Automation.Common.Log.LogTypes.Error, "Error occurred while parsing the key pressed", string.Empty, e);
            }
            return "";
        }
        public static void Initialize()
        {
            // This must come first, because every path below is combined from ApplicationPath.
            ApplicationPath = Automation.Common.Routines.GetApplicationPath();
            TriggerFilePath = System.IO.Path.Combine(ApplicationPath, Automation.Common.EnvironmentVariables.TriggerFileName);
            BotRepository = System.IO.Path.Combine(ApplicationPath, "bot.rps");
            ProductName = System.IO.Path.Combine(ApplicationPath, "UserProfile/" + Environment.MachineName + "/Documents");
            // Convert.ToBoolean accepts only "true" or "false" text in any case. Other text
            // throws, and with no catch here the fields after the failing line keep their previous
            // values.
            LoggingEnabled = Convert.ToBoolean(Automation.Common.Configuration.ProductConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.MIQ, "DefaultUIEnhancements", "HotKeyEnabled", "false"));
            SecondFlag = Convert.ToBoolean(Automation.Common.Configuration.ProductConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.MIQ, "DefaultUIEnhancements", "EnableCommandLineInterface", "true"));
            ThirdFlag = Convert.ToBoolean(Automation.Common.Configuration.ProductConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.MIQ, "DefaultUIEnhancements", "EnableIndefaultUI", "true"));
            FourthFlag = Convert.ToBoolean(Automation.Common.Configuration.ProductConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.MIQ, "DefaultUIEnhancements", "EnableMinimizeOnExecution", "true"));
            FifthFlag = Convert.ToBoolean(Automation.Common.Configuration.ProductConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.MIQ, "CommercialOffering", "ChangeType", "true"));
            // Convert.ToInt16 throws on non-numeric text or on values outside -32768 to 32767.
            RetryLimit = Convert.ToInt16(Automation.Common.Configuration.ProductConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.MIQ, "DefaultUIEnhancements", "WaitTimeForCommandExecution", "500"));
            // This replaces the value set a few lines above. Its fallback is the same
            // UserProfile/<machine name>/Documents path under the application folder.
            ProductName = Automation.Common.Configuration.ProductConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.MIQ, "DefaultData", "DefaultFileLocationForFileSelection", System.IO.Path.Combine(ApplicationPath, "UserProfile/" + Environment.MachineName + "/Documents"));
        }
    }
}
