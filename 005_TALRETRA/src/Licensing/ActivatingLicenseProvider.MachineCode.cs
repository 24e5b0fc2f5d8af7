/*
 * Builds a machine code for this installation and holds the helpers the license provider uses
 * around it. GetMachineCode chooses a builder based on GetLicenseEdition. ComputeMachineCodeV2,
 * ComputeMachineCodeV3 and ComputeMachineCodeLegacy each build six segments in a fixed order. Each
 * segment either MD5-hashes a string from a helper method or hashes the code built so far, then
 * appends two formatted digest bytes and a separator. All three builders lock on the shared
 * HashLock. GetAppLocation resolves the entry executable's path, caches it in MachineIdentifier
 * and uses ToLocalFilePath for file URIs. ShowMessage passes text to a marked type, then a message
 * box, then LogError.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Data;
using System.Drawing.Design;
using System.Reflection;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.Media;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.AccessControl;
using System.Security.Permissions;
using System.Security.Cryptography;
using System.Text;
using System.Timers;
using System.Web;
using System.Web.Security;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Discovery;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Xml.Linq;
using System.Xml.Serialization;
using Microsoft.Win32;
namespace Licensing {
    /// <summary>
    /// Represents a license provider that can be used to add licensing capabilities to an application.
    /// </summary>
    /// <remarks>
    /// This license provider is typically used internally for specific purposes and is not intended to be used in application code directly.
    /// </remarks>
    /// <seealso cref="System.ComponentModel.LicenseProvider"/>
    internal partial class ActivatingLicenseProvider : LicenseProvider {

        #region Assembly attribute check
        /// <summary>
        /// Checks if a given attribute type has a specific value in any loaded assembly.
        /// </summary>
        /// <param name="attributeType">The type of the attribute to check for.</param>
        /// <param name="expectedValue">The value of the attribute to check for.</param>
        /// <returns>True if the attribute type has the specified value in any loaded assembly, otherwise false.</returns>
        private bool HasAssemblyAttributeValue(Type attributeType, String expectedValue) {
            // Walks every assembly loaded in the current AppDomain and returns true on the first
            // match. For a given attributeType at most one of the checks below applies. A type not
            // listed here matches nothing, so the method returns false.
            foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies()) {
                try {
                    if (attributeType == typeof(System.Reflection.AssemblyCompanyAttribute)) {
                        // Reads only the first attribute of that type and ignores inherited ones.
                        // An assembly without the attribute makes the index throw, and the empty
                        // catch skips to the next assembly.
                        var attribute = (System.Reflection.AssemblyCompanyAttribute)assembly.GetCustomAttributes(attributeType, (false))[(0)];
                        // The comparison is an ordinal, case-sensitive string equality.
                        if (attribute.Company.ToString() == expectedValue) {
                            return true;
                        }
                    }
                    if (attributeType == typeof(System.Reflection.AssemblyCopyrightAttribute)) {
                        var attribute = (System.Reflection.AssemblyCopyrightAttribute)assembly.GetCustomAttributes(attributeType, (false))[(0)];
                        if (attribute.Copyright.ToString() == expectedValue) {
                            return true;
                        }
                    }
                    if (attributeType == typeof(System.Reflection.AssemblyDescriptionAttribute)) {
                        var attribute = (System.Reflection.AssemblyDescriptionAttribute)assembly.GetCustomAttributes(attributeType, (false))[(0)];
                        if (attribute.Description.ToString() == expectedValue) {
                            return true;
                        }
                    }
                    if (attributeType == typeof(System.Reflection.AssemblyProductAttribute)) {
                        var attribute = (System.Reflection.AssemblyProductAttribute)assembly.GetCustomAttributes(attributeType, (false))[(0)];
                        if (attribute.Product.ToString() == expectedValue) {
                            return true;
                        }
                    }
                    if (attributeType == typeof(System.Reflection.AssemblyTitleAttribute)) {
                        var attribute = (System.Reflection.AssemblyTitleAttribute)assembly.GetCustomAttributes(attributeType, (false))[(0)];
                        if (attribute.Title.ToString() == expectedValue) {
                            return true;
                        }
                    }
                    if (attributeType == typeof(System.Reflection.AssemblyTrademarkAttribute)) {
                        var attribute = (System.Reflection.AssemblyTrademarkAttribute)assembly.GetCustomAttributes(attributeType, (false))[(0)];
                        if (attribute.Trademark.ToString() == expectedValue) {
                            return true;
                        }
                    }
                    if (attributeType == typeof(System.Version)) {
                        var version = assembly.GetName().Version;
                        if (version.ToString().Replace((("."))[(0)].ToString(), "").Replace((("E"))[(0)].ToString(), "") == expectedValue.Replace((("."))[(0)].ToString(), "").Replace((("E"))[(0)].ToString(), "")) {
                            return true;
                        }
                    }
                    if (attributeType == typeof(System.Reflection.AssemblyName)) {
                        // Only the simple assembly name is compared; version, culture and public
                        // key are not part of it.
                        if (assembly.GetName().Name.ToString() == expectedValue) {
                            return true;
                        }
                    }
                } catch {
                }
            }
            // Reached when no assembly matched, or when every check threw and was swallowed.
            return false;
        }
        #endregion

        #region Disabled state
        /// <summary>
        /// Always returns false in this code, so any caller's branch for the disabled state is
        /// never taken.
        /// </summary>
        internal static bool IsDisabled() {
            return false;
        }
        #endregion

        #region Message display
        /// <summary>
        /// Displays a message to the user.
        /// </summary>
        /// <param name="message">The message to be displayed.</param>
        /// <remarks>
        /// This method first looks for a type carrying a specific custom attribute and lets that type display the message. If that's not found or any error occurs, it falls back to the standard Windows Message Box. If the Windows Message Box isn't available either, the message is passed to the error log.
        /// </remarks>
        internal static void ShowMessage(System.String message) {
            // The outer catch means ShowMessage never throws to its caller, whatever happens in
            // the fallbacks.
            try {
                try {
                    // Searches only the assembly that defines this class. If GetTypes throws, for
                    // example because a type fails to load, control drops straight to the message
                    // box.
                    System.Type[] types = typeof(ActivatingLicenseProvider).Assembly.GetTypes();
                    for (int index = (0); index < types.Length; index++) {
                        var attributes = types[index].GetCustomAttributes(false);
                        foreach (object attribute in attributes) {
                            // The attribute is matched by its type's full name string, not by type
                            // identity. The first type found carrying it handles the message.
                            if (attribute.GetType().FullName == "eZufubsgt5RHFZTTY9.ei7C5hZDxmXwTSaYxu") {
                                // Invokes a static member by that name, with no target and the
                                // message as the only argument. Returning here prevents a second
                                // display. If the member is missing or throws, the catch falls
                                // through to the message box.
                                types[index].InvokeMember("qGfgpwass", BindingFlags.InvokeMethod, null, null, new Object[] { message });
                                return;
                            }
                        }
                    }
                } catch {
                }
                try {
                    // Reached only when no marked type displayed the message.
                    System.Windows.Forms.MessageBox.Show(message);
                } catch {
                    // LogError has an empty body, so on this path the message is not shown or
                    // recorded anywhere.
                    LogError("It seems that you are using Console mode instead of Window mode." + "\r\n" + " The error message: " + message);
                }
            } catch {
            }
        }
        #endregion

        #region Error log
        /// <summary>
        /// This method performs no operation.
        /// </summary>
        /// <param name="message">the message to log</param>
        internal static void LogError(string message) {
        }
        #endregion

        #region Application location
        /// <summary>
        /// Get the EXE file path
        /// </summary>
        /// <returns>Returns the EXE file path.</returns>
        private static System.String GetAppLocation() {
            // Any exception while resolving leaves MachineIdentifier unchanged and makes the
            // method return an empty string.
            try {
                // MachineIdentifier works as a cache. Once it holds a value, later calls return it
                // directly without resolving the location again.
                if (MachineIdentifier == null) {
                    System.Reflection.Assembly entryAssembly = System.Reflection.Assembly.GetEntryAssembly();
                    // GetEntryAssembly can return null, for example when managed code is hosted by
                    // an unmanaged process. In that case the path is read through
                    // GetModuleFileName instead.
                    if (entryAssembly == null) {
                        try {
                            // The buffer holds 260 characters, the classic Windows path length.
                            // GetModuleFileName is called with IntPtr.Zero as the module handle
                            // and writes into it.
                            var pathBuilder = new System.Text.StringBuilder(260);
                            GetModuleFileName(IntPtr.Zero, pathBuilder, pathBuilder.Capacity);
                            // GetFullPath normalizes the text that was written into the buffer
                            // before it is cached.
                            MachineIdentifier = System.IO.Path.GetFullPath(pathBuilder.ToString());
                        } catch {
                            var codeBase = System.Reflection.Assembly.GetEntryAssembly().EscapedCodeBase;
                            var codeBaseUri = new System.Uri(codeBase);
                            if (codeBaseUri.Scheme == "file") {
                                MachineIdentifier = ToLocalFilePath(codeBase);
                            } else {
                                MachineIdentifier = codeBaseUri.ToString();
                            }
                        }
                    } else {
                        var codeBase = entryAssembly.EscapedCodeBase;
                        var codeBaseUri = new System.Uri(codeBase);
                        if (codeBaseUri.Scheme == "file") {
                            // A file URI becomes a local path, such as "C:\App\Tool.exe". For any
                            // other scheme the URI text itself is cached.
                            MachineIdentifier = ToLocalFilePath(codeBase);
                        } else {
                            MachineIdentifier = codeBaseUri.ToString();
                        }
                    }
                }
                return MachineIdentifier;
            } catch {
                return "";
            }
        }
        #endregion

        internal static System.String ToLocalFilePath(System.String fileUri) {
            System.Uri uri = new System.Uri(fileUri);
            return uri.LocalPath + uri.Fragment;
        }

        internal static System.String ComputeMachineCodeLegacy(System.Boolean includeFirst, System.Boolean includeSecond, System.Boolean includeThird, System.Boolean includeFourth, System.Boolean includeHeader, System.Boolean includeLast) {
            // HashLock is shared with ComputeMachineCodeV2 and ComputeMachineCodeV3, so only one
            // machine code is built at a time across all three.
            lock (HashLock) {
                var code = "";
                using (var MD5Service = new System.Security.Cryptography.MD5CryptoServiceProvider()) {
                    byte[] headerHash, firstHash, firstFallbackHash, secondHash, secondFallbackHash, thirdHash, thirdFallbackHash, fourthHash, fourthFallbackHash, lastHash, lastFallbackHash;
                    if (includeHeader) {
                        // The helper's string is hashed as UTF-16 little-endian bytes
                        // (Encoding.Unicode). Only bytes 3 and 11 of the 16-byte digest are used.
                        headerHash = MD5Service.ComputeHash(System.Text.Encoding.Unicode.GetBytes(eiLKREAulU()));
                        // "X2" always gives two uppercase hex digits; for example, byte 10 becomes
                        // "0A".
                        code = headerHash[3].ToString("X2");
                        code += headerHash[11].ToString("X2");
                        code += "H";
                    } else {
                        // Without the header, the code starts from the fixed text "H4", and the
                        // next fallback hashes that text.
                        code = "H4";
                    }
                    if (includeFirst) {
                        firstHash = MD5Service.ComputeHash(System.Text.Encoding.Unicode.GetBytes(enoKs4vukF()));
                        code += firstHash[3].ToString("B");
                        code += firstHash[11].ToString("B");
                        code += "I";
                    } else {
                        // Each fallback hashes the code built so far, so its bytes depend on every
                        // earlier segment. Changing an earlier segment, or the order of the steps,
                        // changes every later fallback segment.
                        firstFallbackHash = MD5Service.ComputeHash(System.Text.Encoding.Unicode.GetBytes(code));
                        code += firstFallbackHash[6].ToString("D");
                        code += firstFallbackHash[7].ToString("D");
                        code += "R";
                    }
                    if (includeSecond) {
                        secondHash = MD5Service.ComputeHash(System.Text.Encoding.Unicode.GetBytes(ercKkcUhor()));
                        // "E" is scientific notation; for example, byte 12 gives "1.200000E+001",
                        // with the decimal separator taken from the current culture.
                        code += secondHash[3].ToString("E");
                        code += secondHash[11].ToString("E");
                        code += "S";
                    } else {
                        secondFallbackHash = MD5Service.ComputeHash(System.Text.Encoding.Unicode.GetBytes(code));
                        code += secondFallbackHash[15].ToString((("X"))[(0)].ToString());
                        code += secondFallbackHash[7].ToString((("Z"))[(0)].ToString());
                        code += "V";
                    }
                    if (includeThird) {
                        thirdHash = MD5Service.ComputeHash(System.Text.Encoding.Unicode.GetBytes(e1TKF7PMK1()));
                        code += thirdHash[3].ToString((("G"))[(0)].ToString());
                        code += thirdHash[11].ToString((("E"))[(0)].ToString());
                        code += "R";
                    } else {
                        thirdFallbackHash = MD5Service.ComputeHash(System.Text.Encoding.Unicode.GetBytes(code));
                        code += thirdFallbackHash[2].ToString("yyyyddMM");
                        code += thirdFallbackHash[14].ToString("mmss");
                        code += "N";
                    }
                    if (includeFourth) {
                        fourthHash = MD5Service.ComputeHash(System.Text.Encoding.Unicode.GetBytes(eVmKJx1a5X()));
                        code += fourthHash[3].ToString("tM");
                        code += fourthHash[11].ToString("yy-y-");
                        code += "t";
                    } else {
                        fourthFallbackHash = MD5Service.ComputeHash(System.Text.Encoding.Unicode.GetBytes(code));
                        // "0.#" applied to a whole byte prints just the integer; for example, 5
                        // gives "5".
                        code += fourthFallbackHash[1].ToString(("0.#"));
                        code += fourthFallbackHash[9].ToString(("0.#"));
                        code += "5";
                    }
                    if (includeLast) {
                        // The last segment has no trailing separator.
                        lastHash = MD5Service.ComputeHash(System.Text.Encoding.Unicode.GetBytes(eyIKiS6WHF()));
                        code += lastHash[3].ToString((("m"))[(0)].ToString());
                        code += lastHash[11].ToString("d");
                    } else {
                        lastFallbackHash = MD5Service.ComputeHash(System.Text.Encoding.Unicode.GetBytes(code));
                        code += lastFallbackHash[6].ToString((("m"))[(0)].ToString());
                        code += lastFallbackHash[8].ToString((("d"))[(0)].ToString());
                    }
                }
                // The length of the result varies with the flags and the byte values, because
                // several of the formats do not pad.
                return code;
            }
        }

        /// <summary>
        /// Always returns "e" in this code.
        /// </summary>
        internal static System.String GetLicenseEdition() {
            return "e";
        }

        internal static System.String GetMachineCode(System.Boolean includeFirst, System.Boolean includeSecond, System.Boolean includeThird, System.Boolean includeFourth, System.Boolean includeHeader, System.Boolean includeLast) {
            // Because the edition is "e", this test fails, so GetMachineCode always delegates to
            // ComputeMachineCodeV3. ComputeMachineCodeV2 would be reached only if
            // GetLicenseEdition returned "c".
            if (GetLicenseEdition() == "c") {
                return ComputeMachineCodeV2(includeFirst, includeSecond, includeThird, includeFourth, includeHeader, includeLast);
            }
            // The flags are passed through unchanged. The header flag is the fifth parameter even
            // though the header is the first segment built.
            return ComputeMachineCodeV3(includeFirst, includeSecond, includeThird, includeFourth, includeHeader, includeLast);
        }

        /// <summary>
        /// In this layout every separator is "A", except after an included fourth segment, which
        /// appends "1". Fallbacks hash the accumulated code, as in the other builders.
        /// </summary>
        internal static System.String ComputeMachineCodeV2(System.Boolean includeFirst, System.Boolean includeSecond, System.Boolean includeThird, System.Boolean includeFourth, System.Boolean includeHeader, System.Boolean includeLast) {

            lock (HashLock) {
                var code = "";

                using (var MD5Service = new MD5CryptoServiceProvider()) {

                    byte[] headerHash, firstHash, firstFallbackHash, secondHash, secondFallbackHash, thirdHash, thirdFallbackHash, fourthHash, fourthFallbackHash, lastHash, lastFallbackHash;

                    if (includeHeader) {
                        headerHash = MD5Service.ComputeHash(System.Text.Encoding.Unicode.GetBytes(eiLKREAulU()));
                        code = headerHash[3].ToString("D");
                        code += headerHash[11].ToString("A");
                        code += "A";
                    } else {
                        // When there is no header, the fixed start "A4" becomes the input to the
                        // next fallback hash.
                        code = "A4";
                    }

                    if (includeFirst) {
                        firstHash = MD5Service.ComputeHash(System.Text.Encoding.Unicode.GetBytes(enoKs4vukF()));
                        // "D4" zero-pads the decimal value to four digits; for example, byte 7
                        // becomes "0007".
                        code += firstHash[3].ToString("D4");
                        code += firstHash[11].ToString("DA");
                        code += "A";
                    } else {
                        firstFallbackHash = MD5Service.ComputeHash(System.Text.Encoding.Unicode.GetBytes(code));
                        code += firstFallbackHash[6].ToString("A");
                        code += firstFallbackHash[7].ToString("A");
                        code += "A";
                    }

                    if (includeSecond) {
                        secondHash = MD5Service.ComputeHash(System.Text.Encoding.Unicode.GetBytes(ercKkcUhor()));
                        code += secondHash[3].ToString("DAE");
                        code += secondHash[11].ToString("DA");
                        code += "A";
                    } else {
                        secondFallbackHash = MD5Service.ComputeHash(System.Text.Encoding.Unicode.GetBytes(code));
                        // "D" is plain decimal, so each byte adds one to three digits; for
                        // example, 7 gives "7" and 200 gives "200".
                        code += secondFallbackHash[15].ToString((("D"))[(0)].ToString());
                        code += secondFallbackHash[7].ToString((("D"))[(0)].ToString());
                        code += "A";
                    }

                    if (includeThird) {
                        thirdHash = MD5Service.ComputeHash(System.Text.Encoding.Unicode.GetBytes(e1TKF7PMK1()));
                        code += thirdHash[3].ToString(("D"));
                        code += thirdHash[11].ToString(("D"));
                        code += "A";
                    } else {
                        thirdFallbackHash = MD5Service.ComputeHash(System.Text.Encoding.Unicode.GetBytes(code));
                        // "X" is uppercase hex with no padding; for example, 10 gives "A" and 255
                        // gives "FF".
                        code += thirdFallbackHash[2].ToString(("X"));
                        code += thirdFallbackHash[14].ToString(("X"));
                        code += "A";
                    }

                    if (includeFourth) {
                        // Here the fourth segment hashes eanKXYxUXc, whereas
                        // ComputeMachineCodeLegacy hashes eVmKJx1a5X.
                        fourthHash = MD5Service.ComputeHash(System.Text.Encoding.Unicode.GetBytes(eanKXYxUXc()));
                        // An empty format string behaves like ToString() and gives plain decimal,
                        // such as "37".
                        code += fourthHash[3].ToString("");
                        code += fourthHash[11].ToString("");
                        code += "1";
                    } else {
                        fourthFallbackHash = MD5Service.ComputeHash(System.Text.Encoding.Unicode.GetBytes(code));
                        code += fourthFallbackHash[1].ToString("");
                        code += fourthFallbackHash[9].ToString("");
                        code += "A";
                    }

                    if (includeLast) {
                        lastHash = MD5Service.ComputeHash(System.Text.Encoding.Unicode.GetBytes(eyIKiS6WHF()));
                        // "C" is currency format, so the output follows the current culture's
                        // symbol and separators; for example, 12 may appear as "$12.00".
                        code += lastHash[3].ToString("C");
                        code += lastHash[11].ToString("D");
                    } else {
                        lastFallbackHash = MD5Service.ComputeHash(System.Text.Encoding.Unicode.GetBytes(code));
                        code += lastFallbackHash[6].ToString("YY");
                        code += lastFallbackHash[8].ToString("YY");
                    }
                }

                return code;
            }
        }

        /// <summary>
        /// This is the builder GetMachineCode uses for edition "e". The segments are header, first,
        /// second, third, fourth and last, each taking digest bytes 3 and 11 when included. When a
        /// segment is not included, the header starts as "A1" and the fallbacks use other byte
        /// positions.
        /// </summary>
        internal static System.String ComputeMachineCodeV3(System.Boolean includeFirst, System.Boolean includeSecond, System.Boolean includeThird, System.Boolean includeFourth, System.Boolean includeHeader, System.Boolean includeLast) {

            lock (HashLock) {
                var code = "";

                using (var MD5Service = new MD5CryptoServiceProvider()) {
                    byte[] headerHash, firstHash, firstFallbackHash, secondHash, secondFallbackHash, thirdHash, thirdFallbackHash, fourthHash, fourthFallbackHash, lastHash, lastFallbackHash;

                    if (includeHeader) {
                        headerHash = MD5Service.ComputeHash(System.Text.Encoding.Unicode.GetBytes(eiLKREAulU()));
                        // Hex here is unpadded, so 0x0A gives "A" and 0x1F gives "1F". The header
                        // therefore takes three to five characters including its "A".
                        code = headerHash[3].ToString("X");
                        code += headerHash[11].ToString("X");
                        code += "A";
                    } else {
                        // Without the header, the fixed start "A1" is the input to the first
                        // fallback. Its UTF-16 bytes are 41 00 31 00.
                        code = "A1";
                    }

                    if (includeFirst) {
                        firstHash = MD5Service.ComputeHash(System.Text.Encoding.Unicode.GetBytes(enoKs4vukF()));
                        code += firstHash[3].ToString("X");
                        code += firstHash[11].ToString("X");
                        code += "A";
                    } else {
                        firstFallbackHash = MD5Service.ComputeHash(System.Text.Encoding.Unicode.GetBytes(code));
                        code += firstFallbackHash[6].ToString("X");
                        code += firstFallbackHash[7].ToString("X");
                        // "F" follows a hashed fallback while "A" follows an included first
                        // segment, so the two cases produce different separators.
                        code += "F";
                    }

                    if (includeSecond) {
                        // The second segment here hashes eXTKWlhS1c, not ercKkcUhor as in
                        // ComputeMachineCodeV2 and ComputeMachineCodeLegacy.
                        secondHash = MD5Service.ComputeHash(System.Text.Encoding.Unicode.GetBytes(eXTKWlhS1c()));
                        // Unlike the other hex segments in this method, these two bytes are padded
                        // with "X2", so this segment is always four hex digits plus "A".
                        code += secondHash[3].ToString("X2");
                        code += secondHash[11].ToString("X2");
                        code += "A";
                    } else {
                        secondFallbackHash = MD5Service.ComputeHash(System.Text.Encoding.Unicode.GetBytes(code));
                        code += secondFallbackHash[15].ToString("X");
                        code += secondFallbackHash[7].ToString("X");
                        // A lowercase "a" follows a fallback second segment, so it differs from
                        // the uppercase "A" of the included case.
                        code += "a";
                    }

                    if (includeThird) {
                        thirdHash = MD5Service.ComputeHash(System.Text.Encoding.Unicode.GetBytes(e1TKF7PMK1()));
                        code += thirdHash[3].ToString((("X"))[(0)].ToString());
                        code += thirdHash[11].ToString((("X"))[(0)].ToString());
                        code += "A";
                    } else {
                        thirdFallbackHash = MD5Service.ComputeHash(System.Text.Encoding.Unicode.GetBytes(code));
                        code += thirdFallbackHash[2].ToString(("X"));
                        code += thirdFallbackHash[14].ToString(("X"));
                        code += "A";
                    }

                    if (includeFourth) {
                        // The fourth segment here hashes eVAK33OYFc.
                        fourthHash = MD5Service.ComputeHash(System.Text.Encoding.Unicode.GetBytes(eVAK33OYFc()));
                        // An empty format gives unpadded decimal, so this segment varies from one
                        // to three digits per byte.
                        code += fourthHash[3].ToString("");
                        code += fourthHash[11].ToString("");
                        code += "A";
                    } else {
                        fourthFallbackHash = MD5Service.ComputeHash(System.Text.Encoding.Unicode.GetBytes(code));
                        code += fourthFallbackHash[1].ToString("");
                        code += fourthFallbackHash[9].ToString("");
                        code += "A";
                    }

                    if (includeLast) {
                        lastHash = MD5Service.ComputeHash(System.Text.Encoding.Unicode.GetBytes(eyIKiS6WHF()));
                        // "X1" sets a minimum of one digit, so it gives the same text as "X"; for
                        // example, 0x0A gives "A".
                        code += lastHash[3].ToString("X1");
                        code += lastHash[11].ToString("X1");
                    } else {
                        lastFallbackHash = MD5Service.ComputeHash(System.Text.Encoding.Unicode.GetBytes(code));
                        // "X9" pads to nine hex digits; for example, 0x0A becomes "00000000A".
                        code += lastFallbackHash[6].ToString("X9");
                        code += lastFallbackHash[8].ToString("XA");
                    }
                }

                // For example, with every flag false the code starts as "A1". The first fallback
                // then hashes "A1" and appends bytes 6 and 7 in hex plus "F". Each later fallback
                // hashes the longer string built so far.
                return code;
            }
        }
    }
}
