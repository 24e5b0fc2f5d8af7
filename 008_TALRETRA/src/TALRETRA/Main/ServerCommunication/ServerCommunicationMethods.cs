/*
 * Drives the client side of talking to the server: it reads the server host and port from
 * settings, builds the net.tcp service proxy kept in Global.Proxy, logs in, registers or
 * unregisters the client, and checks client status and folder permissions before uploading,
 * downloading or deleting files. Client details returned by the server are kept in an encrypted
 * XML file at Global.ClientConfigurationPath, written by EncryptSerialize and read back by
 * DecryptDeSerialize, while a registry flag records whether registration succeeded. Most public
 * operations follow one order: validate through IsValidClient, show the blocking communication
 * window, call the service, then close the window and show a result message. Shared state lives in
 * Global (proxy, online flag, client info, communication type, abort flag) and in the fields
 * _Result and _ShowMessStatus, which the check helpers read after they have been set. Most
 * failures are logged and turned into a false return rather than thrown.
 */
using TALRETRA.Main.cmsServiceRef;
using Automation.Resources;
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;

namespace TALRETRA.Main.ServerCommunication
{
    public class ServerCommunicationMethods
    {
        private const string SERVER_NOT_RUNNING = "This may be due to one of the following reasons:\n- Invalid credentials.\n- Unregistered client.\n- Inactive client.\n- Client registered on another machine.";
        /// <summary>
        /// Confirmation text for deleting one item: {0} takes the item name and {1} its lower-cased
        /// type, so a file a.xls of type Excel reads "Are you sure you want to delete the excel
        /// a.xls?".
        /// </summary>
        private const string DELETE_STRING     = "Are you sure you want to delete the {1} {0}?";
        /// <summary>
        /// Used for a multi-item delete; {0} receives only the lower-cased type of the first
        /// selected item, whatever the other items are.
        /// </summary>
        private const string DELETE_MULTIPLE_STRING = "Are you sure you want to delete selected {0}(s)?";
        /// <summary>
        /// Title of both delete confirmations; {0} receives the type exactly as GetFileType returns
        /// it, not lower-cased.
        /// </summary>
        private const string STR_DELETE_TITLE = "Delete {0}?";
        
        /// <summary>
        /// Application root read once when the object is created; DeleteFileFromClient strips it
        /// from full paths before passing them to IsFileInExtensionList.
        /// </summary>
        string _ApplicationPath = Automation.Common.Routines.GetApplicationPath();

        /// <summary>
        /// the delegate is raised when there is a change in the client isenabled flag.
        /// </summary>
        public delegate void delClientOnline();
        
        /// <summary>
        /// the event is raised when there is a change in the client isenabled flag.
        /// </summary>
        public event delClientOnline ClientStatus;

        /// <summary>
        /// To display the error message or notto
        /// </summary>
        bool _ShowMessStatus = true;

        /// <summary>
        /// Key and initialization vector handed to the shared DES provider: the first array is
        /// always the key and the second the IV, in both CreateEncryptor and CreateDecryptor, so a
        /// file written by EncryptSerialize can only be read by DecryptDeSerialize while both
        /// arrays stay unchanged. Each holds eight bytes, the DES key and block size.
        /// </summary>
        static byte[] ByteArrayOne = { 0x01, 0x23, 0x45, 0x67, 0x89, 0xAB, 0xCD, 0xEF };
        static byte[] ByteArrayTwo = { 0xFE, 0xDC, 0xBA, 0x98, 0x76, 0x54, 0x32, 0x10 };

        /// <summary>
        /// Crytography service
        /// </summary>
        private static System.Security.Cryptography.DESCryptoServiceProvider cryptography = new System.Security.Cryptography.DESCryptoServiceProvider();
        /// <summary>
        /// Message set by ValidateCurFile when a file or its resource file is absent; the upload
        /// methods show it instead of the generic failure text and then reset it to empty.
        /// </summary>
        private string _MissingFile = string.Empty;
        /// <summary>
        /// Thread field consulted only by WaitForCommCloseScreen, which waits briefly while it
        /// reports Running.
        /// </summary>
        private System.Threading.Thread thdServerComm;
        /// <summary>
        /// The blocking communication form, created by ShowCommunicationWindow only when this is
        /// null and cleared by StopCommunicationScreen, so a second start call does not open a
        /// second form.
        /// </summary>
        private frmServerComm objfrmServerComm;
        /// <summary>
        /// Latest GetClient reply. WebServiceAccess, GetClientInformation and UnRegisterClient fill
        /// it; the check methods and the refresh after an upload read _Result.Value, so it has to
        /// be filled before they run.
        /// </summary>
        private Result_of_ClientInfo _Result;
        /// <summary>
        /// Folder permission reply from RemoteControlCommunication, kept on the object after the
        /// check.
        /// </summary>
        private Result_of_FolderDetail _FolderResult;

        /// <summary>
        /// Set by callers before ProcessLoginNew so that, for a Download communication with the
        /// adaptor feature enabled, leaving the login dialog with Ignore counts as failure.
        /// </summary>
        public bool IsFromSynchronizeAdaptors { get; set; }

        /// <summary>
        /// Returns the display type of the given file based on its extension.
        /// </summary>
        private string GetFileType(string fileName)
        {
            // Lower-cases the name first so the extension comparisons ignore case. Both .xls and
            // .xlsx map to Excel; any unlisted extension, including none at all, maps to File, and
            // an exception such as one from a null name also yields File.
            try
            {
                fileName = fileName.ToLower();
                string fileType = string.Empty;
                if (System.IO.Path.GetExtension(fileName).Equals(Automation.Common.EnvironmentVariables.EXT_TASKFILE))
                {
                    fileType = "Task";
                }
                else if (System.IO.Path.GetExtension(fileName).Equals(".mbot"))
                {
                    fileType = "MetaBot";
                }
                else if (System.IO.Path.GetExtension(fileName).Equals(".wlgx"))
                {
                    fileType = "Workflow";
                }
                else if (System.IO.Path.GetExtension(fileName).Equals(".rptx"))
                {
                    fileType = "Report";
                }
                else if (System.IO.Path.GetExtension(fileName).Equals(".xls") || System.IO.Path.GetExtension(fileName).Equals(".xlsx"))
                {
                    fileType = "Excel";
                }
                else if (System.IO.Path.GetExtension(fileName).Equals(".dll"))
                {
                    fileType = "DLL";
                }
                else
                {
                    fileType = "File";
                }
                return fileType;
            }
            catch (Exception)
            {
                return "File";
            }
        }

        /// <summary>
        /// decrypt and de-serialize the object in the given path
        /// </summary>
        /// <typeparam name="T">type of return object</typeparam>
        /// <param name="filePath">path of object</param>
        /// <returns>returns generic type of object</returns>
        static private T DecryptDeSerialize<T>(string filePath)
        {
            // Returns default(T), null for reference types, when the path is null, the file is
            // missing, or decryption or XML parsing fails; failures are logged, never thrown. The
            // reader's base stream is wrapped by the CryptoStream, and disposing the CryptoStream
            // at the end of the using block closes the file as well.
            StreamReader reader = null;
            T returnValue = default(T);
            try
            {
                if (filePath == null)
                {
                    return returnValue;
                }
                if (!File.Exists(filePath))
                {
                    return returnValue;
                }

                reader = new System.IO.StreamReader(filePath);
               

                using (System.Security.Cryptography.CryptoStream cryptostream = new System.Security.Cryptography.CryptoStream(reader.BaseStream,
               cryptography.CreateDecryptor(ByteArrayOne, ByteArrayTwo), System.Security.Cryptography.CryptoStreamMode.Read))
                {
                    // A new serializer for typeof(T) on each call; the decrypted bytes must be XML
                    // for exactly that type or Deserialize throws into the catch below.
                    XmlSerializer clientInfoSerializer = new XmlSerializer(typeof(T));
                    returnValue = (T)clientInfoSerializer.Deserialize(cryptostream);
                }

                return returnValue;
            }
           
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
                return returnValue;
            }
        }

        /// <summary>
        /// encrypt and serialize the object to the client configuration path.
        /// </summary>
        /// <param name="outputObj">object to be encrypted and serialized</param>
        private void EncryptSerialize(ClientInfo outputObj)
        {
            // Does nothing when no configuration path is set. The StreamWriter creates or
            // truncates the file before anything is written, so if a later step throws the file is
            // left empty or partly written and the error is only logged.
            StreamWriter sw = null;
            try
            {
                if (Global.ClientConfigurationPath == null)
                {
                    return;
                }
                sw = new StreamWriter(Global.ClientConfigurationPath);

                try
                {
                    // Grants the current Windows user full control on the file; any failure here
                    // is swallowed so the encrypted write still goes ahead.
                    System.Security.AccessControl.FileSecurity fileSecurity = System.IO.File.GetAccessControl(Global.ClientConfigurationPath);
                    fileSecurity.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(Environment.UserName,
                       System.Security.AccessControl.FileSystemRights.FullControl, System.Security.AccessControl.AccessControlType.Allow));
                    System.IO.File.SetAccessControl(Global.ClientConfigurationPath, fileSecurity);
                }
                catch
                {
                    
                }

                // Encrypts with the same key and IV that DecryptDeSerialize uses; disposing the
                // CryptoStream flushes the final padded block and closes the file.
                using (System.Security.Cryptography.CryptoStream cryptostream = new System.Security.Cryptography.CryptoStream(
                                                                                    sw.BaseStream,
                                                                                    cryptography.CreateEncryptor(ByteArrayOne, ByteArrayTwo),
                                                                                    System.Security.Cryptography.CryptoStreamMode.Write))
                {

                    XmlSerializer clientInfoSerializer = new XmlSerializer(typeof(ClientInfo));
                    clientInfoSerializer.Serialize(cryptostream, outputObj);
                }

                // Only the BotRunner product mirrors the freshly written file into the shared
                // application-data folder.
                if(Automation.Common.Routines.GetProductType() == Automation.Common.Routines.ProductTypes.BotRunner)
                    CopyClientToRuntimeAppData();
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
            }
        }

        private void CopyClientToRuntimeAppData()
        {
            try
            {
                // IsexisttsOnMachine returns true in every case, so the copy depends only on the
                // target folder and the source file existing.
                if (!IsexisttsOnMachine())
                    return;

                // Target is a fixed subfolder under the common application-data path as resolved
                // by GetSpecificApplicationPath; nothing is created when it is missing.
                string ExecFolderPath = Automation.Common.Routines.GetSpecificApplicationPath(Environment.SpecialFolder.CommonApplicationData.ToString(), "ElveRo\\");
           

             if(Directory.Exists(ExecFolderPath))
                {
                // The copy takes the name SERVER_CONFIG_FILE and replaces any file of that name
                // already there.
                string filepathreplace= ExecFolderPath +AARestServiceDLL.Constants.SERVER_CONFIG_FILE;

                if (System.IO.File.Exists(Global.ClientConfigurationPath))
                {
                    File.Copy(Global.ClientConfigurationPath, filepathreplace, true);
                }

                }
            }
            catch (Exception ex)
               {
                   Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
               }
        }


        private bool IsexisttsOnMachine()
        {
                    // Returns true unconditionally; CopyClientToRuntimeAppData is its only caller
                    // here.
                    return true;

        }

        /// <summary>
        /// Prompts for login.
        /// </summary>
        /// <returns>Retruns if login is successful then true else false</returns>
        private bool DoSMLogin()
        {
            // Hides the shared loading form so the modal login dialog is not covered, and pumps
            // messages so the hide takes effect before ShowDialog blocks. The result is true only
            // for DialogResult.OK; any other result or an exception gives false, and the finally
            // block shows the loading form again unless it has been disposed meanwhile.
            CommonMethods.loadingForm.Visible = false;
            Application.DoEvents();
            try
            {
                frmSMLogin objSMLogin = new frmSMLogin();
                objSMLogin.TopMost = true;
                objSMLogin.ShowDialog();

                if (objSMLogin.DialogResult == DialogResult.OK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
                return false;
            }
            finally
            {
                if (!CommonMethods.loadingForm.IsDisposed)
                {
                    CommonMethods.loadingForm.Visible = true;
                }
                Application.DoEvents();
            }
        }

        /// <summary>
        /// This method used to client registration
        /// </summary>
        /// <returns></returns>
        private bool DoClientRegistration()
        {
            // Same hide-and-restore pattern around the modal registration dialog as DoSMLogin, but
            // with no catch, so an exception from the dialog reaches the caller after the loading
            // form is restored.
            CommonMethods.loadingForm.Visible = false;
            Application.DoEvents();
            try
            {
                frmClientRegistration objfrmClientRegistration = new frmClientRegistration();
                objfrmClientRegistration.ShowDialog();

                if (objfrmClientRegistration.DialogResult == DialogResult.OK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            finally
            {
                if (!CommonMethods.loadingForm.IsDisposed)
                {
                    CommonMethods.loadingForm.Visible = true;
                }
                Application.DoEvents();
            }
        }
        /// <summary>
        /// Login path used when auto-registration is off. With isLoginFailed the login dialog
        /// decides: OK marks the client online and returns true; otherwise stored client info is
        /// reloaded, or the offline options page shown, and the result equals startMainScreen. With
        /// isClientNotRegistered the registration dialog decides: OK returns true; otherwise stored
        /// info is reloaded and the result equals startMainScreen. With neither flag set the method
        /// returns false.
        /// </summary>
        private bool ProcessLogin(bool IsLoginFailed, bool isClientNotRegistered, bool startMainScreen)
        {
            bool retVal = false;
            if (IsLoginFailed)
            {
                // Login failed
                if (DoSMLogin())
                {
                    Global.IsOnline = true;
                    retVal = true;
                }
                else
                {
                    // In silent install mode without the main screen, the options form opens on
                    // its offline-error page instead of reloading client info.
                    if (ApplicationSetup.ApplicationInstaller.IsSilentMode && !startMainScreen)
                    {
                        OptionsData();
                    }
                    else
                    {
                        LoadClientInfo();
                    }
                    if (startMainScreen)
                        retVal = true;
                    else
                        retVal = false;
                }
            }
            else if (isClientNotRegistered)
            {
                //Client not registered
                if (!DoClientRegistration())
                {
                    LoadClientInfo();
                    if (startMainScreen)
                        retVal = true;
                    else
                        retVal = false;
                }
                else
                    retVal = true;
            }
            return retVal;

        }

        /// <summary>
        /// Login path used when auto-registration is on. isSynchronizeAdaptors can only become true
        /// for a Download communication and isServerCommunication only for a ServerCommunication
        /// one; together they decide what an Ignore answer from the dialog means.
        /// </summary>
        private bool ProcessLoginNew(bool isClientNotRegistered)
        {
            bool isServerCommunication = false;
            bool isSynchronizeAdaptors = false;

            if (Global.commType.Equals(CommunicationType.Download))
            {
                isSynchronizeAdaptors = IsFromSynchronizeAdaptors && Automation.Common.Routines.IsSMARTAdaptorEnabled;
            }
            if (Global.commType.Equals(CommunicationType.ServerCommunication))
            {
                isServerCommunication = true;
            }

            // Hides the loading form and asks the splash screen to close before the login dialog
            // appears.
            CommonMethods.loadingForm.Visible = false;
            Global.CloseSplashScreen = true;
            Application.DoEvents();

            bool isReregistrationOn = true;
            try
            {
                // A floating client that is already online with create permission gets the dialog
                // without the re-registration option.
                if (Global.IsOnline && Global.ClientInfo.PermissionsGranted.IsCreatePermitted && Global.ClientInfo.IsFloating)
                {
                    isReregistrationOn = false;
                }

                frmClientLogin objfrmClientLogin = new frmClientLogin(!isClientNotRegistered, isReregistrationOn);
                objfrmClientLogin.ShowDialog();

                if ((objfrmClientLogin.DialogResult == DialogResult.OK))
                {
                    return true;
                }
                else if ((objfrmClientLogin.DialogResult == DialogResult.Ignore))
                {
                    // Ignore lets the user continue (true) except during server communication or
                    // adaptor synchronization, where it counts as failure.
                    if (isServerCommunication || isSynchronizeAdaptors)
                    {
                        return false;
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            finally
            {
                // The loading form is closed here rather than shown again as DoSMLogin and
                // DoClientRegistration do.
                if (!CommonMethods.loadingForm.IsDisposed)
                    CommonMethods.loadingForm.Close();
                Application.DoEvents();
            }
        }
  
        /// <summary>
        /// Loads the client information stored in the local encrypted file.
        /// </summary>
        internal void LoadClientInfo()
        {
            try
            {
                // Overwrites Global.ClientInfo with the stored file's contents; if the file is
                // missing or unreadable, DecryptDeSerialize yields null and Global.ClientInfo
                // becomes null.
                Global.ClientInfo = DecryptDeSerialize<ClientInfo>(Global.ClientConfigurationPath);

            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
            }
        }

        /// <summary>
        ///  Provide the last logged in user name
        /// </summary>
        /// <returns>Returns the last logged in user name, if unavailable emplty string</returns> 
        public string GetLastUserLoggedInUsername()
        {
            try
            {
                // Reads the file directly and leaves Global.ClientInfo untouched; an absent or
                // unreadable file gives an empty string.
                ClientInfo clientInfo = DecryptDeSerialize<ClientInfo>(Global.ClientConfigurationPath);

                if (clientInfo != null)
                {
                    return clientInfo.UserName;
                }

                return string.Empty;
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
            }

            return string.Empty;
        }


        /// <summary>
        /// Shows error menu
        /// </summary>
        private static void OptionsData()
        {
            try
            {
                // Opens the options form modally with the page named OFFLINEERROR preselected; any
                // failure is only logged.
                frmOptions options = new frmOptions();
                options.OptionSetectedfrmPropertyBtn = "OFFLINEERROR";
                options.ShowDialog();
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
            }
        }

        /// <summary>
        /// This method will check Client reislty is Register or Not wit the help Registry Key
        /// </summary>
        /// <returns></returns>
        public static bool CheckIfClientRegistered()
        {
            try
            {
                // Registration is read from the current user's hive: true only when the
                // Registration subkey under REGISTRY_KEY holds a Flag whose text is exactly
                // "Registered". A missing key, subkey or value, any other text
                // (SetWriteRegistrationKey(false) writes an empty string) or an exception all give
                // false. The parent key is opened with write access, so lacking write permission
                // also ends in the catch.
                string strKey = Automation.Common.Constants.REGISTRY_KEY;
                string strRegKey = "HKEY_CURRENT_USER\\" + strKey;

                using (RegistryKey TheRegKey = Registry.CurrentUser.OpenSubKey(strKey, true))
                {
                    if (TheRegKey == null)
                    {
                        return false;
                    }

                    if (TheRegKey != null)
                    {
                        using (RegistryKey l_RegKey = TheRegKey.OpenSubKey("Registration", false))
                        {
                            if ((l_RegKey != null) && (l_RegKey.GetValue("Flag") != null) && (l_RegKey.GetValue("Flag").ToString() == "Registered"))
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
                return false;
            }
        }



        /// <summary>
        /// This method will create web service connection object. This object used for all job server comunication.
        /// </summary>
        /// <param name="hostName"></param>
        /// <param name="port"></param>
        /// <returns></returns>
        private bool SetServiceURL(string hostName, string port)
        {
            // Clears IsServerUpAndRunning first so any failure leaves it false. Host and port are
            // stored in Global even when empty; the proxy is built and pinged only when both are
            // non-empty, and only a successful ping sets the flag true. On failure IsServerChanged
            // is set and the proxy dropped, so the next CreateServiceClient call builds a new one.
            Global.IsServerUpAndRunning = false;

            try
            {
                Global.HostName = hostName; Global.Port = port;
                if ((!string.IsNullOrEmpty(hostName)) && (!string.IsNullOrEmpty(port)))
                {
                    CreateServiceClient(Global.HostName, Global.Port);
                    Global.IsServerUpAndRunning = true;
                }
                Global.IsServerChanged = false;
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
                Global.IsServerUpAndRunning = false;
                Global.IsServerChanged = true;
                Global.Proxy = null;
                return false;
            }
            return (Global.IsServerUpAndRunning);
        }

        /// <summary>
        /// This is main method which is stated running the communication windows which is blocking all user action dring communication.
        /// </summary>
        private void ShowCommunicationWindow()
        {
            try
            {
                // The form is shown non-modally, so the caller keeps running while it covers the
                // UI; a form already open is reused.
                if (objfrmServerComm == null)
                {
                    objfrmServerComm = new frmServerComm();
                    objfrmServerComm.Show();
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
            }
        }

        /// <summary>
        /// This method befor calling servrice method  and one after.
        /// </summary>
        public void StartCommunicationWindow()
        {
            // this block will started when stating
            Global.CloseCommunicationScreen = false;
            // Pairs with StopCommunicationScreen, which sets CloseCommunicationScreen back to
            // true.
            try
            {
                // Shown on the calling window's thread: under Mono a second thread pumping the one X connection takes the
                // events that thread waits for (a tree's Expand waits for its scroll's expose events) and it hangs.
                ShowCommunicationWindow();
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
            }
            return;
        }

        /// <summary>
        /// This method stop blocking screen. 
        /// </summary>
        public void StopCommunicationScreen()
        {
            //this block will stop the when one service task complted.
            Global.CloseCommunicationScreen = true;
            // Safe to call repeatedly: the form is closed only if present and the reference
            // cleared, so later calls just set the flag and sleep. Many methods call it on their
            // error paths and again in finally. The 50 ms sleep gives the close a moment before
            // the caller continues, usually to a message box.
            if (objfrmServerComm != null)
            {
                objfrmServerComm.Close();
                objfrmServerComm = null;
            }
            System.Threading.Thread.Sleep(50);
        }

        /// <summary>
        /// This method merre chaek to wait some time to show blocking screen.
        /// </summary>
        private void WaitForCommCloseScreen()
        {
            try
            {
                // At most one 100 ms sleep, and only when the communication thread exists and
                // reports Running; otherwise the method returns at once.
                if (thdServerComm != null)
                {
                    if (thdServerComm.ThreadState == System.Threading.ThreadState.Running)
                    {
                        System.Threading.Thread.Sleep(100);
                    }
                }

            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
            }
            return;
        }

        private bool IsConfigHasRuntimeInfo(string clientConfigFilePath)
        {
            // Tests the given string itself, not any file's contents: true only when it begins
            // with the literal "<ClientType>". A null argument throws, since this method has no
            // try block.
            string searchKey = "<ClientType>";
            if (clientConfigFilePath.StartsWith(searchKey))
            {
                return true;
            }
            return false;
        }

        private bool IsFileInExtensionList(string file)
        {
            // When IsConfigHasRuntimeInfo is false the string always passes with true. Otherwise
            // an empty string gives false, and a non-empty one passes only if it has an extension
            // that IsValidFileExtension does not list; for example a string with that prefix
            // ending in .txt gives true, one ending in the task extension gives false, one with no
            // extension gives false.
            if ((IsConfigHasRuntimeInfo(file)) == true)
            {
                string fileExtension = "";
                if (!string.IsNullOrEmpty(file))
                {
                    fileExtension = System.IO.Path.GetExtension(file);
                }
                else
                {
                    return false;
                }
                return ((!string.IsNullOrEmpty(fileExtension)) && (!IsValidFileExtension(fileExtension)));
            }
            return true;
        }
        /// <summary>
        /// This method is used to check the file is vaild to type
        /// </summary>
        /// <param name="Extension"></param>
        /// <returns></returns>
        private bool IsValidFileExtension(string Extension)
        {
            // Exact, case-sensitive match against seven extension constants; the argument has to
            // include the leading dot, as Path.GetExtension returns it.
            if ((Extension == Automation.Common.EnvironmentVariables.EXT_TASKFILE) ||
                (Extension == Automation.Common.EnvironmentVariables.EXT_TASK_RES_FILE) ||
                (Extension == Automation.Common.EnvironmentVariables.EXT_TASK_TMP_RES_FILE) ||
                (Extension == Automation.Common.EnvironmentVariables.EXT_REALIZED_FILE) ||
                (Extension == Automation.Common.EnvironmentVariables.EXT_BPO_FILE) ||
                (Extension == Automation.Common.EnvironmentVariables.EXT_BPO_ADAPTER_FILE) ||
                (Extension == Automation.Common.EnvironmentVariables.EXT_TEMP_FILE))
            {
                return true;
            }
            return false;
        }

        public void GetClientInformation()
        {
            try
            {
                // The server is queried only while online; offline, or when the call throws,
                // _Result keeps whatever the last call stored. Callers read _Result.Value right
                // after, so it must have been filled at least once.
                if (Global.IsOnline == true)
                {
                    _Result = Global.Proxy.GetClient(Global.ClientInfo.UserName);
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
            }
        }

        /// <summary>
        /// This method create the ClientInfo type object which must pass to each service method call.
        /// </summary>
        /// <param name="ActiveDirectoryPath"></param>
        /// <param name="ActiveDirectoryServer"></param>
        /// <param name="UserName"></param>
        /// <param name="Password"></param>
        /// <param name="IsActiveDirectory"></param>
        /// <param name="isStaticIP"></param>
        /// <returns></returns>
        private ClientInfo CreateClientInfo(string ActiveDirectoryPath, string ActiveDirectoryServer, string UserName, string Password, bool IsActiveDirectory, string ipAddress, bool isStaticIP)
        {
            try
            {
                // Builds the request for login and registration: address type, domain path, server
                // (looked up from the current domain when blank), credentials and this machine's
                // details. The Key from the stored file, if one exists, is copied so the request
                // carries the existing key, and ClientType is always sent empty. Any failure is
                // logged and returns null.
                ClientInfo objClientInfo = new ClientInfo();
                ClientTypeIsActiveDirectory(IsActiveDirectory, objClientInfo);
                objClientInfo.DomainPath = ActiveDirectoryPath;
                objClientInfo.Server = ServerNameIfAny(ActiveDirectoryServer);
                objClientInfo.UserName = UserName;
                objClientInfo.Password = Password;
                MachineInfoProductTypeAndProductVersion(objClientInfo);
                objClientInfo.MachineInfo.IsStaticIP = isStaticIP;
                objClientInfo.MachineInfo.MachineIpAddress = ipAddress;
                ClientInfo oldClientInfo = DecryptDeSerialize<ClientInfo>(Global.ClientConfigurationPath);
                if (oldClientInfo != null)
                {
                    objClientInfo.Key = oldClientInfo.Key;
                }
                objClientInfo.ClientType = string.Empty;

                return objClientInfo;
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
                return null;
            }
        }

        private void ClientTypeIsActiveDirectory(bool IsActiveDirectory, ClientInfo objClientInfo)
        {
            // Maps the flag onto the enum: false gives Manual, true gives ActiveDirectory.
            // DoAutologin later uses ActiveDirectory to refresh identity from the Windows session.
            if (!IsActiveDirectory)
            {
                objClientInfo.ClientAddType = ClientAddType.Manual;
            }
            else
            {
                objClientInfo.ClientAddType = ClientAddType.ActiveDirectory;
            }
        }

        private string ServerNameIfAny(string strADServer)
        {
            // A supplied name is returned unchanged. Only when it is null or empty is the current
            // domain's server name looked up and cut at the first dot, so "srv.a.b" gives "srv"; a
            // machine outside a domain, or any lookup error, yields an empty string.
            if (string.IsNullOrEmpty(strADServer))
            {
                try
                {
                    string[] domainInfoArray;
                    domainInfoArray = System.DirectoryServices.ActiveDirectory.Domain.GetCurrentDomain().GetDirectoryEntry().Options.GetCurrentServerName().ToString().Split('.');
                    strADServer = domainInfoArray[0];
                }
                catch (Exception ex)
                {
                    Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
                    strADServer = string.Empty;
                }
            }
            return strADServer;
        }

        /// <summary>
        /// This method creates the registry key to store the client registration information.
        /// </summary>
        /// <param name="isClientRegistered"></param>
        /// <returns></returns>
        private bool SetWriteRegistrationKey(bool isClientRegistered = true)
        {
            // Writes the flag that CheckIfClientRegistered reads: "Registered" for true, an empty
            // string for false. The parent key is created when absent, and CreateSubKey opens the
            // Registration subkey if it already exists. Returns false after a message box if the
            // parent key still cannot be obtained, or after logging if a registry call throws.
            try
            {
                string strKey = Automation.Common.Constants.REGISTRY_KEY;
                string strRegKey = "HKEY_CURRENT_USER\\" + strKey;
                RegistryKey TheRegKey = Registry.CurrentUser.OpenSubKey(strKey, true);

                if (TheRegKey == null)
                {
                    TheRegKey = Registry.CurrentUser.CreateSubKey(strKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                }

                if (TheRegKey != null)
                {
                    RegistryKey myKey = TheRegKey.CreateSubKey("Registration", RegistryKeyPermissionCheck.ReadWriteSubTree);
                    if (isClientRegistered)
                    {
                        myKey.SetValue("Flag", "Registered");
                    }
                    else
                    {
                        myKey.SetValue("Flag", "");
                    }
                    myKey.Close();
                    TheRegKey.Close();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Unable to write to registry");
                    return false;
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// This method specify if we want to use Proxy host and port. 
        /// </summary>
        /// <returns></returns>
        private bool ReadServertSettings(bool isShowErrorMeesage = true)
        {
            try
            {
                string[] hostInfo = null;

                // The returned array is read by position: index 0 is the preferred host, index 2
                // the host used when index 0 is empty, and index 1 the port. A null array returns
                // false without changing Global.
                hostInfo = Settings.ReadServerSettings();

                if (hostInfo == null) { return false; }

                if (hostInfo[0] == string.Empty) { Global.HostName = hostInfo[2];}
                else {Global.HostName = hostInfo[0]; }
                Global.Port = hostInfo[1];

                // SetServiceURL builds and pings the proxy; on failure the communication screen is
                // closed and, when requested, a message naming host and port is shown.
                if (!SetServiceURL(Global.HostName, Global.Port))
                {
                    StopCommunicationScreen();
                    if (isShowErrorMeesage)
                    {
                        System.Windows.Forms.MessageBox.Show(String.Format(UiStrings.ProductEdition, Global.HostName, Global.Port), UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }
                    return false;
                }

                return true;

            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
                return false;
            }
        }

        /// <summary>
        /// This method is helper method to check the client is ok to perfom service and it check for web service access,registry,Encrypted file etc.
        /// </summary>
        /// <returns></returns>
        private bool ServiceChecks()
        {
            try
            {
                // First of the four checks run by WebServiceAccess: it fails when the GetClient
                // call itself reported no success, before any field of _Result.Value is read.
                // Messages appear only while _ShowMessStatus is on, as set by IsValidClient; the
                // communication screen is closed either way.
                if (_Result.IsSuccess == false)
                {
                    StopCommunicationScreen();

                    if (_ShowMessStatus)
                    {
                        System.Windows.Forms.MessageBox.Show("Unable to access client enablement status from the server", UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }
                    return false;
                }
                return true;

            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
                return false;
            }
        }

        /// <summary>
        /// This method is helper method to check the client is ok to perfom service and it check for web service access,registry,Encrypted file etc.
        /// </summary>
        /// <returns></returns>
        private bool ClientActiveChecks()
        {
            try
            {
                // Fails for a client the server marks inactive. The text follows Global.commType:
                // Login and Register each get their own message, every other type the generic
                // enablement message.
                if (_Result.Value.IsActive == false)
                {
                    StopCommunicationScreen();

                    if (_ShowMessStatus)
                    {
                        switch (Global.commType)
                        {
                            case CommunicationType.Login:
                                System.Windows.Forms.MessageBox.Show("Unable to login. Invalid machine name, invalid user or client is not active.\n Please check registration information.", UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                break;
                            case CommunicationType.Register:
                                System.Windows.Forms.MessageBox.Show("Registration failed. Invalid machine name, invalid user or entry is missing at server.\n Please check registration information.", UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                break;
                            default:
                                System.Windows.Forms.MessageBox.Show("Unable to access client enablement status from the server", UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                break;
                        }
                    }
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
                return false;
            }
        }

        /// <summary>
        /// This method is helper method to check the server is ok to perfom service and it check for key mapping and client registration.
        /// </summary>
        /// <returns></returns>
        private bool ServerRegistContKeyMatch()
        {
            try
            {
                // Fails when the server says the client is not registered while this side is
                // online, or when the server's Key differs from the one in Global.ClientInfo
                // regardless of online state. For a Login communication the message asks the user
                // to register; for every other type it says the client is already registered.
                if ((_Result.Value.IsRegistered == false && Global.IsOnline == true) || _Result.Value.Key != Global.ClientInfo.Key)
                {
                    StopCommunicationScreen();
                    if (_ShowMessStatus)
                    {
                        if (Global.commType == CommunicationType.Login)
                        {
                            System.Windows.Forms.MessageBox.Show("Login failed. Your client is not registered.\nRegister the client and try again to login.", UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Your client is already registered.", UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        }
                    }
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
                return false;
            }

        }

        /// <summary>
        /// This method is helper method to check the server is ok to perfom service and it check for key mapping.
        /// </summary>
        /// <returns></returns>
        private bool ServerContKeyMatch()
        {
            try
            {
                // Last check in the chain: the server's RememberMeToken must equal the local one,
                // otherwise the login is reported as coming from another machine.
                if (_Result.Value.RememberMeToken != Global.ClientInfo.RememberMeToken) 
                {
                    StopCommunicationScreen();

                    if (_ShowMessStatus)
                    {
                        System.Windows.Forms.MessageBox.Show("Login failed. Your client is registered from another machine.", UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
                return false;
            }
        }

        /// <summary>
        /// This method carry out some middle ware process (for local information does exist or not). 
        /// </summary>
        /// <returns></returns>
        private bool WebServiceAccess()
        {
            try
            {
                // Without local client info nothing is checked and true is returned, with no
                // server call. Otherwise the client record is fetched and the four checks run in a
                // fixed order; the first failure stops the chain, so only one message is shown and
                // no later check reads a reply an earlier one rejected.
                if (Global.ClientInfo != null)
                {
                    _Result = Global.Proxy.GetClient(Global.ClientInfo.UserName);
                }
                else
                {
                    return true;
                }

                bool retVal = false;

                if (!ServiceChecks()) { retVal = false; }
                else if (!ServerRegistContKeyMatch()) { retVal = false; }
                else if (!ClientActiveChecks()) { retVal = false; }
                else if (!ServerContKeyMatch()) { retVal = false; }
                else { retVal = true; }

                // On success the server's record replaces the encrypted file, keeping the stored
                // Key and token in step for the next comparison; any failure marks the client
                // offline.
                if (retVal)
                {
                    try
                    {
                        EncryptSerialize(_Result.Value);
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    Global.IsOnline = false;
                }
                return retVal;
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
                return false;
            }
        }

        /// <summary>
        /// Checks that the local file and its resource file exist before uploading.
        /// </summary>
        private bool ValidateCurFile(string filePath)
        {
            try
            {
                // Both the file and, where GetResourceFile names one, its resource file must
                // exist. The first missing one closes the communication screen, stores a message
                // in _MissingFile for the upload methods, and returns false; a file with no
                // resource type passes once it exists.
                string resourceFile = GetResourceFile(filePath);
                string fileName = System.IO.Path.GetFileName(filePath);
                string fileType = GetFileType(filePath);

                if (!File.Exists(filePath))
                {
                    StopCommunicationScreen();
                    _MissingFile = "File does not exist: " + fileName;
                    return false;
                }

                if (resourceFile != string.Empty)
                {
                    if (!File.Exists(resourceFile))
                    {
                        StopCommunicationScreen();
                        _MissingFile = "Resource file of the " + fileType.ToLower() + " '" + fileName + "' does not exist. Please check and retry.";
                        return false;
                    }
                    return true;
                }
                return true;
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
                return false;
            }
        }

        /// <summary>
        /// This method checks the folder permissions of the client for the requested operation.
        /// </summary>
        private bool RemoteControlCommunication(string folderPath, CommunicationOperartion CommOp)
        {
            try
            {
                // Asks the server for the folder's combined permissions and picks the flag that
                // matches the operation; an operation other than Upload, Download or Delete keeps
                // isPermitted true. The operation name is lower-cased into the denial text, so
                // Upload reads "permission to upload".
                _FolderResult = Global.Proxy.GetUnionofFolderPermissionsWithChildDetails(Global.ClientInfo, folderPath);
                string operation = CommOp.ToString();

                if (_FolderResult.IsSuccess)
                {
                    bool isPermitted = true;
                    switch (CommOp)
                    {
                        case CommunicationOperartion.Upload:
                            isPermitted = _FolderResult.Value.FolderInformation.FolderPermissions.IsUploadPermitted;
                            break;
                        case CommunicationOperartion.Download:
                            isPermitted = _FolderResult.Value.FolderInformation.FolderPermissions.IsDownloadPermitted;
                            break;
                        case CommunicationOperartion.Delete:
                            isPermitted = _FolderResult.Value.FolderInformation.FolderPermissions.IsDeletePermitted;
                            break;
                    }

                    if (!isPermitted)
                    {
                        StopCommunicationScreen();
                        System.Windows.Forms.MessageBox.Show(string.Format("You do not have permission to {0} file(s) in this folder. Please contact administrator.", operation.ToLower()), UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        return false;
                    }
                    return true;
                }

                // Reached only when the permission reply reports failure; the message names the
                // operation and the folder.
                System.Windows.Forms.MessageBox.Show(string.Format("Unable to {0}. Permissions of folder '{1}' could not be read from the server.", operation, folderPath), UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return false;
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
                return false;
            }
        }

        /// <summary>
        /// Returns the resource file that belongs to the given file, or an empty string.
        /// </summary>
        private string GetResourceFile(string filePath)
        {
            try
            {
                // Derives the companion resource file in the same folder by swapping the
                // extension: the task extension becomes the task resource extension, .mbot becomes
                // .mres and .wlgx becomes .wres, so "dir\a.mbot" gives "dir\a.mres". Any other
                // extension yields an empty string, which callers read as "no resource file".
                // Matching here is case-sensitive, unlike GetFileType.
                string extension = System.IO.Path.GetExtension(filePath);
                if (extension == Automation.Common.EnvironmentVariables.EXT_TASKFILE)
                {
                    return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(filePath), System.IO.Path.GetFileNameWithoutExtension(filePath) + Automation.Common.EnvironmentVariables.EXT_TASK_RES_FILE);
                }

                switch (extension)
                {
                    case ".mbot":
                        return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(filePath), System.IO.Path.GetFileNameWithoutExtension(filePath) + ".mres");
                    case ".wlgx":
                        return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(filePath), System.IO.Path.GetFileNameWithoutExtension(filePath) + ".wres");
                    default:
                        return string.Empty;
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Computes the checksum of the given file.
        /// </summary>
        private string GetFileChecksum(string filePath)
        {
            // Writes each byte of CheckSum.ComputeHash as two lowercase hex digits, so a 16-byte
            // hash gives 32 characters. The whole hash is computed before the loop, so an open or
            // read failure is logged and an empty string returned.
            CheckSum checkSum = new CheckSum();
            string checksumValue = string.Empty;
            try
            {
                using (FileStream fileStream = File.Open(filePath, FileMode.Open, FileAccess.Read))
                {
                    foreach (byte hashByte in checkSum.ComputeHash(fileStream))
                    {
                        checksumValue += hashByte.ToString("x2").ToLower();
                    }
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
            }
            return checksumValue;
        }

        /// <summary>
        /// Asks the server whether the file may be overwritten and lets the user decide if not.
        /// </summary>
        private bool OverWriteCurFile(string fileName, string appPath)
        {
            // The relative path is the folder with the application root and its following
            // backslash removed, so root\Tasks\Sub becomes Tasks\Sub. The server decides from
            // name, relative path and checksum whether overwriting is allowed; if not, the warning
            // dialog decides: Cancel makes the method return false and stops the upload, every
            // other answer returns true. Ignore also reopens the communication window closed for
            // the dialog.
            string checksum = GetFileChecksum(appPath + "\\" + fileName);
            string relativePath = appPath.Replace(Automation.Common.Routines.GetApplicationPath() + "\\", "");
            try
            {
                bool isOverwrite = Global.Proxy.IsOverWrite(fileName, relativePath, Global.ClientInfo, checksum);
                if (!isOverwrite)
                {
                    StopCommunicationScreen();
                    frmOverwriteWarning overwriteWarning = new frmOverwriteWarning(fileName, relativePath, relativePath);
                    overwriteWarning.ShowDialog();
                    isOverwrite = overwriteWarning.DialogResult == DialogResult.Cancel;
                    if (DialogResult.Ignore == overwriteWarning.DialogResult)
                    {
                        StartCommunicationWindow();
                    }
                    overwriteWarning.Dispose();
                    return !isOverwrite;
                }
                return true;
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
                return false;
            }
        }

        /// <summary>
        /// Uploads the given file to the server.
        /// </summary>
        private bool sendFileToServer(string filePath, string relPath)
        {
            try
            {
                // Uploads one file in a single streamed call carrying the checksum, the folder
                // relative to the application root, the UTC creation and write times, and the
                // stream with its length. relPath is passed through unchanged. The outcome comes
                // back through the ref flag isUploaded; the server's message is not used here.
                bool isUploaded = false;
                string checksum = GetFileChecksum(filePath);
                string folderPath = System.IO.Path.GetDirectoryName(Automation.Common.Routines.ConvertToRelativePath(filePath));

                using (FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    string message = string.Empty;
                    string fileName = System.IO.Path.GetFileName(filePath);
                    FileInfo fileInfo = new FileInfo(filePath);
                    // ParseServerDate reads this same month/day/year hour:minute:second layout
                    // back when a file is downloaded.
                    string createdTime = string.Format("{0:MM/dd/yyyy HH:mm:ss}", fileInfo.CreationTimeUtc);
                    string modifiedTime = string.Format("{0:MM/dd/yyyy HH:mm:ss}", fileInfo.LastWriteTimeUtc);
                    Global.Proxy.UploadFile(relPath, ref checksum, Global.ClientInfo, ref fileName, folderPath, createdTime, modifiedTime, ref isUploaded, fileStream.Length, ref message, fileStream);
                    return isUploaded;
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
                return false;
            }
        }

        /// <summary>
        /// Sets the creation and modification times of a downloaded file.
        /// </summary>
        private void SetFileTimes(string filePath, string createdTime, string modifiedTime)
        {
            try
            {
                // Only an existing file is touched; both strings go through ParseServerDate, which
                // returns default(DateTime) for a value it cannot read. Any failure is logged
                // only.
                FileInfo fileInfo = new FileInfo(filePath);
                if (fileInfo.Exists)
                {
                    DateTime lastWriteTime = ParseServerDate(modifiedTime);
                    DateTime creationTime = ParseServerDate(createdTime);
                    fileInfo.CreationTimeUtc = creationTime;
                    fileInfo.LastWriteTimeUtc = lastWriteTime;
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
            }
        }

        /// <summary>
        /// Parses a date sent by the server in month, day, year, hour, minute, second order.
        /// </summary>
        private DateTime ParseServerDate(string dateValue)
        {
            try
            {
                // Turns "/", space and ":" into commas and splits, so a value in the MM/dd/yyyy
                // HH:mm:ss layout yields six fields read as month, day, year, hour, minute and
                // second. Fewer fields, non-numeric text or an impossible date is logged and gives
                // default(DateTime). Hours are 0 to 23, and the result has
                // DateTimeKind.Unspecified.
                string normalized = dateValue.Replace("/", ",");
                normalized = normalized.Replace(" ", ",");
                normalized = normalized.Replace(":", ",");
                string[] parts = normalized.Split(',');
                int day = Convert.ToInt32(parts[1]);
                int month = Convert.ToInt32(parts[0]);
                int year = Convert.ToInt32(parts[2]);
                int hour = Convert.ToInt32(parts[3]);
                int minute = Convert.ToInt32(parts[4]);
                int second = Convert.ToInt32(parts[5]);
                return new DateTime(year, month, day, hour, minute, second);
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
                return default(DateTime);
            }
        }

        /// <summary>
        /// Deletes a local file together with its resource file.
        /// </summary>
        private void DeleteLocal(string filePath, bool writeLog = false)
        {
            // A missing file only shows an error box and throws nothing. Otherwise the resource
            // file, if present, is deleted before the main file; with writeLog the installer's
            // record of the task is removed and a system log entry written. Any failure is logged
            // and rethrown, so callers such as DownloadFile and DeleteFileFromClient end up in
            // their own catch blocks.
            if (File.Exists(filePath))
            {
                string resourceFile = GetResourceFile(filePath);
                try
                {
                    if (File.Exists(resourceFile))
                    {
                        File.Delete(resourceFile);
                    }
                    File.Delete(filePath);
                    if (writeLog)
                    {
                        ApplicationSetup.ApplicationInstaller installer = new ApplicationSetup.ApplicationInstaller();
                        installer.DeleteTask(filePath);
                        WriteDeleteLog(filePath, string.Empty, string.Empty);
                    }
                }
                catch (Exception ex)
                {
                    Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
                    Console.WriteLine(ex.Message, ex.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    throw;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("The file does not exist.", UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Downloads a file from the server to the client.
        /// </summary>
        public bool DownloadFile(string filePath, string fileName, string fileId)
        {
            try
            {
                // The local target is application root, then server folder, then name;
                // IsPathInsideFolder rejects any combination that resolves outside the root, such
                // as one with ".." segments, before the server is contacted. When the server
                // reports the file does not exist the method returns true without writing
                // anything, so DownloadFileFromServer moves on to its next item.
                string createdTime = string.Empty;
                string modifiedTime = string.Empty;
                bool isDownloaded = false;
                string applicationPath = Automation.Common.Routines.GetApplicationPath();
                string localFilePath = System.IO.Path.Combine(applicationPath, filePath, fileName);
                if (!IsPathInsideFolder(localFilePath, applicationPath))
                {
                    return false;
                }
                Stream fileStream = null;
                string message = string.Empty;
                long fileLength = 0;
                ClientInfo clientInfo = Global.ClientInfo;

                Result fileExistsResult = Global.Proxy.IsFileExists(fileName, filePath);
                if (!fileExistsResult.IsSuccess)
                {
                    return true;
                }

                string checksum = string.Empty;
                // The out parameters deliver the checksum, UTC time strings, success flag and an
                // open stream; the using block disposes the stream whatever happens next.
                Global.Proxy.DownloadFile(ref clientInfo, fileId, ref fileName, ref filePath, out checksum, out createdTime, out modifiedTime, out isDownloaded, out fileLength, out message, out fileStream);
                using (fileStream)
                {
                    if (!isDownloaded)
                    {
                        return false;
                    }

                    if (!Directory.Exists(System.IO.Path.GetDirectoryName(localFilePath)))
                    {
                        Directory.CreateDirectory(System.IO.Path.GetDirectoryName(localFilePath));
                    }
                    // An existing local copy is removed through DeleteLocal, which also deletes
                    // its resource file; the new file is then opened with CreateNew, which fails
                    // if anything is still at that path.
                    if (File.Exists(localFilePath))
                    {
                        DeleteLocal(localFilePath, false);
                    }

                    using (FileStream outputStream = new FileStream(localFilePath, FileMode.CreateNew, FileAccess.Write))
                    {
                        // Copies in 2048-byte chunks until Read returns 0, because a network
                        // stream can return fewer bytes than requested.
                        int bufferSize = 2048;
                        byte[] buffer = new byte[bufferSize];
                        int bytesRead;
                        while ((bytesRead = fileStream.Read(buffer, 0, bufferSize)) != 0)
                        {
                            outputStream.Write(buffer, 0, bytesRead);
                        }
                        outputStream.Close();
                    }
                    fileStream.Dispose();
                }

                // Times are restored before the checksum comparison; a mismatch returns false but
                // leaves the downloaded file in place.
                SetFileTimes(localFilePath, createdTime, modifiedTime);

                if (GetFileChecksum(localFilePath) != checksum)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
                return false;
            }
        }

        /// <summary>
        /// Returns whether the given path lies inside the given base folder.
        /// </summary>
        private static bool IsPathInsideFolder(string path, string baseFolder)
        {
            // Both paths are made absolute and the base gets exactly one trailing separator, so
            // C:\App becomes C:\App\. Then C:\App\x\a is inside, C:\App\..\Other\a resolves to
            // C:\Other\a and is not, and C:\AppData\a is not either because of that separator.
            // Case is ignored, and an empty base stands for the current directory.
            string basePath = System.IO.Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder)
                .TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
            string fullPath = System.IO.Path.GetFullPath(path);
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Stores the server address and port in the product configuration.
        /// </summary>
        public void SaveServerIPAndPort(string serverIP, string serverPort)
        {
            try
            {
                // Writes both values under the Communicator component; RegisterClient calls this
                // only when auto-registration is off. Errors are logged only.
                Automation.Common.Configuration.ProductConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Communicator, "IPAddress", AAOptionEnums.IPAddress.ToString(), serverIP);
                Automation.Common.Configuration.ProductConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Communicator, "ServerPort", AAOptionEnums.ServerPort.ToString(), serverPort);
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
            }
        }

        /// <summary>
        /// Writes a system log entry for a deleted file.
        /// </summary>
        private void WriteDeleteLog(string filePath, string relativePath, string details)
        {
            try
            {
                // Builds a Delete-category system log entry stamped with the current time; the
                // description is the type derived from the file's extension, then the log's delete
                // and comma tokens, then the file name and path. A failure here is only logged and
                // does not affect the delete already done.
                Automation.Common.SystemLog.LogXml logXml = new Automation.Common.SystemLog.LogXml();
                string description = string.Empty;
                logXml.SetDateTime();
                logXml.SysLogSubC = Convert.ToInt32(Automation.Common.SystemLog.SysLogSubCat.Delete);
                string fileNameAndPath = logXml.SetFileNameAndPath(filePath, relativePath);
                string mainType = logXml.SetSysLogMainType(System.IO.Path.GetExtension(logXml.FileRelPath).Trim().ToLower());
                description = mainType + logXml.DeleteC + logXml.CommaC + fileNameAndPath;
                logXml.Description = description;
                logXml.WriteToSystemLog();
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
            }
        }

        /// <summary>
        /// Creates the service client for the given host and port and pings the server.
        /// </summary>
        private void CreateServiceClient(string hostname, string port)
        {
            // Keeps the existing proxy when it already points at the same host and port; otherwise
            // replaces it with one whose endpoint is host and port under /CMSService.svc/net.tcp.
            // Only the trial BotRunner build uses transport security with Windows credentials;
            // every other build turns security off. The ping runs on every call, reused proxy or
            // not, and its exception propagates, which is how SetServiceURL and CreateProxy detect
            // an unreachable server.
            if ((Global.Proxy == null) || (Global.Proxy.Endpoint.Address.Uri.Host != hostname) || (Global.Proxy.Endpoint.Address.Uri.Port.ToString() != port))
            {
                Global.Proxy = new cmsServiceRef.CMSServiceClient();
                System.ServiceModel.EndpointAddress endpointAddress =
                                                       new System.ServiceModel.EndpointAddress(
                                                           new Uri(@"net.tcp://" + hostname + @":" + port + @"/CMSService.svc/net.tcp"));

                Global.Proxy.Endpoint.Address = endpointAddress;

                Automation.Common.Routines.ProductTypes prodType = Automation.Common.Routines.GetProductType();
                if (prodType == Automation.Common.Routines.ProductTypes.BotRunner && UiStrings.IsTrialBuild)
                {
                    ((System.ServiceModel.NetTcpBinding)Global.Proxy.Endpoint.Binding).Security.Mode = System.ServiceModel.SecurityMode.Transport;
                    ((System.ServiceModel.NetTcpBinding)Global.Proxy.Endpoint.Binding).Security.Transport.ClientCredentialType = System.ServiceModel.TcpClientCredentialType.Windows;
                }
                else
                {
                    ((System.ServiceModel.NetTcpBinding)Global.Proxy.Endpoint.Binding).Security.Mode = System.ServiceModel.SecurityMode.None;
                }
            }

            Global.Proxy.ping();
        }

        /// <summary>
        /// Logs the user in automatically or shows the login / registration screens.
        /// </summary>
        public bool ProcessUserLogin(bool startMainScreen = false)
        {
            // A registered client connects and tries AutoLogin with the stored details; success
            // stores the returned info, marks online, rewrites the encrypted file and, when the
            // cloud dashboard feature is on, saves the server's cloud settings, returning true at
            // once. A failed auto login or unreachable server sets isLoginFailed; an unregistered
            // client sets isClientNotRegistered. The flags then go to ProcessLoginNew under
            // auto-registration, or to ProcessLogin otherwise.
            bool retVal = false;
            bool isLoginFailed = false;
            bool isClientNotRegistered = false;
            try
            {
                if (CheckIfClientRegistered())
                {
                    CreateProxy();
                    if (Global.IsServerUpAndRunning)
                    {
                        Result_of_ClientInfo loginResult = DoAutologin();
                        if (loginResult != null && loginResult.IsSuccess)
                        {
                            Global.ClientInfo = loginResult.Value;
                            Global.IsOnline = true;
                            EncryptSerialize(loginResult.Value);
                            if (IsCloudDashboardEventsEnabled())
                            {
                                SaveCloudSettings(GetCloudSettings());
                            }
                            return true;
                        }
                        isLoginFailed = true;
                    }
                    else
                    {
                        isLoginFailed = true;
                    }
                }
                else
                {
                    isClientNotRegistered = true;
                }

                if (Automation.Util.Configuration.FeatureAvailability.IsAutoRegistrationEnabled)
                {
                    retVal = ProcessLoginNew(isClientNotRegistered);
                }
                else
                {
                    Global.CloseSplashScreen = true;
                    retVal = ProcessLogin(isLoginFailed, isClientNotRegistered, startMainScreen);
                }
                return retVal;
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
                return false;
            }
        }

        /// <summary>
        /// This method is main method whch is handle Login request and all after login request.
        /// </summary>
        /// <param name="DomainName"></param>
        /// <param name="ServerName"></param>
        /// <param name="UserName"></param>
        /// <param name="Password"></param>
        /// <param name="IsActiveDirectory"></param>
        /// <returns></returns>
        public bool LoginUser(string DomainName, string ServerName, string UserName, string Password, bool IsActiveDirectory = false)
        {
            try
            {
                // ReLogin is cleared first so it ends true only after a successful login in this
                // call. CreateProxy reads the configured server, not the arguments; when that
                // server is down a message naming host and port is shown.
                Global.ReLogin = false;
                StartCommunicationWindow();
                CreateProxy();
                if (!Global.IsServerUpAndRunning)
                {
                    StopCommunicationScreen();
                    Automation.Common.Configuration.ProductConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.ProductCore, Automation.Common.ProductConfigurationKeys.ProductSettingsSectionName, Automation.Common.ProductConfigurationKeys.DefaultHostNameKey, UiStrings.GetProductLabel());
                    System.Windows.Forms.MessageBox.Show(String.Format(UiStrings.ProductEdition, Global.HostName, Global.Port), UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return false;
                }

                ClientInfo objClientInfo = CreateClientInfo(DomainName, ServerName, UserName, Password, IsActiveDirectory, string.Empty, false);
                // This local _Result hides the field, so the check methods that read the field do
                // not see this reply.
                Result_of_ClientInfo _Result = Global.Proxy.ClientLogin(objClientInfo);

                // A pending user abort is consumed here and ends the login silently.
                if (Global.svrCommunication.AbortCommunication()) { return false; }

                if (_Result.IsSuccess)
                {
                    if (_Result.Value != null)
                    {
                        Global.ClientInfo = _Result.Value;
                    }
                    Global.ReLogin = true;
                    Global.IsOnline = true;
                    StopCommunicationScreen();

                    EncryptSerialize(_Result.Value);
                    return true;
                }
                else
                {
                    StopCommunicationScreen();
                    // Invalid arguments or the client-not-exist message switch the communication
                    // type to Register under auto-registration and return false; without
                    // auto-registration the user is told to register or log in again.
                    if ((_Result.ResultCode == Convert.ToInt32(Automation.Util.ErrorCodes.ClientLoginErrors.InvalidArguments)) ||
                        (_Result.ResultMessage.Equals(TALRETRA.Main.Properties.Resources.ClientNotExistMsg))
                        )
                    {
                        if (Automation.Util.Configuration.FeatureAvailability.IsAutoRegistrationEnabled)
                        {
                            Global.commType = CommunicationType.Register;
                            return false;
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(TALRETRA.Main.Properties.Resources.RegOrLoginAgainError, UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            return false;
                        }
                    }
                    else if (IsUpgradeServerVersion(_Result))
                    {
                        //Diaply the upgrade server dialog
                        ShowUpgradeServer();
                        return false;
                    }

                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Unable to login. Please check the server settings and your credentials, and try again.", UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
                StopCommunicationScreen();
                System.Windows.Forms.MessageBox.Show("Login failed. Invalid server address.", UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return false;
            }
            finally
            {
                // Closes the communication screen on every path; the repeated call is harmless
                // because StopCommunicationScreen clears the form reference.
                StopCommunicationScreen();
            }
        }

        private void ShowUpgradeServer()
        {
            // The product label put into the resource message depends only on whether this is the
            // BotRunner product.
            string prod = (Automation.Common.Routines.GetProductType() == Automation.Common.Routines.ProductTypes.BotRunner ? "Bot " : "Enterprise CR ");
            string msg = string.Format(TALRETRA.Main.Properties.Resources.UpgradeServerMsg, prod);
            System.Windows.Forms.MessageBox.Show(msg, UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

        private bool IsUpgradeServerVersion(Result_of_ClientInfo _Result)
        {
            // An upgrade hint applies only when auto-registration and AD user support are both on
            // and the failure text equals the invalid-credentials resource exactly; only then is
            // the server asked for its version.
            if (!Automation.Util.Configuration.FeatureAvailability.IsAutoRegistrationEnabled || !Automation.Common.Routines.IsADUserSupportOn) return false;

            bool isInvalidCredMsg = Properties.Resources.InvalidCredentialsMsg.Equals(_Result.ResultMessage);

            return isInvalidCredMsg && CheckControlRoomVersion();
        }
     
        private bool CheckControlRoomVersion()
        {
            try
            {
                // Removes the dots and reads the remaining digits as one integer, so "1.2.3"
                // becomes 123 and "1.10.0" becomes 1100. BotRunner counts 715 or lower as an old
                // server, other products 705 or lower. Text that is not numeric after the dots are
                // removed, a null reply or a failed call gives false.
                string crVersion = Global.Proxy.GetControlRoomVersion();

                crVersion = crVersion.Replace(".", string.Empty);

                int CRVersion = 0;

                if (int.TryParse(crVersion, out CRVersion))
                {
                    if (Automation.Common.Routines.GetProductType() == Automation.Common.Routines.ProductTypes.BotRunner)
                    {
                        if (CRVersion <= 715)
                        {
                            return true;
                        }
                    }
                    else if (CRVersion <= 705)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
            }
            return false;
        }

        /// <summary>
        /// This method is helper method to validate the server url or other mapping.
        /// </summary>
        /// <param name="hostname"></param>
        /// <param name="port"></param>
        private void switch2(string hostname, string port)
        {
            // SetServiceURL stores host and port and builds and pings the proxy; when that
            // succeeds CreateServiceClient runs again, keeping the same proxy and pinging once
            // more. Empty host or port makes SetServiceURL return false, so the method stops
            // there. Any exception leaves the client offline with no proxy.
            try
            {
                if (!SetServiceURL(hostname, port))
                {
                    return;
                }
                if ((hostname == string.Empty) || (port == string.Empty)) { return; }

                CreateServiceClient(hostname, port);
            }
            catch (Exception ex)
            {
                Global.IsServerUpAndRunning = false;
                Global.IsOnline = false;
                Global.Proxy = null;
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
            }
        }

        /// <summary>
        /// This method is helper method to create web service connection etc. it is called by RegisterClient/LoginUser method
        /// </summary>
        public void CreateProxy()
        {
            try
            {
                bool retVal;
                // Reads settings without a message box and returns on failure. On success the
                // settings are read a second time, the same host fallback is applied, and
                // CreateServiceClient reuses the proxy for an unchanged host and port and pings
                // again. An exception marks the client offline and drops the proxy.
                retVal = ReadServertSettings(false);

                if (!retVal)
                {
                    return;
                }

                string[] hostInfo;
                hostInfo = Settings.ReadServerSettings();
                if (hostInfo == null) { return; }
                if (hostInfo[0] == string.Empty) { Global.HostName = hostInfo[2]; }
                else { Global.HostName = hostInfo[0]; }
                Global.Port = hostInfo[1];

                CreateServiceClient(Global.HostName, Global.Port);
            }
            catch (Exception ex)
            {
                Global.IsServerUpAndRunning = false;
                Global.IsOnline = false;
                Global.Proxy = null;
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
            }
        }

        /// <summary>
        /// This method is helper method when need to do login does not promt for user name as stored in encrypted file. 
        /// </summary>
        /// <returns></returns>
        public Result_of_ClientInfo DoAutologin()
        {
            try
            {
                // Returns null when there is no stored client info or when reading the Active
                // Directory identity fails; ProcessUserLogin treats null as a failed login. For
                // Active Directory clients the user name, domain and server come from the current
                // Windows session and domain instead of the file. Machine details are refreshed
                // and ClientType blanked before AutoLogin, as CreateClientInfo does for LoginUser.
                ClientInfo loginInfo = DecryptDeSerialize<ClientInfo>(Global.ClientConfigurationPath);
               
                if (loginInfo == null) return null;

                if (loginInfo.ClientAddType == ClientAddType.ActiveDirectory)
                {
                    try
                    {
                        PostAutoServerLogin(loginInfo);
                    }
                    catch (Exception ex)
                    {
                        Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
                        return null;
                    }
                }
                MachineInfoProductTypeAndProductVersion(loginInfo);
                loginInfo.ClientType = string.Empty;
                return Global.Proxy.AutoLogin(loginInfo);
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
                return null;
            }
        }

        private static void MachineInfoProductTypeAndProductVersion(ClientInfo loginInfo)
        {
            // Creates MachineInfo if absent, then sets machine name, OS version text and
            // application path to this machine's values and reads the notification service port
            // from product configuration, falling back to NOTIFICATION_SERVICE_PORT. Other
            // MachineInfo fields, such as the IP settings from CreateClientInfo, are left as they
            // are.
            if (loginInfo.MachineInfo == null)
            {
                loginInfo.MachineInfo = new MachineInfo();
            }
            loginInfo.MachineInfo.MachineName = Environment.MachineName;
            loginInfo.MachineInfo.OperatingSys = Environment.OSVersion.VersionString;
            loginInfo.ApplicationPath = Automation.Common.Routines.GetApplicationPath();
            loginInfo.MachineInfo.PushServicePort = Automation.Common.Configuration.ProductConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.ProductCore, Automation.Common.ProductConfigurationKeys.NotificationServiceSectionName, Automation.Common.ProductConfigurationKeys.Setting.NotificationServicePort, ElveRo.Common.Constants.Notification.NOTIFICATION_SERVICE_PORT);
        }

        private static void PostAutoServerLogin(ClientInfo loginInfo)
        {
            loginInfo.UserName = System.Security.Principal.WindowsIdentity.GetCurrent().Name.Split('\\')[1];
            loginInfo.DomainPath = System.DirectoryServices.ActiveDirectory.Domain.GetCurrentDomain().ToString();
            string[] splitString = System.DirectoryServices.ActiveDirectory.Domain.GetCurrentDomain().GetDirectoryEntry().Options.GetCurrentServerName().ToString().Split('.');
            loginInfo.Server = splitString[0];
        }

        /// <summary>
        /// This method is helper method to create web service which is called by RegisterClient method.
        /// </summary>
        /// <returns>true or false</returns>
        public bool RegisterClient(string DomainName, string ServerIP, string ServerPort, string UserName, string Password, bool IsActiveDirectory, string ServerName, string ipAddress, bool isStaticIP)
        {
            try
            {
                // ReLogin and IsOnline are reset so both stay false unless registration completes.
                // Unlike LoginUser, the server comes from the arguments through switch2, and the
                // endpoint is set again from ServerIP and ServerPort before RegisterClient is
                // called.
                Global.ReLogin = false;
                Global.IsOnline = false;
                Global.CloseCommunicationScreen = false;
                StartCommunicationWindow();
                switch2(ServerIP, ServerPort);
                if (!Global.IsServerUpAndRunning)
                {
                    StopCommunicationScreen();
                    System.Windows.Forms.MessageBox.Show(String.Format(UiStrings.ProductEdition, Global.HostName, Global.Port), UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return false;
                }

                ClientInfo objClientInfo = CreateClientInfo(DomainName, ServerName, UserName, Password, IsActiveDirectory, ipAddress, isStaticIP);

                Global.Proxy.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(@"net.tcp://" + ServerIP + @":" + ServerPort + @"/CMSService.svc/net.tcp"));

                Result_of_ClientInfo _Result = Global.Proxy.RegisterClient(objClientInfo);

                if (AbortCommunication()) { return false; }

                if (_Result.IsSuccess)
                {
                    // The registry flag is written first; only when that works are client info,
                    // online state, encrypted file and Global host and port updated. Without
                    // auto-registration the address is also saved to configuration and a success
                    // message shown.
                    if (SetWriteRegistrationKey())
                    {
                        if (_Result.Value != null)
                        {
                            Global.ClientInfo = _Result.Value;
                        }
                        Global.ReLogin = true;
                        Global.IsOnline = true;
                        EncryptSerialize(_Result.Value);
                        StopCommunicationScreen();
                        Global.HostName = ServerIP; Global.Port = ServerPort;
                        if (!Automation.Util.Configuration.FeatureAvailability.IsAutoRegistrationEnabled)
                        {
                            SaveServerIPAndPort(ServerIP, ServerPort);
                        }

                        if (!Automation.Util.Configuration.FeatureAvailability.IsAutoRegistrationEnabled)
                        {
                            System.Windows.Forms.MessageBox.Show("Registration succeeded.\n" + _Result.ResultMessage, UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        }

                        return true;
                    }
                    else
                    {
                        // The server accepted the registration but the local flag could not be
                        // written, so the method returns false with the client still offline.
                        StopCommunicationScreen();
                        if (!Automation.Util.Configuration.FeatureAvailability.IsAutoRegistrationEnabled)
                        {
                            System.Windows.Forms.MessageBox.Show("Login succeeded. Unable to store credentials\n" + _Result.ResultMessage, UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Re-registration succeeded. Unable to store credentials\n" + _Result.ResultMessage, UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        }
                        return false;
                    }
                }
                else
                {
                    StopCommunicationScreen();
                    // On rejection an old server gets the upgrade message; otherwise the wording
                    // says registration or re-registration depending on the auto-registration
                    // feature.
                    if (IsUpgradeServerVersion(_Result))
                    {
                        //Diaply the upgrade server dialog
                        ShowUpgradeServer();
                        return false;
                    }

                    if (!Automation.Util.Configuration.FeatureAvailability.IsAutoRegistrationEnabled)
                    {
                        System.Windows.Forms.MessageBox.Show("Registration failed. Please check credential information.\n", UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Re-registration failed. Please check credential information.\n", UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
                StopCommunicationScreen();
                if (!Automation.Util.Configuration.FeatureAvailability.IsAutoRegistrationEnabled)
                {
                    System.Windows.Forms.MessageBox.Show("Registration failed. Please contact administrator.", UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Re-registration failed. Please contact administrator.", UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                return false;
            }
            finally
            {
                // Runs after every path, including the early returns.
                WaitForCommCloseScreen();
            }
        }

        /// <summary>
        /// helper method to kill client process if any
        /// </summary>
        /// <param name="processName"></param>
        /// <returns></returns>
        private static Process GetProcessFromCurrentDir(string processName)
        {
            // Throws at once for a null or empty name, before the try. Among processes with that
            // name it returns the first whose executable folder equals this application's startup
            // folder as an exact string; processes whose main module cannot be read are skipped,
            // other failures are swallowed, and null means none matched.
            Process procObject = null;
            if (string.IsNullOrEmpty(processName))
            {
                throw new ArgumentNullException("Invalid process name");
            }
            try
            {
                Process[] arrProcesses = Process.GetProcessesByName(processName);
                if (arrProcesses.Length > 0)
                {
                    string procDir = string.Empty;
                    foreach (Process p in arrProcesses)
                    {
                        try
                        {
                            procDir = System.IO.Path.GetDirectoryName(p.MainModule.FileName);
                        }
                        catch (Exception)
                        {
                            continue;
                        }

                        if (Application.StartupPath.Equals(procDir))
                        {
                            procObject = p;
                            break;
                        }
                    }
                }

            }
            catch (Exception)
            {
            }
            return procObject;
        }

        /// <summary>
        /// helper method to kill client process if any
        /// </summary>
        /// <returns></returns>
        private void ProcessRunningProcesses()
        {
            try
            {
                // Kills at most one matching process per name, in a fixed order of five names, and
                // only processes started from this application's folder. An exception, such as a
                // process exiting between lookup and Kill, is ignored and skips the remaining
                // names.
                Process procObj = GetProcessFromCurrentDir("AARecorder");
                if (procObj != null)
                {
                    procObj.Kill();
                }

                procObj = GetProcessFromCurrentDir("AAEditor");
                if (procObj != null)
                {
                    procObj.Kill();
                }

                procObj = GetProcessFromCurrentDir("AAMain");
                if (procObj != null)
                {
                    procObj.Kill();
                }

                procObj = GetProcessFromCurrentDir("SMQ");
                if (procObj != null)
                {
                    procObj.Kill();
                }

                procObj = GetProcessFromCurrentDir("SMDiff");
                if (procObj != null)
                {
                    procObj.Kill();
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// This method is main method which is call to remove current user from registration perticaulary.
        /// </summary>
        /// <returns></returns>
        public bool UnRegisterClient()
        {
            try
            {

                // Works only while online. The server's current record, not the local one, is sent
                // to UnregisterClient. On success the returned record replaces the encrypted file,
                // the registry flag is cleared, a message shown, related processes from this
                // folder are killed and the application asked to exit. A reply without success
                // returns false with no message; only an exception shows the failure box.
                if (!Global.IsOnline)
                {
                    return false;
                }

                _Result = Global.Proxy.GetClient(Global.ClientInfo.UserName);

                Result_of_ClientInfo objResult = Global.Proxy.UnregisterClient(_Result.Value);


                if (objResult.IsSuccess)
                {
                    EncryptSerialize(objResult.Value);

                    SetWriteRegistrationKey(false);

                    System.Windows.Forms.MessageBox.Show("Unregistration succeeded.\n" + objResult.ResultMessage, UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                    ProcessRunningProcesses();
                    System.Windows.Forms.Application.Exit();

                    return true;
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
                StopCommunicationScreen();
                string str = "Unregistration failed. Please contact administrator.";
                System.Windows.Forms.MessageBox.Show(str, UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return false;
            }
            finally
            {
                WaitForCommCloseScreen();
            }
            return false;
        }


        /// <summary>
        /// This method is main method which is handle request of registraation requset and all after regisatraion request.
        /// </summary>
        /// <param name="DomainName"></param>
        /// <param name="ServerName"></param>
        /// <param name="UserName"></param>
        /// <param name="Password"></param>
        /// <param name="IsActiveDirectory"></param>
        /// <returns></returns>
        public bool RegisterClientUsingReRegister(string DomainName, string ServerIP, string ServerPort, string UserName, string Password, bool IsActiveDirectory, string ServerName, string ipAddress, bool isStaticIP)
        {
            try
            {
                // Same sequence as RegisterClient, but every message uses re-registration wording
                // whatever the auto-registration feature says, and a server rejection gets no
                // upgrade-server check; the address is still saved to configuration only when
                // auto-registration is off.
                Global.ReLogin = false;
                Global.IsOnline = false;
                Global.CloseCommunicationScreen = false;
                StartCommunicationWindow();
                switch2(ServerIP, ServerPort);
                if (!Global.IsServerUpAndRunning)
                {
                    StopCommunicationScreen();
                    System.Windows.Forms.MessageBox.Show(String.Format(UiStrings.ProductEdition, Global.HostName, Global.Port), UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return false;
                }

                ClientInfo objClientInfo = CreateClientInfo(DomainName, ServerName, UserName, Password, IsActiveDirectory, ipAddress, isStaticIP);

                Global.Proxy.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(@"net.tcp://" + ServerIP + @":" + ServerPort + @"/CMSService.svc/net.tcp"));

                Result_of_ClientInfo _Result = Global.Proxy.RegisterClient(objClientInfo);

                if (AbortCommunication()) { return false; }

                if (_Result.IsSuccess)
                {
                    if (SetWriteRegistrationKey())
                    {
                        if (_Result.Value != null)
                        {
                            Global.ClientInfo = _Result.Value;
                        }
                        Global.ReLogin = true;
                        Global.IsOnline = true;
                        EncryptSerialize(_Result.Value);
                        StopCommunicationScreen();
                        Global.HostName = ServerIP; Global.Port = ServerPort;
                        if (!Automation.Util.Configuration.FeatureAvailability.IsAutoRegistrationEnabled)
                        {
                            SaveServerIPAndPort(ServerIP, ServerPort);
                        }

                        System.Windows.Forms.MessageBox.Show("Re-registration succeeded.\n" + _Result.ResultMessage, UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        return true;
                    }
                    else
                    {
                        StopCommunicationScreen();
                        System.Windows.Forms.MessageBox.Show("Login succeeded. Unable to store credentials\n" + _Result.ResultMessage, UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        return false;
                    }
                }
                else
                {
                    StopCommunicationScreen();
                    System.Windows.Forms.MessageBox.Show("Re-registration failed. Please check credential information. \n", UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return false;
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
                StopCommunicationScreen();
                System.Windows.Forms.MessageBox.Show("Re-registration failed. Please contact administrator. ", UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return false;
            }
            finally
            {
                WaitForCommCloseScreen();
            }
        }

        /// <summary>
        /// This method is main method which is call to check validate a valid user with all conditons.
        /// </summary>
        /// <param name="folderPath"></param>
        /// <param name="CommOp"></param>
        /// <param name="IsShowMessage"></param>
        /// <returns></returns>
        public bool IsValidClient(string folderPath, CommunicationOperartion CommOp, bool IsShowMessage = true)
        {
            try
            {
                // Runs in order: read and reach the server, run the client checks in
                // WebServiceAccess, then, unless the operation is None, check folder permissions.
                // _ShowMessStatus is set first because the check methods read it to decide whether
                // to show message boxes.
                bool returnValue = true;
                bool isOperationSuccess = true;
                _ShowMessStatus = IsShowMessage;

                if (!ReadServertSettings(IsShowMessage))
                {
                    Global.IsOnline = false;
                    returnValue = false;
                }
                else if (!WebServiceAccess())
                {
                    returnValue = false;
                }
                else if (CommOp == CommunicationOperartion.None)
                {
                    //when desktop don't have server communication for client communicationwith agent alone
                    returnValue = true;
                }
                else
                {
                    isOperationSuccess = RemoteControlCommunication(folderPath, CommOp);
                    if (!isOperationSuccess)
                    {
                        returnValue = false;
                    }
                }

                // A permission refusal leaves IsOnline as it was; every other outcome copies
                // returnValue into it.
                if (isOperationSuccess) { Global.IsOnline = returnValue; }

                // IsValidationFail and the ClientStatus event are updated after every completed
                // validation, so subscribers see the new IsOnline value.
                Global.IsValidationFail = !returnValue;
                this.ClientStatus();
                return returnValue;
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
                return false;
            }
        }

        /// <summary>
        /// This method is main method which is  used to upload taskfile (as select in treeview), with show message or not as parm.
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="RelPath"></param>
        /// <param name="IsShowmessage"></param>
        /// <returns></returns>
        public bool UploadFileToServer(string FileName, string RelativePath, bool IsShowmessage = false)
        {
            // With IsShowmessage the method validates the client, manages the communication window
            // and shows the result itself; without it, as when the list overload calls it per
            // item, it only transfers and leaves validation and messages to the caller.
            string filePath = string.Empty;
            bool opStatus = false;
            opStatus = false;

            if (IsShowmessage)
            {
                if (!IsValidClient(RelativePath, CommunicationOperartion.Upload))
                {
                    return false;
                }
                else
                {
                    // Start the Communication window
                    StartCommunicationWindow();
                }
            }
            try
            {
                // The folder is the application root joined with RelativePath by a backslash, so
                // Tasks gives root\Tasks and the file path root\Tasks\name.
                string appPath = Automation.Common.Routines.GetApplicationPath() + "\\" + RelativePath;
                if (Global.svrCommunication.AbortCommunication()) { return false; }

                filePath = appPath + "\\" + FileName;

                // Order of steps: overwrite check, existence check, then upload of the main file
                // and finally of its resource file.
                if (!OverWriteCurFile(FileName, appPath))
                {
                    return false;
                }

                if (!ValidateCurFile(filePath))
                {
                    return false;
                }

                // The file and its resource file share this stamp: a backslash followed by twelve
                // digits for day, month, four-digit year, hour in 12-hour form and minute.
                string relPath = @"\" + DateTime.Now.ToString("ddMMyyyyhhmm");

                opStatus = sendFileToServer(filePath, relPath);
                if (!opStatus)
                {
                    return false;
                }

                string taskRes = GetResourceFile(filePath);

                if (taskRes != string.Empty)
                {
                    // If the resource upload fails the whole call reports failure, even though the
                    // main file has already been sent.
                    opStatus = sendFileToServer(taskRes, relPath);
                }

                if (!opStatus)
                {
                    return false;
                }
                else { return true; }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
                return false;
            }
            finally
            {
                if (IsShowmessage)
                {
                    //Stop the Communication window
                    StopCommunicationScreen();

                    // After a successful upload the client record is fetched again and written to
                    // the encrypted file so the stored copy matches the server.
                    if (opStatus)
                    {
                        GetClientInformation();
                        EncryptSerialize(_Result.Value);
                        System.Windows.Forms.MessageBox.Show("File(s) are uploaded successfully.", UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }
                    else
                    {
                        if (_MissingFile == string.Empty)
                        {
                            System.Windows.Forms.MessageBox.Show("File(s) upload failed, please retry.", UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(_MissingFile, UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        }

                        _MissingFile = string.Empty;
                    }

                    //Wait for the Communication Window to close
                    WaitForCommCloseScreen();
                }
            }
        }

        /// <summary>
        /// This method is main method which is  used to upload taskfile (as select in listview), with show message or not as parm.
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="RelPath"></param>
        /// <param name="IsShowmessage"></param>
        /// <returns></returns>        
        public bool UploadFileToServer(System.Windows.Forms.ListView.SelectedListViewItemCollection lvwCollection, string RelativePath)
        {
            // Validation runs once for the folder before the loop, and one communication window
            // covers the whole batch. Items not accepted by IsFileInExtensionList are skipped and
            // leave retVal unchanged, so a selection with no accepted item ends as a failure.
            string relPath = string.Empty;
            bool retVal = false;

            if (lvwCollection == null) { return false; }
            if (lvwCollection.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("No file is selected in the client to upload! Please select and retry.", UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return false;
            }
            if (!IsValidClient(RelativePath, CommunicationOperartion.Upload))
            {
                return false;
            }
            else
            {
                // Start the Communication window
                StartCommunicationWindow();
            }

            try
            {
                foreach (System.Windows.Forms.ListViewItem item in lvwCollection)
                {
                    if (IsFileInExtensionList(RelativePath + @"\" + item.Text) == true)
                    {
                        retVal = UploadFileToServer(item.Text, RelativePath);
                        // The abort flag is consumed after each file, so an abort stops the batch
                        // once the current item is done.
                        if (Global.svrCommunication.AbortCommunication()) { retVal = false; }
                        if (!retVal) { break; }
                    }
                }
                return retVal;
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
                return false;
            }
            finally
            {
                //Stop the Communication window
                StopCommunicationScreen();

                // One summary message covers the batch; text left in _MissingFile by a missing
                // file takes precedence over the generic failure text.
                if (retVal)
                {
                    GetClientInformation();
                    EncryptSerialize(_Result.Value);
                    System.Windows.Forms.MessageBox.Show("File(s) are uploaded successfully.", UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                else
                {
                    if (_MissingFile == string.Empty)
                    {
                        System.Windows.Forms.MessageBox.Show("File(s) upload failed, please retry.", UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(_MissingFile, UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    }

                    _MissingFile = string.Empty;
                }

                //Wait for the Communication Window to close
                WaitForCommCloseScreen();
            }
        }

        /// <summary>
        /// This method is main method which is  used to download taskfile (as select in listview), with show message or not as parm.
        /// </summary>
        public bool DownloadFileFromServer(System.Windows.Forms.ListView.SelectedListViewItemCollection lvwCollection, string ServerPath)
        {
            // Each accepted item is downloaded with its Tag as the server file id, then its
            // resource file, named by GetResourceFile, with the same id. The first failure ends
            // the loop; the abort flag is checked only after a resource file download.
            string filePath = string.Empty;
            bool retVal = false;

            if (lvwCollection == null) { return false; }
            if (lvwCollection.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("No file is selected to download! Please select and retry.", UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return false;
            }
            if (!IsValidClient(ServerPath, CommunicationOperartion.Download))
            {
                return false;
            }
            else
            {
                // Start the Communication window
                StartCommunicationWindow();
            }

            try
            {
                foreach (System.Windows.Forms.ListViewItem item in lvwCollection)
                {
                    if (IsFileInExtensionList(ServerPath + @"\" + item.Text) == true)
                    {
                        retVal = false;
                        filePath = ServerPath + @"\" + item.Text;
                        retVal = DownloadFile(ServerPath, item.Text, item.Tag.ToString());

                        if (!retVal) { break; }

                        string taskResFile = GetResourceFile(filePath);

                        if (taskResFile != string.Empty)
                        {
                            string taskResFileOnly = System.IO.Path.GetFileName(taskResFile);
                            retVal = DownloadFile(ServerPath, taskResFileOnly, item.Tag.ToString());
                            if (Global.svrCommunication.AbortCommunication()) { retVal = false; }
                            if (!retVal) { break; }
                        }
                    }
                }
                return retVal;
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
                return false;
            }
            finally
            {
                //Stop the Communication window
                StopCommunicationScreen();

                if (retVal)
                {
                    System.Windows.Forms.MessageBox.Show("File(s) are downloaded successfully.", UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("File(s) download failed, please retry.", UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }

                //Wait for the Communication Window to close
                WaitForCommCloseScreen();
            }
        }

        /// <summary>
        /// This method is main method which is  used to delete local file.
        /// </summary>
        public bool DeleteFileFromClient(System.Windows.Forms.ListView.SelectedListViewItemCollection lvwCollection)
        {
            // Deletes on this machine only, with no server validation and no communication window.
            // The confirmation uses the first item's type for every item, and each item's Tag
            // holds its folder. A DeleteLocal failure rethrows into the catch here, so files
            // already deleted stay deleted and no success message appears.
            if (lvwCollection == null) { return false; }
            if (lvwCollection.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("No folder or file is selected to delete! Please select and retry.", UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return false;
            }

            try
            {
                string _FileType = GetFileType(lvwCollection[0].Text);
                DialogResult dialogResult = DialogResult.No;

                if (lvwCollection.Count == 1)
                {
                    dialogResult = System.Windows.Forms.MessageBox.Show(string.Format(DELETE_STRING, lvwCollection[0].Text, _FileType.ToLower()),
                        string.Format(STR_DELETE_TITLE, _FileType), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
                else if (lvwCollection.Count > 1)
                {
                    dialogResult = MessageBox.Show(string.Format(DELETE_MULTIPLE_STRING, _FileType.ToLower()),
                                string.Format(STR_DELETE_TITLE, _FileType), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }

                if (dialogResult == DialogResult.No)
                {
                    return false;
                }

                string strPath;
                foreach (System.Windows.Forms.ListViewItem item in lvwCollection)
                {
                    strPath = item.Tag.ToString() + @"\" + item.Text;

                    // The application root is removed before the extension filter, so the filter
                    // sees a path relative to that root.
                    if (IsFileInExtensionList(strPath.Replace(_ApplicationPath, string.Empty)) == true)
                    {
                        DeleteLocal(strPath, true);
                        if (Global.svrCommunication.AbortCommunication()) { return false; }
                    }
                }

                System.Windows.Forms.MessageBox.Show("File(s) are deleted successfully.", UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return true;

            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
                return false;
            }
        }

        /// <summary>
        /// This method is main method which is  used to delete file from server.
        /// </summary>
        public bool DeleteFileFromServer(System.Windows.Forms.ListView.SelectedListViewItemCollection lvwCollection, string ServerPath)
        {
            // Validation runs under the communication window, which is closed for the confirmation
            // box and reopened for the deletions.
            string fileId = string.Empty;
            string fileLocalPath = string.Empty;
            string fileName = string.Empty;
            string message = string.Empty;
            bool retVal = false;

            if (lvwCollection == null) { return false; }
            if (lvwCollection.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("No folder or file is selected to delete! Please select and retry.", UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return false;
            }

            // Start the Communication window
            StartCommunicationWindow();

            if (!IsValidClient(ServerPath, CommunicationOperartion.Delete))
            {
                StopCommunicationScreen();
                return false;
            }

            DialogResult dialogResult = DialogResult.No;
            string _FileType = GetFileType(lvwCollection[0].Text);
            StopCommunicationScreen();

            if (lvwCollection.Count == 1)
            {
                dialogResult = System.Windows.Forms.MessageBox.Show(string.Format(DELETE_STRING, lvwCollection[0].Text, _FileType.ToLower()),
                        string.Format(STR_DELETE_TITLE, _FileType), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            else if (lvwCollection.Count > 1)
            {
                dialogResult = MessageBox.Show(string.Format(DELETE_MULTIPLE_STRING, _FileType.ToLower()),
                            string.Format(STR_DELETE_TITLE, _FileType), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }

            if (dialogResult == DialogResult.No)
            {
                return false;
            }

            // Start the Communication window
            StartCommunicationWindow();

            try
            {
                foreach (System.Windows.Forms.ListViewItem item in lvwCollection)
                {
                    if (IsFileInExtensionList(ServerPath + @"\" + item.Text) == true)
                    {
                        fileName = item.Text;
                        fileId = item.Tag.ToString();
                        // The original id is copied before the call because fileId is passed by
                        // reference; the resource file is deleted with this saved copy.
                        fileLocalPath = fileId;

                        Global.Proxy.DeleteFile(Global.ClientInfo, ref fileId, ref fileName, ServerPath, out retVal, out message);

                        if (!retVal) { break; }

                        // The bare file name has no folder, so GetResourceFile returns just the
                        // resource name: a.mbot gives a.mres.
                        string taskResFile = GetResourceFile(fileName);

                        if (taskResFile != string.Empty)
                        {
                            Global.Proxy.DeleteFile(Global.ClientInfo, ref fileLocalPath, ref taskResFile, ServerPath, out retVal, out message);
                            if (Global.svrCommunication.AbortCommunication()) { retVal = false; }
                            if (!retVal) { break; }
                        }
                    }
                }
                return retVal;
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
                return false;
            }
            finally
            {
                //Stop the Communication window
                StopCommunicationScreen();

                if (retVal)
                {
                    System.Windows.Forms.MessageBox.Show("File(s) are deleted successfully.", UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("File(s) delete failed, please retry.", UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// This method will return if client has a create task permission.it will be usefull to enabled/disabled new taskres button.
        /// </summary>
        /// <returns></returns>
        public bool GetCreatePermission()
        {
            // Checked in order: the Bot product and IP-enabled setups may always create; then the
            // stored info is reloaded into Global.ClientInfo, a runtime client may not, and
            // without stored info only a trial version may. Online the server is asked; offline,
            // or if that call throws, the permission saved in the file is used.
            if (Automation.Common.Routines.GetProductType() == Automation.Common.Routines.ProductTypes.Bot)
            {
                return true;
            }

            if (Automation.Common.Routines.IsIPEnabled)
            {
                return true;
            }

            try
            {
                Global.ClientInfo = DecryptDeSerialize<ClientInfo>(Global.ClientConfigurationPath);

                if (Automation.Common.Routines.IsRuntimeClient())
                {
                    return false;
                }

                if (Global.ClientInfo == null)
                {
                    return Automation.Common.Routines.IsTrialVersion();
                }

                try
                {
                    if (Global.IsOnline == true)
                    {
                        return Global.Proxy.GetPermissions(Global.ClientInfo).Value.IsCreatePermitted;
                    }
                    else
                    {
                        return Global.ClientInfo.PermissionsGranted.IsCreatePermitted;
                    }
                }
                catch (Exception)
                {
                    return Global.ClientInfo.PermissionsGranted.IsCreatePermitted;
                }
            }
            catch (Exception ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.ServerCommunication, Automation.Common.Log.LogTypes.Exception, new System.Diagnostics.StackFrame(0).GetMethod().Name, string.Empty, ex);
                return false;
            }
        }

        /// <summary>
        /// This method is main method which is  used to download taskfile from server for compare perticular.
        /// </summary>
        public void CompareTaskFiles(string FileName, string ClientPath, string ServerPath)
        {
        }

        public bool AbortCommunication()
        {
            // Reading the flag also clears it and resets the cursor, so one abort request makes
            // exactly one call return true and later calls return false until the flag is set
            // again.
            if (Global.IsAbortCommunication)
            {
                Global.IsAbortCommunication = false;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                return true;
            }
            return false;
        }

        public bool ResetApplicationPath(string newPath)
        {
            // Needs readable settings, a reachable server and an online client; it fetches the
            // server's record and sends an update only when its application path differs from
            // newPath. Any exception returns false.
            try
            {
                if (!ReadServertSettings(false))
                {
                    return false;
                }
                if (!(Global.IsOnline)) { return false; }
                GetClientInformation();
                if (_Result.Value.ApplicationPath != newPath)
                {
                    _Result.Value.ApplicationPath = newPath;
                    Global.Proxy.ResetApplicatioPath(_Result.Value);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        internal static bool IsActiveDirectoryClient()
        {
            // Reads the stored file on each call; no stored info gives false.
            ClientInfo loginInfo = DecryptDeSerialize<ClientInfo>(Global.ClientConfigurationPath);

            if (loginInfo == null) return false;

            return (loginInfo.ClientAddType == ClientAddType.ActiveDirectory);
        }

        /// <summary>
        /// This method is main method which is  used to Load adaptor node from server side with server location and ser adaptor treenode as input parms.
        /// </summary>
        public void LoadAdaptors(string adaptorPath, System.Windows.Forms.TreeNode node)
        {
        }

        public bool IsCloudDashboardEventsEnabled()
        {
            // Feature switch read on each call; ProcessUserLogin uses it to decide whether to
            // fetch and save cloud settings after an auto login.
            return Automation.Util.Configuration.FeatureAvailability.IsCloudDashboardDataAnalyticsEnabled;
        }

        public Result_of_CloudSettings GetCloudSettings()
        {
            // Any failure returns a newly created result instead of throwing, so callers always
            // get an object.
            try
            {
                return Global.Proxy.GetCloudSettings();
            }
            catch (Exception)
            {
                //igonre 
            }

            return new Result_of_CloudSettings();
        }
        
        public void SaveCloudSettings(cmsServiceRef.Result_of_CloudSettings cloudSettingsResult)
        {
            // Ignored unless the reply succeeded. The dashboard flag is stored as text; for
            // BotRunner and Enterprise the server id also goes to that product's registry value
            // and the chatbot check runs, while other products store only the flag.
            if(cloudSettingsResult.IsSuccess)
            {
                string isCloudDashboardEventsEnabled = Convert.ToString(cloudSettingsResult.Value.IsCloudDashboardEventsEnabled);
                Automation.Util.Configuration.CloudFeatureConfiguration.SetValue(Automation.Util.Constants.ProductConfigurationKeys.CloudDashboardFeatureSectionName, Automation.Util.Constants.ProductConfigurationKeys.Setting.IsCloudDashboardDashboardFeatureEnabled, isCloudDashboardEventsEnabled);

                if (Automation.Common.Routines.GetProductType() == Automation.Common.Routines.ProductTypes.BotRunner)
                {
                    SaveServerId(Automation.Util.Constants.RegistryKeys.ApplicationAnalytics.BotServerId, cloudSettingsResult.Value.ServerId);
                    DoCloudSettingsFeatureChecks();
                }
                else if (Automation.Common.Routines.GetProductType() == Automation.Common.Routines.ProductTypes.Enterprise)
                {
                    SaveServerId(Automation.Util.Constants.RegistryKeys.ApplicationAnalytics.EnterpriseServerId, cloudSettingsResult.Value.ServerId);
                    DoCloudSettingsFeatureChecks();
                }
            }
        }

        private void SaveServerId(string key, string serverId)
        {
            // A null or empty id is ignored, leaving any earlier registry value and
            // application-context id in place; otherwise both receive the new id.
            if (!string.IsNullOrEmpty(serverId))
            {
                Automation.Util.CurrentUserRegistry.Write(key, serverId);

                ElveRo.RestService.AARestService.ApplicationContext.ServerId = serverId;
            }
        }

        //currently only IsChatbotEnabled is applicable disable it if CloudChatbotDashboard featrue disabled
        private void DoCloudSettingsFeatureChecks()
        {
            // Reads back the dashboard flag just saved, with the chatbot default used when it is
            // absent; unless the text parses as true, the chatbot setting is reset to its default
            // value. Text that bool.TryParse cannot read counts as false.
            string isChatbotEnabledString = Automation.Util.Configuration.CloudFeatureConfiguration.GetValue(Automation.Util.Constants.ProductConfigurationKeys.CloudDashboardFeatureSectionName, Automation.Util.Constants.ProductConfigurationKeys.Setting.IsCloudDashboardDashboardFeatureEnabled, Automation.Util.Constants.ProductConfigurationKeys.Setting.IsChatbotFeatureEnabled_DefaultValue);
            bool isChatbotDashboardEventsEnabled = false;
            bool.TryParse(isChatbotEnabledString, out isChatbotDashboardEventsEnabled);
            if (!isChatbotDashboardEventsEnabled)
            {
                Automation.Util.Configuration.CloudFeatureConfiguration.SetValue(Automation.Util.Constants.ProductConfigurationKeys.CloudDashboardFeatureSectionName, Automation.Util.Constants.ProductConfigurationKeys.Setting.IsChatbotFeatureEnabled, Automation.Util.Constants.ProductConfigurationKeys.Setting.IsChatbotFeatureEnabled_DefaultValue);
            }
        }
    }
}
