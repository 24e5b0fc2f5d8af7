/*
 * Provides small static forwarders, a table of label strings, a license record that round-trips
 * through encrypted text, and a bag of license settings. Each forwarder casts its object arguments
 * to a concrete type such as LicenseClient, a tracker, Process, SymmetricAlgorithm or a stream,
 * then makes one call, so callers can pass untyped values. LicenseCipher builds a text of
 * alternating label and value tokens from its fields, encodes it as UTF-16, encrypts it with
 * Rijndael in CBC mode and returns Base64. DecryptLicense reverses those steps and matches each
 * label against LicenseConstants, which must be loaded first; its static constructor handles that
 * on first use. LicenseSettings only holds state and has no behavior here.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Security;
using System.Windows.Forms;
using System.Collections;
using Licensing;
using Automation;
using System.Net.NetworkInformation;

namespace Licensing
{
  internal partial class ActivatingLicenseProvider : LicenseProvider
  {

  /// <summary>
  /// Casts e to LicenseClient and g to string; an object of another type throws
  /// InvalidCastException, and a null g is passed on as a null string.
  /// </summary>
  internal static void SetLicenseServer(object e, object g)
  {
    ((LicenseClient)e).LicenseServer = (string)g;
  }

  internal static void SetFloatingLicense(object e, bool g)
  {
    ((LicenseClient)e).FloatingLicense = g;
  }

  /// <summary>
  /// Passes the string to the client's own method rather than to a property, so any effect depends
  /// on that method.
  /// </summary>
  internal static void RegisterLicenseServer(object e, object g)
  {
    ((LicenseClient)e).egIGMpxJvC((string)g);
  }

  internal static void SetHardwareId(object e, object g)
  {
    ((LicenseClient)e).HardwareID = (string)g;
  }

  internal static void SetOfflineMode(object e, bool g)
  {
    ((LicenseClient)e).emkIQp7wrR(g);
  }

  internal static void SetAutoActivate(object e, bool g)
  {
    ((LicenseClient)e).eL5Ikt22oW(g);
  }

  internal static void SetTrialMode(object e, bool g)
  {
    ((LicenseClient)e).eiVIvueued(g);
  }

  internal static void SetStrictCheck(object e, bool g)
  {
    ((LicenseClient)e).eZ7IrPTOuH(g);
  }

  internal static void SetSilentMode(object e, bool g)
  {
    ((LicenseClient)e).ePMIfuLyei(g);
  }

  internal static void SetCheckOnStart(object e, bool g)
  {
    ((LicenseClient)e).eNsIiJFxXW(g);
  }

  internal static void SetVerbose(object e, bool g)
  {
    ((LicenseClient)e).eEwIJQewT7(g);
  }

  /// <summary>
  /// Forwards the int unchanged; no range check is done here, so zero or negative counts reach the
  /// client as given.
  /// </summary>
  internal static void SetRetryCount(object e, int g)
  {
    ((LicenseClient)e).eoZIpnijMQ(g);
  }

  internal static void SetPersistent(object e, bool g)
  {
    ((LicenseClient)e).eDjI6DY57C(g);
  }

  /// <summary>
  /// Stops the validation timer passed in; the argument must be a ValidationTimer2 or the cast
  /// throws.
  /// </summary>
  internal static void RunLicenseCheck(object e)
  {
    ((ActivatingLicenseProvider.ValidationTimer2)e).StopValidation();
  }

  internal static void PerformActivation(object e)
  {
    ((ActivatingLicenseProvider.ExpiryHandler)e).StopExpiry();
  }

  internal static void PerformDeactivation(object e)
  {
    ((ActivatingLicenseProvider.UsageCounterTracker)e).StopUsage();
  }

  internal static void PerformReset(object e)
  {
    ((ActivatingLicenseProvider.DailyUsageTracker)e).StopDailyUsage();
  }

  internal static object GetProcessName(object e)
  {
    // Returns the process's name without the path or extension, boxed as object.
    return ((System.Diagnostics.Process)e).ProcessName;
  }

  internal static object FindProcessesByName(object e)
  {
    // Looks only on the local machine; if no process matches, the result is an empty Process
    // array, not null.
    return System.Diagnostics.Process.GetProcessesByName((string)e);
  }

  internal static int AbsoluteValue(int e)
  {
    // Math.Abs throws OverflowException for int.MinValue, because its positive value does not fit
    // in an int.
    return System.Math.Abs(e);
  }

  internal static int CompareDates(System.DateTime e, System.DateTime g)
  {
    // Negative if e is earlier, zero if both are equal, positive if e is later; ticks are
    // compared, so time of day counts.
    return System.DateTime.Compare(e, g);
  }

  internal static bool IsOnOrAfter(System.DateTime e, System.DateTime g)
  {
    // Includes equality, so a date equal to g counts as on or after.
    return e >= g;
  }

  /// <summary>
  /// A constant result with no inputs; IsTrueFlag below returns the same value.
  /// </summary>
  internal static bool IsAlwaysTrue()
  {
    return true;
  }

  internal static bool IsAlwaysFalse()
  {
    return false;
  }

  internal static void SetCipherMode2(object e, System.Security.Cryptography.CipherMode g)
  {
    ((System.Security.Cryptography.SymmetricAlgorithm)e).Mode = g;
  }

  internal static object CreateEncryptor2(object e, object g, object m)
  {
    // Key g and IV m must have lengths the algorithm accepts, or CreateEncryptor throws
    // CryptographicException.
    return ((System.Security.Cryptography.SymmetricAlgorithm)e).CreateEncryptor((byte[])g, (byte[])m);
  }

  internal static object GetUnicodeEncoding2()
  {
    // Unicode here is UTF-16 little-endian, the same encoding LicenseCipher uses for its
    // plaintext.
    return System.Text.Encoding.Unicode;
  }

  internal static object GetBytes2(object e, object g)
  {
    return ((System.Text.Encoding)e).GetBytes((string)g);
  }

  internal static void WriteBytes(object e, object g, int m, int p)
  {
    ((System.IO.Stream)e).Write((byte[])g, m, p);
  }

  /// <summary>
  /// Writes the final padded block; any bytes written after this call are not encrypted.
  /// </summary>
  internal static void FlushCryptoStream(object e)
  {
    ((System.Security.Cryptography.CryptoStream)e).FlushFinalBlock();
  }

  internal static object ToByteArray(object e)
  {
    // Copies the whole stream contents whatever the current position, so it also works after the
    // stream is closed.
    return ((System.IO.MemoryStream)e).ToArray();
  }

  internal static void CloseStream2(object e)
  {
    ((System.IO.Stream)e).Close();
  }

  internal static object ToBase64String(object e)
  {
    return System.Convert.ToBase64String((byte[])e);
  }

  internal static bool IsTrueFlag()
  {
    return true;
  }

  internal static bool IsFalseFlag()
  {
    return false;
  }

  internal class LicenseConstants
  {
  /// <summary>
  /// Runs once, before the first access to any member of this class, so every label is set before
  /// DecryptLicense compares against it. Each label is resolved by an integer index given to the
  /// string decoder; the index values are kept as they stand.
  /// </summary>
  static LicenseConstants()
  {
    LabelHardwareId = Strings.PayloadUnpacker.eRyctNKCYc(5660);
    LabelCustomer = Strings.PayloadUnpacker.eRyctNKCYc(5706);
    LabelProduct = Strings.PayloadUnpacker.eRyctNKCYc(5722);
    LabelEdition = Strings.PayloadUnpacker.eRyctNKCYc(5772);
    LabelCreated = Strings.PayloadUnpacker.eRyctNKCYc(5812);
    LabelIssuer = Strings.PayloadUnpacker.eRyctNKCYc(5844);
    LabelVersion = Strings.PayloadUnpacker.eRyctNKCYc(5882);
    LabelNotes = Strings.PayloadUnpacker.eRyctNKCYc(5924);
    LabelSerial = Strings.PayloadUnpacker.eRyctNKCYc(5966);
    LabelMaxUsers = Strings.PayloadUnpacker.eRyctNKCYc(6004);
    LabelTrialDays = Strings.PayloadUnpacker.eRyctNKCYc(6042);
    LabelSupport = Strings.PayloadUnpacker.eRyctNKCYc(6088);
    LabelModules = Strings.PayloadUnpacker.eRyctNKCYc(6122);
    LabelGroup = Strings.PayloadUnpacker.eRyctNKCYc(6184);
    LabelFeatures = Strings.PayloadUnpacker.eRyctNKCYc(6216);
    LabelChannel = Strings.PayloadUnpacker.eRyctNKCYc(6242);
    LabelBuild = Strings.PayloadUnpacker.eRyctNKCYc(6272);
    LabelTier = Strings.PayloadUnpacker.eRyctNKCYc(6296);
    LabelPartner = Strings.PayloadUnpacker.eRyctNKCYc(6334);
    LabelLocale = Strings.PayloadUnpacker.eRyctNKCYc(6366);
    LabelTimezone = Strings.PayloadUnpacker.eRyctNKCYc(6408);
    LabelDevice = Strings.PayloadUnpacker.eRyctNKCYc(6444);
    LabelSeat = Strings.PayloadUnpacker.eRyctNKCYc(6482);
    LabelCheck = Strings.PayloadUnpacker.eRyctNKCYc(6516);
    LabelSalt = Strings.PayloadUnpacker.eRyctNKCYc(6552);
    LabelIssueDay = Strings.PayloadUnpacker.eRyctNKCYc(6580);
    LabelExpiryDay = Strings.PayloadUnpacker.eRyctNKCYc(6586);
    LabelRevision = Strings.PayloadUnpacker.eRyctNKCYc(6592);
    LabelTrialCount = Strings.PayloadUnpacker.eRyctNKCYc(6598);
    LabelChecksum = Strings.PayloadUnpacker.eRyctNKCYc(6604);
    LabelIssuedDate = Strings.PayloadUnpacker.eRyctNKCYc(6610);
    LabelExpiryDate = Strings.PayloadUnpacker.eRyctNKCYc(6616);
    LabelNotesField = Strings.PayloadUnpacker.eRyctNKCYc(6622);
    LabelLastCheckDate = Strings.PayloadUnpacker.eRyctNKCYc(6628);
    LabelIsActive = Strings.PayloadUnpacker.eRyctNKCYc(6634);
    LabelSeparator = Strings.PayloadUnpacker.eRyctNKCYc(6640);
    LabelSuffix = Strings.PayloadUnpacker.eRyctNKCYc(6648);
  }

  internal static string LabelHardwareId;

  internal static string LabelCustomer;

  internal static string LabelProduct;

  internal static string LabelEdition;

  internal static string LabelCreated;

  internal static string LabelIssuer;

  internal static string LabelVersion;

  internal static string LabelNotes;

  internal static string LabelSerial;

  internal static string LabelMaxUsers;

  internal static string LabelTrialDays;

  internal static string LabelSupport;

  internal static string LabelModules;

  internal static string LabelGroup;

  internal static string LabelFeatures;

  internal static string LabelChannel;

  internal static string LabelBuild;

  internal static string LabelTier;

  internal static string LabelPartner;

  internal static string LabelLocale;

  internal static string LabelTimezone;

  internal static string LabelDevice;

  internal static string LabelSeat;

  internal static string LabelCheck;

  internal static string LabelSalt;

  internal static string LabelIssueDay;

  internal static string LabelExpiryDay;

  internal static string LabelRevision;

  internal static string LabelTrialCount;

  internal static string LabelChecksum;

  internal static string LabelIssuedDate;

  internal static string LabelExpiryDate;

  internal static string LabelNotesField;

  internal static string LabelLastCheckDate;

  internal static string LabelIsActive;

  internal static string LabelSeparator;

  internal static string LabelSuffix;

  /// <summary>
  /// Built from the platform's separator, for example a backslash on each side of the folder name
  /// on Windows.
  /// </summary>
  internal static string LicenseFolder = System.IO.Path.DirectorySeparatorChar + "Licensing" + System.IO.Path.DirectorySeparatorChar;

  /// <summary>
  /// A literal placeholder token kept in code rather than decoded at runtime.
  /// </summary>
  internal static string LabelDaysUsed = "%DaysUsed%";

  }

  internal class LicenseCipher
  {
  /// <summary>
  /// IssuedDate and ExpiryDate start as today's date with the time part at midnight, and
  /// LastCheckDate as a fixed far-past value. Notes starts empty, so AppendValue takes its string
  /// branch instead of throwing on null. Any field DecryptLicense does not find keeps these
  /// defaults.
  /// </summary>
  public LicenseCipher()
  {
    IssuedDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
    ExpiryDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
    LastCheckDate = new DateTime(1700, 1, 1);
    Revision = 1;
    Notes = "";
    IsActive = true;
    buffer = "";
  }

  /// <summary>
  /// Decrypts Base64 text e using key g and IV m, then fills fields from the label and value pairs
  /// it finds.
  /// </summary>
  internal bool DecryptLicense(string e, byte[] g, byte[] m)
  {
    // Base64 decoding, key setup and decryption run before the try block, so their exceptions
    // reach the caller instead of producing a false result.
    byte[] p = System.Convert.FromBase64String(e);
    System.Security.Cryptography.RijndaelManaged q = new System.Security.Cryptography.RijndaelManaged();
    q.Mode = System.Security.Cryptography.CipherMode.CBC;
    System.Security.Cryptography.ICryptoTransform r = q.CreateDecryptor(g, m);
    System.IO.MemoryStream s = new System.IO.MemoryStream();
    System.Security.Cryptography.CryptoStream t = new System.Security.Cryptography.CryptoStream((System.IO.Stream)s, r, System.Security.Cryptography.CryptoStreamMode.Write);
    t.Write(p, 0, p.Length);
    t.FlushFinalBlock();
    byte[] u = s.ToArray();
    s.Close();
    t.Close();
    e = System.Text.Encoding.Unicode.GetString(u, 0, u.Length);
    string[] v;
    try
    {
      // Tokens are read as pairs: even index is a label, odd index is its value. With 5 tokens,
      // 5/2 = 2 pairs are read (tokens 0 to 3), and the odd last token is ignored.
      v = e.Split(new char[] { '|' });
      for (int w = 0;w < v.Length / 2; w++)
      {
        // Unknown labels are skipped. A repeated label is assigned again, so its last value wins.
        // Any parse failure in a value jumps to the catch, and fields set earlier in the loop keep
        // their new values.
        if (v[w * 2] == ActivatingLicenseProvider.LicenseConstants.LabelIssueDay)
        DaysValid = ParseInt(v[w * 2 + 1]);
        else if (v[w * 2] == ActivatingLicenseProvider.LicenseConstants.LabelExpiryDay)
        MaxUsers = ParseInt(v[w * 2 + 1]);
        else if (v[w * 2] == ActivatingLicenseProvider.LicenseConstants.LabelRevision)
        Revision = ParseInt(v[w * 2 + 1]);
        else if (v[w * 2] == ActivatingLicenseProvider.LicenseConstants.LabelTrialCount)
        TrialDays = ParseInt(v[w * 2 + 1]);
        else if (v[w * 2] == ActivatingLicenseProvider.LicenseConstants.LabelChecksum)
        Checksum = ParseULong(v[w * 2 + 1]);
        else if (v[w * 2] == ActivatingLicenseProvider.LicenseConstants.LabelIssuedDate)
        IssuedDate = ParseDate(v[w * 2 + 1]);
        else if (v[w * 2] == ActivatingLicenseProvider.LicenseConstants.LabelExpiryDate)
        ExpiryDate = ParseDate(v[w * 2 + 1]);
        else if (v[w * 2] == ActivatingLicenseProvider.LicenseConstants.LabelLastCheckDate)
        LastCheckDate = ParseDate(v[w * 2 + 1]);
        else if (v[w * 2] == ActivatingLicenseProvider.LicenseConstants.LabelIsActive)
        IsActive = ParseBool(v[w * 2 + 1]);
        else if (v[w * 2] == ActivatingLicenseProvider.LicenseConstants.LabelNotesField)
        Notes = v[w * 2 + 1];
      }
    }
    catch
    {
      // The record may already be partly filled at this point, because fields are assigned as the
      // loop goes.
      return false;
    }
    return true;
  }

  internal bool ParseBool(string e)
  {
    // Only an exact, case-sensitive match with the decoded token gives true; any other text,
    // including null, gives false.
    if (e == Strings.PayloadUnpacker.eRyctNKCYc(6654))
    {
      return true;
    }
    return false;
  }

  internal int ParseInt(string e)
  {
    // Convert.ToInt32 returns 0 for null and throws FormatException or OverflowException for
    // non-numeric or out-of-range text.
    return System.Convert.ToInt32(e);
  }

  internal ulong ParseULong(string e)
  {
    return System.Convert.ToUInt64(e);
  }

  internal DateTime ParseDate(string e)
  {
    // Expects at least 8 characters: 4 for year, then 2 for month, then 2 for day. Shorter input
    // throws ArgumentOutOfRangeException. Digits such as 12345678 give month 56, so the DateTime
    // constructor throws; inside DecryptLicense either case makes it return false.
    string g = e.Substring(0, 4);
    string m = e.Substring(4, 2);
    string p = e.Substring(6, 2);
    return new DateTime(System.Convert.ToInt32(g), System.Convert.ToInt32(m), System.Convert.ToInt32(p));
  }

  /// <summary>
  /// Key e and IV g are used in the same order DecryptLicense expects. The labels are written in a
  /// fixed order, but DecryptLicense matches by label, not by position. DaysUsed is not written.
  /// </summary>
  internal string EncryptLicense(byte[] e, byte[] g)
  {
    // Clearing the buffer first makes AppendSeparated leave out the leading separator for the
    // first label.
    buffer = "";
    AppendSeparated(ActivatingLicenseProvider.LicenseConstants.LabelIssueDay);
    AppendValue((object)DaysValid);
    AppendSeparated(ActivatingLicenseProvider.LicenseConstants.LabelExpiryDay);
    AppendValue((object)MaxUsers);
    AppendSeparated(ActivatingLicenseProvider.LicenseConstants.LabelRevision);
    AppendValue((object)Revision);
    AppendSeparated(ActivatingLicenseProvider.LicenseConstants.LabelTrialCount);
    AppendValue((object)TrialDays);
    AppendSeparated(ActivatingLicenseProvider.LicenseConstants.LabelChecksum);
    AppendValue((object)Checksum);
    AppendSeparated(ActivatingLicenseProvider.LicenseConstants.LabelIssuedDate);
    AppendValue((object)IssuedDate);
    AppendSeparated(ActivatingLicenseProvider.LicenseConstants.LabelExpiryDate);
    AppendValue((object)ExpiryDate);
    AppendSeparated(ActivatingLicenseProvider.LicenseConstants.LabelLastCheckDate);
    AppendValue((object)LastCheckDate);
    AppendSeparated(ActivatingLicenseProvider.LicenseConstants.LabelIsActive);
    AppendValue((object)IsActive);
    AppendSeparated(ActivatingLicenseProvider.LicenseConstants.LabelNotesField);
    AppendValue(Notes);
    byte[] m = System.Text.Encoding.Unicode.GetBytes(buffer);
    System.Security.Cryptography.RijndaelManaged p = new System.Security.Cryptography.RijndaelManaged();
    p.Mode = System.Security.Cryptography.CipherMode.CBC;
    System.Security.Cryptography.ICryptoTransform q = p.CreateEncryptor(e, g);
    System.IO.MemoryStream r = new System.IO.MemoryStream();
    System.Security.Cryptography.CryptoStream s = new System.Security.Cryptography.CryptoStream((System.IO.Stream)r, q, System.Security.Cryptography.CryptoStreamMode.Write);
    s.Write(m, 0, m.Length);
    s.FlushFinalBlock();
    byte[] t = r.ToArray();
    r.Close();
    s.Close();
    // The buffer is reused to hold the Base64 result, so it no longer holds plaintext after this
    // returns.
    buffer = System.Convert.ToBase64String(t);
    return buffer;
  }

  internal void AppendSeparated(string e)
  {
    // The separator goes in only between tokens, so the first label is not preceded by one.
    if (buffer.Length > 0)
    {
      buffer += Strings.PayloadUnpacker.eRyctNKCYc(6660);
    }
    buffer += e;
  }

  internal void AppendValue(object e)
  {
    // A separator is always written before the value, which places every value right after its
    // label.
    buffer += Strings.PayloadUnpacker.eRyctNKCYc(6666);
    if (e is int)
    {
      buffer += ((int)e).ToString();
      return;
    }
    if (e is System.DateTime)
    {
      // Year, month and day are each formatted separately and joined with nothing between them,
      // giving the fixed-width shape that ParseDate cuts apart by position.
      buffer = buffer + ((System.DateTime)e).Year.ToString(Strings.PayloadUnpacker.eRyctNKCYc(6672)) + ((System.DateTime)e).Month.ToString(Strings.PayloadUnpacker.eRyctNKCYc(6680)) + ((System.DateTime)e).Day.ToString(Strings.PayloadUnpacker.eRyctNKCYc(6688));
      return;
    }
    if (e is ulong)
    {
      buffer += ((ulong)e).ToString();
      return;
    }
    if (e is string)
    {
      buffer += e.ToString();
      return;
    }
    // True and false are written as two fixed decoded tokens; reading relies on ParseBool matching
    // the token for true.
    if (e is bool)
    {
      if ((bool)e)
      {
        buffer += Strings.PayloadUnpacker.eRyctNKCYc(6696);
        return;
      }
      else
      {
        buffer += Strings.PayloadUnpacker.eRyctNKCYc(6702);
        return;
      }
    }
    // Reached for null and for any type not checked above, such as long or double; a null Notes
    // would end up here, because null is not a string.
    throw new System.Exception(Strings.PayloadUnpacker.eRyctNKCYc(6708));
  }

  internal DateTime IssuedDate;

  internal DateTime ExpiryDate;

  internal DateTime LastCheckDate;

  internal int DaysValid;

  internal int MaxUsers;

  internal int Revision;

  internal ulong Checksum;

  internal int TrialDays;

  internal string Notes;

  internal bool IsActive;

  /// <summary>
  /// Neither EncryptLicense nor DecryptLicense reads or writes this field.
  /// </summary>
  internal int DaysUsed;

  /// <summary>
  /// Shared working text between EncryptLicense and the two Append methods; it holds plaintext
  /// while the record is built and ciphertext afterward.
  /// </summary>
  private string buffer;

  }

  private partial class LicenseSettings
  {
  internal bool IsLocked;

  internal bool AllowOffline;

  internal bool AllowRoaming;

  internal bool AutoRenew;

  internal bool UseSecureStore;

  internal string ContactEmail;

  internal bool IsEvaluation;

  internal bool RequireNetwork;

  internal bool AllowTransfer;

  internal bool CanPrint;

  internal bool ShowBanner;

  internal bool LogUsage;

  internal bool NotifyExpiry;

  internal bool IsSuspended;

  internal string ProductName;

  internal bool AllowCloning;

  internal bool AllowDebug;

  internal bool ForceUpdate;

  internal string Region;

  internal bool IsPremium;

  internal int GraceDays;

  internal string ServerUrl;

  internal int PollInterval;

  internal int MaxSessions;

  internal bool IsTimedOut;

  internal bool IsCached;

  internal int RetryCount;

  internal bool IsVerified;

  internal DateTime LastVerified;

  internal bool IsRevoked;

  internal int Priority;

  internal bool IsBeta;

  internal int BuildNumber;

  internal bool IsOem;

  internal int TimeoutSeconds;

  internal bool IsNetworked;

  internal int Threshold;

  internal bool IsDemo;

  internal bool IsEnterprise;

  internal bool IsLegacy;

  internal bool AllowTelemetry;

  internal bool IsReadOnly;

  internal string Customer;

  /// <summary>
  /// Declared without an initializer, so it stays null until something assigns it; the same holds
  /// for Properties.
  /// </summary>
  internal ArrayList Modules;

  internal bool IsSigned;

  internal bool IsTampered;

  internal bool IsPortable;

  internal bool IsHidden;

  internal bool IsExtended;

  internal bool AllowDowngrade;

  internal bool IsBlocked;

  internal bool IsWhitelisted;

  internal bool IsPrepaid;

  internal bool IsSubscription;

  internal bool IsTrialExpired;

  internal bool IsUpgrade;

  internal string KeyHash;

  internal string MachineName;

  internal string UserName;

  internal string OsVersion;

  internal string ClientVersion;

  internal string ProcessorId;

  internal string BiosSerial;

  internal string MacAddress;

  internal string DiskSerial;

  internal string Salt;

  internal string Token;

  internal string Nonce;

  internal string Signature;

  internal Hashtable Properties;
  }
  }
}
