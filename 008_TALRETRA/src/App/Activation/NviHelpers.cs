/*
 * Provides static licensing entry points around LicenseEngine. Activation, deactivation, request,
 * verification and state queries each take LicenseEngine.SyncRoot and call LicenseEngine.Validate
 * with a different mix of flags and inputs. Their results come back through shared static fields:
 * LicenseMonitor.currentState, LicenseChecker.LastResponse and CryptoHelper.LastOutput. After
 * validating, GetLicenseState and the Activate methods run a one-time reflection scan and then
 * raise StatusChanged; if nothing has subscribed yet, a 2-second timer retries until a handler
 * exists, and NotifyTimeout does the same for TimeoutExpired. CryptoHelper adds CBC Rijndael with
 * LicenseEngine's key and IV plus an MD5 checksum, and every constructor calls
 * Startup.Bootstrapper.Initialize first.
 */
using System;
using System.Text;
using System.Web.Services;

namespace App.Activation
{
    /// <summary>
    /// All state is static; an instance does nothing beyond running the bootstrap in its
    /// constructor.
    /// </summary>
    internal class LicenseMonitor
    {
        internal delegate void StatusChangedHandler();
        public delegate void TimeoutHandler();


        /// <summary>
        /// Created once in the static constructor; GetLicenseState hands out this same object, and
        /// LicenseChecker changes its statuses through it.
        /// </summary>
        private static LicenseState currentState;

        /// <summary>
        /// When this or IsLicenseBlocked is true, GetLicenseState skips validation and the
        /// marked-method pass and returns currentState as it stands.
        /// </summary>
        internal static bool IsTrialExpired;
        internal static bool IsLicenseBlocked;
        /// <summary>
        /// Non-null only while a StatusChanged raise is waiting for its first subscriber; it fires
        /// every 2000 ms until one appears.
        /// </summary>
        internal static System.Threading.Timer statusTimer;
        internal static System.Threading.Timer expiryTimer;
        /// <summary>
        /// Set before the scan starts, so the reflection pass runs at most once per process even
        /// when it throws partway through.
        /// </summary>
        internal static bool markedMethodsInvoked;

        internal static event StatusChangedHandler StatusChanged;

        public static event TimeoutHandler TimeoutExpired;

        /// <summary>
        /// If a handler is attached, any pending retry timer is stopped and the event is raised at
        /// once; otherwise a timer fires after 2000 ms and then every 2000 ms. The null check keeps
        /// repeated calls without a subscriber from stacking timers.
        /// </summary>
        internal static void NotifyTimeout()
        {
            lock (LicenseEngine.SyncRoot)
            {
                if (TimeoutExpired != null)
                {
                    if (expiryTimer != null)
                    {
                        // Passing -1 for both due time and period (Timeout.Infinite) stops further
                        // callbacks; nulling the field lets a later NotifyTimeout create a fresh
                        // timer.
                        expiryTimer.Change(-1, -1);
                        expiryTimer = null;
                    }
                    TimeoutExpired.Invoke();
                }
                else
                {
                    if (expiryTimer == null)
                    {
                        expiryTimer = new System.Threading.Timer(new System.Threading.TimerCallback(LicenseMonitor.OnExpiryTimerElapsed), null, 2000, 2000);
                    }
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread under the same lock; the expiryTimer check means a callback
        /// already queued when NotifyTimeout raised directly finds null and does not raise a second
        /// time.
        /// </summary>
        internal static void OnExpiryTimerElapsed(object state)
        {
            lock (LicenseEngine.SyncRoot)
            {
                if (TimeoutExpired != null && expiryTimer != null)
                {
                    expiryTimer.Change(-1, -1);
                    expiryTimer = null;
                    TimeoutExpired.Invoke();
                }
            }
        }

        internal static void InvokeMarkedMethods()
        {
            // When this flag is set, the method returns before both the scan and the StatusChanged
            // raise.
            if (Resources2.StringTable.CheckFlag(2488))
            {
                return;
            }
            if (!LicenseMonitor.markedMethodsInvoked)
            {
                LicenseMonitor.markedMethodsInvoked = true;
                // An attribute counts as a marker only when its runtime type's full name equals
                // the first string and its Feature equals the second.
                string attributeTypeName = Resources2.StringTable.GetString(283908);
                string featureName = Resources2.StringTable.GetString(283988);
                // Any exception, including one thrown by an invoked method, ends the whole scan
                // silently; because the flag is already set, the scan is not retried.
                try
                {
                    // Every type in the assembly that contains the registered type is checked for
                    // a class-level marker.
                    System.Type[] types = System.Type.GetTypeFromHandle(TypeRegistry.TypeHandles.GetTypeHandle(33554793)).Assembly.GetTypes();
                    for (int typeIndex = 0; typeIndex < types.Length; typeIndex++)
                    {
                        object[] attributes = types[typeIndex].GetCustomAttributes(false);
                        bool isMarked = false;
                        for (int attributeIndex = 0; attributeIndex < attributes.Length; attributeIndex++)
                        {
                            // Because && short-circuits, the cast is evaluated only after the
                            // full-name match succeeds.
                            if (attributes[attributeIndex].GetType().FullName == attributeTypeName && ((System.Reflection.ObfuscationAttribute)attributes[attributeIndex]).Feature == featureName)
                            {
                                isMarked = true;
                                break;
                            }
                        }
                        if (isMarked)
                        {
                            // GetMethods() with no binding flags returns public methods only.
                            // Invoke with a null target and an empty argument array succeeds only
                            // for parameterless static methods; anything else throws into the
                            // catch.
                            System.Reflection.MethodInfo[] methods = types[typeIndex].GetMethods();
                            for (int methodIndex = 0; methodIndex < methods.Length; methodIndex++)
                            {
                                System.Reflection.MethodInfo method = methods[methodIndex];
                                attributes = method.GetCustomAttributes(false);
                                for (int attributeIndex = 0; attributeIndex < attributes.Length; attributeIndex++)
                                {
                                    if (attributes[attributeIndex].GetType().FullName == attributeTypeName && ((System.Reflection.ObfuscationAttribute)attributes[attributeIndex]).Feature == featureName)
                                    {
                                        method.Invoke(null, new object[0]);
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            // Uses the same raise-now-or-retry pattern as NotifyTimeout, here with StatusChanged
            // and statusTimer.
            lock (LicenseEngine.SyncRoot)
            {
                if (LicenseMonitor.StatusChanged != null)
                {
                    if (LicenseMonitor.statusTimer != null)
                    {
                        LicenseMonitor.statusTimer.Change(-1, -1);
                        LicenseMonitor.statusTimer = null;
                    }
                    LicenseMonitor.StatusChanged.Invoke();
                }
                else
                {
                    if (LicenseMonitor.statusTimer == null)
                    {
                        LicenseMonitor.statusTimer = new System.Threading.Timer(new System.Threading.TimerCallback(LicenseMonitor.OnStatusTimerElapsed), null, 2000, 2000);
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors OnExpiryTimerElapsed: the null check on statusTimer stops a queued callback from
        /// raising again after a direct raise.
        /// </summary>
        internal static void OnStatusTimerElapsed(object state)
        {
            lock (LicenseEngine.SyncRoot)
            {
                if (StatusChanged != null && statusTimer != null)
                {
                    statusTimer.Change(-1, -1);
                    statusTimer = null;
                    StatusChanged.Invoke();
                }
            }
        }

        /// <summary>
        /// Validation runs again on every call unless one of the two flags is set, so each call may
        /// also raise StatusChanged. Monitor locks are reentrant, so callers that already hold
        /// SyncRoot, such as LicenseChecker, can call this safely.
        /// </summary>
        public static LicenseState GetLicenseState()
        {
            LicenseState state;
            lock (LicenseEngine.SyncRoot)
            {
                if (!LicenseMonitor.IsTrialExpired && !LicenseMonitor.IsLicenseBlocked)
                {
                    // Passes no key, request string or data; compare ActivateWithKey, which sets
                    // the fifth flag and passes the key as the tenth argument.
                    new LicenseEngine().Validate(System.ComponentModel.LicenseManager.CurrentContext, System.Type.GetTypeFromHandle(TypeRegistry.TypeHandles.GetTypeHandle(33554826)), null, true, false, false, false, "", "", null, false, false, false);
                    LicenseMonitor.InvokeMarkedMethods();
                }
                state = LicenseMonitor.currentState;
            }
            return state;
        }

        /// <summary>
        /// Decodes the text with LicenseEngine.DecodeLicenseString and stores the resulting bytes
        /// through SaveLicense.
        /// </summary>
        public static void SaveEncryptedLicense(string licenseText)
        {
            LicenseMonitor.SaveLicense(LicenseEngine.DecodeLicenseString(licenseText));
        }

        /// <summary>
        /// Tries three stores, each with its failure swallowed: the license context's saved key as
        /// Base64, then the primary file path, then the fallback path. The fallback is tried only
        /// when the primary write throws, so a failure of both file writes goes unreported.
        /// </summary>
        public static void SaveLicense(byte[] licenseData)
        {
            try
            {
                System.ComponentModel.LicenseContext context = System.ComponentModel.LicenseManager.CurrentContext;
                if (context != null)
                {
                    context.SetSavedLicenseKey(System.Type.GetTypeFromHandle(TypeRegistry.TypeHandles.GetTypeHandle(33554785)), System.Convert.ToBase64String(licenseData));
                }
            }
            catch
            {
            }
            // The file name is resolved once and shared by the primary and fallback paths.
            string licenseFileName = LicenseEngine.ResolveLicenseFileName(Resources2.StringTable.GetString(284030));
            try
            {
                string primaryPath = LicenseEngine.GetPrimaryLicensePath(licenseFileName);
                LicenseEngine.WriteLicenseFile(primaryPath, licenseData);
            }
            catch (System.Exception)
            {
                try
                {
                    string fallbackPath = LicenseEngine.GetFallbackLicensePath(licenseFileName);
                    LicenseEngine.WriteLicenseFile(fallbackPath, licenseData);
                }
                catch
                {
                }
            }
        }

        public static byte[] GetLicenseData()
        {
            return LicenseEngine.LicenseData;
        }

        /// <summary>
        /// Sets the fifth flag and passes the key as the tenth argument, then runs the
        /// marked-method pass and the StatusChanged raise.
        /// </summary>
        public static void ActivateWithKey(string licenseKey)
        {
            lock (LicenseEngine.SyncRoot)
            {
                new LicenseEngine().Validate(System.ComponentModel.LicenseManager.CurrentContext, System.Type.GetTypeFromHandle(TypeRegistry.TypeHandles.GetTypeHandle(33554829)), null, true, true, false, false, "", licenseKey, null, false, false, false);
                LicenseMonitor.InvokeMarkedMethods();
            }
        }

        /// <summary>
        /// Same as ActivateWithKey except that the raw bytes go in the eleventh argument and the
        /// key slot stays empty.
        /// </summary>
        public static void ActivateWithData(byte[] licenseData)
        {
            lock (LicenseEngine.SyncRoot)
            {
                new LicenseEngine().Validate(System.ComponentModel.LicenseManager.CurrentContext, System.Type.GetTypeFromHandle(TypeRegistry.TypeHandles.GetTypeHandle(33554829)), null, true, true, false, false, "", "", licenseData, false, false, false);
                LicenseMonitor.InvokeMarkedMethods();
            }
        }

        public LicenseMonitor()
        {
            Startup.Bootstrapper.Initialize();
        }

        /// <summary>
        /// Runs before any static member is used; it bootstraps first, then resets the state, flags
        /// and timers.
        /// </summary>
        static LicenseMonitor()
        {
            Startup.Bootstrapper.Initialize();
            LicenseMonitor.currentState = new LicenseState();
            LicenseMonitor.IsTrialExpired = false;
            LicenseMonitor.IsLicenseBlocked = false;
            LicenseMonitor.statusTimer = null;
            LicenseMonitor.expiryTimer = null;
            LicenseMonitor.markedMethodsInvoked = false;
        }
    }
}

namespace App.Licensing
{
    internal class LicenseChecker
    {
        /// <summary>
        /// Reset to "" before each Validate in DeactivateLicense and CreateLicenseRequest and read
        /// back afterwards inside the same lock. The caller therefore gets only what that Validate
        /// call stored, or "" if it stored nothing.
        /// </summary>
        internal static string LastResponse;

        /// <summary>
        /// Both Show methods display a string-table message and always return false.
        /// </summary>
        public static bool ShowInvalidLicense()
        {
            LicenseEngine.ShowMessage(Resources2.StringTable.GetString(284864));
            return false;
        }

        public static bool ShowExpiredLicense()
        {
            LicenseEngine.ShowMessage(Resources2.StringTable.GetString(284996));
            return false;
        }

        /// <summary>
        /// Validates with a null context and the sixth flag set, then marks license, hardware and
        /// evaluation status as Deactivated. Each of the three GetLicenseState calls may itself run
        /// Validate and the marked-method pass again.
        /// </summary>
        public static string DeactivateLicense()
        {
            string response;
            lock (LicenseEngine.SyncRoot)
            {
                LicenseChecker.LastResponse = "";
                new LicenseEngine().Validate(null, System.Type.GetTypeFromHandle(TypeRegistry.TypeHandles.GetTypeHandle(33554829)), null, true, false, true, false, "", "", null, false, false, false);
                App.Activation.LicenseMonitor.GetLicenseState().SetLicenseStatus(IntelliLock.Licensing.LicenseStatus.Deactivated);
                App.Activation.LicenseMonitor.GetLicenseState().SetHardwareStatus(IntelliLock.Licensing.LicenseStatus.Deactivated);
                App.Activation.LicenseMonitor.GetLicenseState().SetEvaluationStatus(IntelliLock.Licensing.LicenseStatus.Deactivated);
                response = LicenseChecker.LastResponse;
            }
            return response;
        }

        /// <summary>
        /// Works like DeactivateLicense, but passes the string built by CreateRequestString from
        /// the six options as the ninth argument. All three statuses still end as Deactivated.
        /// </summary>
        public static string CreateLicenseRequest(bool firstOption, bool secondOption, bool thirdOption, bool fourthOption, bool fifthOption, bool sixthOption)
        {
            string response;
            lock (LicenseEngine.SyncRoot)
            {
                LicenseChecker.LastResponse = "";
                new LicenseEngine().Validate(null, System.Type.GetTypeFromHandle(TypeRegistry.TypeHandles.GetTypeHandle(33554829)), null, true, false, true, false, LicenseEngine.CreateRequestString(firstOption, secondOption, thirdOption, fourthOption, fifthOption, sixthOption), "", null, false, false, false);
                App.Activation.LicenseMonitor.GetLicenseState().SetLicenseStatus(IntelliLock.Licensing.LicenseStatus.Deactivated);
                App.Activation.LicenseMonitor.GetLicenseState().SetHardwareStatus(IntelliLock.Licensing.LicenseStatus.Deactivated);
                App.Activation.LicenseMonitor.GetLicenseState().SetEvaluationStatus(IntelliLock.Licensing.LicenseStatus.Deactivated);
                response = LicenseChecker.LastResponse;
            }
            return response;
        }

        /// <summary>
        /// Passes the code as the ninth argument with the seventh flag set. A non-null result sets
        /// all three statuses to Reactivated and returns true; a null result returns false and
        /// leaves the statuses unchanged.
        /// </summary>
        public static bool ReactivateLicense(string licenseCode)
        {
            lock (LicenseEngine.SyncRoot)
            {
                if (new LicenseEngine().Validate(null, System.Type.GetTypeFromHandle(TypeRegistry.TypeHandles.GetTypeHandle(33554829)), null, true, false, false, true, licenseCode, "", null, false, false, false) != null)
                {
                    App.Activation.LicenseMonitor.GetLicenseState().SetLicenseStatus(IntelliLock.Licensing.LicenseStatus.Reactivated);
                    App.Activation.LicenseMonitor.GetLicenseState().SetHardwareStatus(IntelliLock.Licensing.LicenseStatus.Reactivated);
                    App.Activation.LicenseMonitor.GetLicenseState().SetEvaluationStatus(IntelliLock.Licensing.LicenseStatus.Reactivated);
                    return true;
                }
                return false;
            }
        }

        public LicenseChecker()
        {
            Startup.Bootstrapper.Initialize();
        }

        static LicenseChecker()
        {
            Startup.Bootstrapper.Initialize();
            LicenseChecker.LastResponse = "";
        }
    }
}

namespace App.Cryptography
{
    internal class CryptoHelper
    {
        /// <summary>
        /// Reset to an empty array on each ProcessLicenseData call, so a caller gets an empty array
        /// rather than null when Validate stores nothing.
        /// </summary>
        internal static byte[] LastOutput;

        /// <summary>
        /// Sets the twelfth flag; a non-null result from Validate means the data passed.
        /// </summary>
        public static bool VerifyLicense(byte[] licenseData)
        {
            lock (LicenseEngine.SyncRoot)
            {
                if (new LicenseEngine().Validate(null, System.Type.GetTypeFromHandle(TypeRegistry.TypeHandles.GetTypeHandle(33554829)), null, true, false, false, false, "", "", licenseData, false, true, false) != null)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Sets the last flag and returns whatever Validate left in LastOutput.
        /// </summary>
        public static byte[] ProcessLicenseData(byte[] licenseData)
        {
            CryptoHelper.LastOutput = new byte[0];
            lock (LicenseEngine.SyncRoot)
            {
                new LicenseEngine().Validate(null, System.Type.GetTypeFromHandle(TypeRegistry.TypeHandles.GetTypeHandle(33554829)), null, true, false, false, false, "", "", licenseData, false, false, true);
            }
            return CryptoHelper.LastOutput;
        }

        /// <summary>
        /// RijndaelManaged defaults to a 128-bit block and PKCS7 padding, so the output is the next
        /// multiple of 16 above the input length: 20 bytes give 32, and 16 bytes also give 32.
        /// Exceptions propagate, unlike in DecryptData.
        /// </summary>
        public static byte[] EncryptData(byte[] data)
        {
            byte[] result = data;
            byte[] input = result;
            System.Security.Cryptography.RijndaelManaged rijndael;
            System.Security.Cryptography.ICryptoTransform encryptor;
            System.IO.MemoryStream memoryStream;
            System.Security.Cryptography.CryptoStream cryptoStream;
            rijndael = new System.Security.Cryptography.RijndaelManaged();
            rijndael.Mode = System.Security.Cryptography.CipherMode.CBC;
            encryptor = rijndael.CreateEncryptor(LicenseEngine.Key, LicenseEngine.IV);
            memoryStream = new System.IO.MemoryStream();
            cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, encryptor, System.Security.Cryptography.CryptoStreamMode.Write);
            cryptoStream.Write(input, 0, input.Length);
            // Writes the padded final block; without it, ToArray would miss the last 16 bytes.
            cryptoStream.FlushFinalBlock();
            result = memoryStream.ToArray();
            memoryStream.Close();
            return result;
        }

        /// <summary>
        /// Reverses EncryptData with the same key and IV, so a 32-byte ciphertext of a 20-byte
        /// input returns 20 bytes. A wrong key, bad padding or a length that is not a multiple of
        /// 16 makes it return null.
        /// </summary>
        public static byte[] DecryptData(byte[] data)
        {
            try
            {
                byte[] input = data;
                System.Security.Cryptography.RijndaelManaged rijndael;
                System.Security.Cryptography.ICryptoTransform decryptor;
                System.IO.MemoryStream memoryStream;
                System.Security.Cryptography.CryptoStream cryptoStream;
                rijndael = new System.Security.Cryptography.RijndaelManaged();
                rijndael.Mode = System.Security.Cryptography.CipherMode.CBC;
                decryptor = rijndael.CreateDecryptor(LicenseEngine.Key, LicenseEngine.IV);
                memoryStream = new System.IO.MemoryStream();
                cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, decryptor, System.Security.Cryptography.CryptoStreamMode.Write);
                cryptoStream.Write(input, 0, input.Length);
                cryptoStream.FlushFinalBlock();
                byte[] result = memoryStream.ToArray();
                memoryStream.Close();
                cryptoStream.Close();
                return result;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the 16-byte MD5 hash of the string-table entry supplied by GetChecksumSource.
        /// </summary>
        public static byte[] ComputeChecksum()
        {
            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] hash = md5.ComputeHash(CryptoHelper.GetChecksumSource());
            return hash;
        }

        internal static byte[] GetChecksumSource()
        {
            // Encoding.Unicode is UTF-16 little-endian, so each character contributes two bytes to
            // the hash input.
            return System.Text.Encoding.Unicode.GetBytes(Resources2.StringTable.GetString(285128));
        }

        public CryptoHelper()
        {
            Startup.Bootstrapper.Initialize();
        }

        static CryptoHelper()
        {
            Startup.Bootstrapper.Initialize();
            CryptoHelper.LastOutput = new byte[0];
        }
    }
}

namespace App.Encryption
{
    internal class CipherFacade
    {
        /// <summary>
        /// A new SymmetricCipher keyed by the password is built on every call, so no cipher state
        /// is kept between calls.
        /// </summary>
        public static byte[] EncryptWithPassword(string password, byte[] data)
        {
            LicenseEngine.SymmetricCipher cipher;
            cipher = new LicenseEngine.SymmetricCipher(password);
            return cipher.Encrypt(data);
        }

        public CipherFacade()
        {
            Startup.Bootstrapper.Initialize();
        }
    }
}
