/*
 * Gives the partial CipherLicenseProvider class a flat set of static forwarders. Each one takes
 * loosely typed arguments, casts them to their real types and makes one call, property access or
 * operator into the framework, the registry, the file system, the license context or the class's
 * own helpers. Callers can hold strings, streams, keys and holders as object, so a value of the
 * wrong runtime type fails here with an InvalidCastException rather than at the caller. None of
 * the methods keeps state between calls or needs another to run first. Every one is marked
 * NoInlining so it stays a distinct frame on the call stack.
 */
using System.Collections;using System.Collections.Generic;using System.ComponentModel;using System.Diagnostics;using System.Runtime.InteropServices;using System.Runtime.CompilerServices;using System.Security.Cryptography;using System.Text.RegularExpressions;using System.Windows.Forms;using System.Xml;
using System.Security.Permissions;using System.Security;using System.Configuration;using System;using System.Threading;using System.Reflection;using System.Runtime.Serialization;using System.Collections.ObjectModel;using System.Security.Principal;using System.Text;using System.Globalization;using System.Collections.Specialized;using System.Net;using System.Web;using System.Web.Services;using System.ComponentModel.Design.Serialization;
using System.Net.Security;
using System.Runtime;
using System.Runtime.Versioning;using System.Xml.Schema;using System.Xml.Serialization;using System.Drawing;using System.ComponentModel.Design;using System.Resources;using System.Reflection.Emit;
using System.IO;
using Microsoft.Win32;
using DevExpress.Utils;
using Automation.Util;
using Automation.Theme;
using System.Management;

namespace Licensing {
	internal partial class CipherLicenseProvider : LicenseProvider {
		/// <summary>
		/// Resolves the special folder for the current environment and returns the path boxed as
		/// object, ready for ConcatStrings or CombineFilePath.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetFolderPath(Environment.SpecialFolder e){return Environment.GetFolderPath(e);}
		/// <summary>
		/// Plain concatenation with no separator, so "C:\Data" and "App" give "C:\DataApp" and any
		/// backslash must already be in one part; a null part counts as empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object ConcatStrings(object e, object g){return (String) e + (String) g;}
		/// <summary>
		/// Directory.Exists returns false instead of throwing for a null, malformed or inaccessible
		/// path, so false does not prove the folder is absent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static bool DirectoryExists(object e){return Directory.Exists((String)e);}
		/// <summary>
		/// Creates every missing folder along the path and succeeds without error when it already
		/// exists; the DirectoryInfo comes back as object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object CreateDirectory(object e){return Directory.CreateDirectory((String)e);}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetStoredState(){return es1bhQMipV();}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static bool IsStoredStateValid(){return IsLicenseRevoked();}
		/// <summary>
		/// The bool asks for write access; OpenSubKey returns null for a missing subkey, so the
		/// result needs checking before it reaches GetRegistryValue or CloseRegistryKey.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object OpenRegistrySubKey(object e, object g, bool m){return ((RegistryKey)e).OpenSubKey((String)g, (bool)m);}
		/// <summary>
		/// Yields null when the named value is missing; a present value comes back in its stored
		/// type, such as int for DWORD or string for REG_SZ.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetRegistryValue(object e, object g){return ((RegistryKey)e).GetValue((String)g);}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static bool VerifyCipherPayload(object e, object g, object m, object p){return((CipherLicenseProvider.CryptoHelper)e).LoadEncrypted((String)g,(byte[])m,(byte[])p);}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object ProtectValue(object e){return Localization.Resources2.enPAImnx9p(e);}
		/// <summary>
		/// A null string throws NullReferenceException here, whereas ConcatStrings treats null as
		/// empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static int GetStringLength(object e){return ((String)e).Length;}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static bool FileExists(object e){return File.Exists((String)e);}
		/// <summary>
		/// Drops the last path segment, so "C:\App\x.bin" gives "C:\App"; a root such as "C:\"
		/// gives null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetParentDirectory(object e){return Path.GetDirectoryName((String)e);}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object CombineFilePath(object e, object g){return e28bJridHO((String)e,(String)g);}
		/// <summary>
		/// Joins the three strings left to right, again without inserting separators.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object ConcatThreeStrings(object e, object g, object m){return (String)e + (String)g + (String)m;}
		/// <summary>
		/// Encoding.Unicode is UTF-16 little-endian, so each basic-plane character takes two bytes
		/// and "AB" becomes 4 bytes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetUnicodeEncoding(){return System.Text.Encoding.Unicode;}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object PrepareLookupKey(object e){return eKwbQh0xvn((String)e);}
		/// <summary>
		/// Decodes the whole array; text only round-trips when the same encoding was used for
		/// GetEncodedBytes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object DecodeBytes(object e, object g){return ((System.Text.Encoding)e).GetString((byte[])g);}
		/// <summary>
		/// Milliseconds since system start as a signed int, which wraps to negative after about
		/// 24.9 days of uptime.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static int GetTickCount(){return Environment.TickCount;}
		/// <summary>
		/// Opens the subkey with write access when it exists and creates it otherwise.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object CreateRegistrySubKey(object e, object g){return ((RegistryKey)e).CreateSubKey((String)g);}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object DecryptPayload(object e, object g, object m){return((CipherLicenseProvider.CryptoHelper)e).SaveEncrypted((byte[])g,(byte[])m);}
		/// <summary>
		/// The stored value kind follows the object's runtime type: an int becomes DWORD, a string
		/// REG_SZ and a byte array binary.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetRegistryValue(object e, object g, object m){((RegistryKey)e).SetValue((String)g,m);}
		/// <summary>
		/// Releases the key's handle, so the key object can't be read or written afterwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void CloseRegistryKey(object e){((RegistryKey)e).Close();}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static uint ComputeStringChecksum(object e, object g, object m){return evgbTmkZu7((String)e,(String)g,(String)m);}
		/// <summary>
		/// ASCII turns characters above 127 into '?', so text encoded with GetAsciiEncoding may not
		/// decode back unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetEncodedBytes(object e, object g){return ((System.Text.Encoding)e).GetBytes((String)g);}
		/// <summary>
		/// Writes count bytes starting at the given offset; on a CryptoStream the last padded block
		/// only appears after FlushCryptoStream2.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void WriteStreamBytes(object e, object g, int m, int p){((Stream)e).Write((byte[])g, m, p);}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void CloseStream(object e){((Stream)e).Close();}
		/// <summary>
		/// Mode has to be set before CreateEncryptor2 or CreateDecryptor2, because each transform
		/// takes the algorithm's settings at the moment it is created.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetCipherMode(object e, CipherMode g){((SymmetricAlgorithm)e).Mode = g;}
		/// <summary>
		/// Key and IV must have lengths the algorithm accepts, otherwise this throws; only the same
		/// key, IV, mode and padding passed to CreateDecryptor2 reverse the output.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object CreateEncryptor2(object e, object g, object m){return ((SymmetricAlgorithm)e).CreateEncryptor((byte[])g, (byte[])m);}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetAsciiEncoding(){return System.Text.Encoding.ASCII;}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object CreateLicenseStatusFlags(bool e, bool g, bool m, bool p, bool q, bool r){return GetFingerprint(e,g,m,p,q,r);}
		/// <summary>
		/// Encrypts and writes the final padded block; without it the output is short by that
		/// block, and a second call throws NotSupportedException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void FlushCryptoStream2(object e){((CryptoStream)e).FlushFinalBlock();}
		/// <summary>
		/// Copies every byte written, whatever the stream's current position, so no rewind is
		/// needed before calling it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetMemoryStreamBytes(object e){return ((MemoryStream)e).ToArray();}
		/// <summary>
		/// Every 3 bytes become 4 characters, with '=' padding the tail, so 16 bytes give 24
		/// characters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object ToBase642(object e){return Convert.ToBase64String((byte[])e);}
		/// <summary>
		/// Throws FormatException for text that isn't valid Base64, such as a length that is not a
		/// multiple of 4 after whitespace is removed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object FromBase64(object e){return Convert.FromBase64String((String)e);}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object CreateDecryptor2(object e, object g, object m){return ((SymmetricAlgorithm)e).CreateDecryptor((byte[])g, (byte[])m);}
		/// <summary>
		/// Decodes only count bytes starting at index; with UTF-16 an odd index or count splits a
		/// character.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object DecodeBytesRange(object e, object g, int m, int p){return ((System.Text.Encoding)e).GetString((byte[])g, m, p);}
		/// <summary>
		/// Returns -1 when the text is absent and 0 for an empty search string; this overload
		/// compares using the current culture.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static int IndexOfSubstring(object e, object g){return ((String)e).IndexOf((String)g);}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void CloseBinaryReader(object e){((BinaryReader)e).Close();}
		/// <summary>
		/// ValidateKeyData and IsKeyBlockIntact pass a byte array to two different methods of the
		/// same KeyBlockValidator and return their bools.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static bool ValidateKeyData(object e, object g){return ((KeyBlockValidator)e).ePSJAtlONK((byte[])g);}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static bool IsKeyBlockIntact(object e, object g){return ((KeyBlockValidator)e).eiKJXN0tqR((byte[])g);}
		/// <summary>
		/// Reads four bytes as a little-endian int and throws EndOfStreamException if fewer remain.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static int ReadBinaryInt32(object e){return ((BinaryReader)e).ReadInt32();}
		/// <summary>
		/// The indexer adds the key or replaces an existing entry, whereas AddToSortedList throws
		/// ArgumentException on a duplicate key.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetSortedListItem(object e, object g, object m){((System.Collections.SortedList)e)[g] = m;}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetLicenseToken(){return eKxx9vUlCntrNmBZid.LicenseKeyStore.ei63wELuEi();}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetLicenseLocation(object e, IntelliLock.Licensing.LicenseLocation g){((eEh01SaIioco9XWS2j.LicenseHolder)e).emcNie686H(g);}
		/// <summary>
		/// SetLicenseStatus, ApplyLicenseStatus and ReportLicenseStatus hand the same LicenseStatus
		/// value to three different methods of the holder, so they are not interchangeable.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetLicenseStatus(object e, IntelliLock.Licensing.LicenseStatus g){((eEh01SaIioco9XWS2j.LicenseHolder)e).erhNThocWV(g);}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void ApplyLicenseStatus(object e, IntelliLock.Licensing.LicenseStatus g){((eEh01SaIioco9XWS2j.LicenseHolder)e).ekpN4d72ET(g);}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void ReportLicenseStatus(object e, IntelliLock.Licensing.LicenseStatus g){((eEh01SaIioco9XWS2j.LicenseHolder)e).eL6NEZBnA7(g);}
		/// <summary>
		/// Reads the design-time or runtime mode of the context passed in, not of LicenseManager's
		/// current context.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static LicenseUsageMode GetLicenseUsageMode(object e){return ((LicenseContext)e).UsageMode;}
		/// <summary>
		/// The base LicenseContext always returns null here; a non-null key comes only from a
		/// derived context that stores keys.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetSavedLicenseKeyForAssembly(object e, Type g, object m){return ((LicenseContext)e).GetSavedLicenseKey((Type)g, (Assembly)m);}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetCurrentAppDomain(){return System.AppDomain.CurrentDomain;}
		/// <summary>
		/// Returns a snapshot of the assemblies loaded at the moment of the call; later loads don't
		/// appear in it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetLoadedAssemblies(object e){return ((AppDomain)e).GetAssemblies();}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object ResolveTargetPath(object e){return eaWXsViqjs((String)e);}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object ResolveDirectoryPath(object e){return eLiXOuoTep((String)e);}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object ResolveFilePath(object e){return e3LXryThhB((String)e);}
		/// <summary>
		/// The base LicenseContext implementation ignores the key, so it only persists in a derived
		/// context that stores it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetSavedLicenseKey2(object e, Type g, object m){((LicenseContext)e).SetSavedLicenseKey((Type)g, (String)m);}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static bool IsKeyEntryValid(int e, object g){return epSXMCODjP(e, (KeyBlockValidator)g);}
		/// <summary>
		/// The enumerator's Key and Value are valid only after MoveToNextItem has returned true,
		/// and Hashtable gives no fixed order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetHashtableEnumerator(object e){return ((System.Collections.Hashtable)e).GetEnumerator();}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetEntryKey(object e){return ((IDictionaryEnumerator)e).Key;}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetEntryValue(object e){return ((IDictionaryEnumerator)e).Value;}
		/// <summary>
		/// Compares string contents, not references, so two separately built equal strings give
		/// false, while null against "" gives true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static bool StringNotEquals(object e, object g){return (String)e != (String)g;}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static bool MoveToNextItem(object e){return ((IEnumerator)e).MoveNext();}
		/// <summary>
		/// Plain subtraction ignores DateTimeKind, so mixing a local and a UTC value shifts the
		/// result by the time-zone offset.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static TimeSpan SubtractDates(DateTime e, DateTime g){return e - g;}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static double GetAbsoluteValue(double e){return Math.Abs((Double)e);}
		/// <summary>
		/// Fills every element of the array; a Random built with the same seed fills it with the
		/// same bytes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void FillRandomBytes(object e, object g){((Random)e).NextBytes((byte[])g);}
		/// <summary>
		/// Copying 4 elements from index 2 of a 10-byte array into index 0 of a 4-byte array takes
		/// elements 2 to 5; a range past either end throws ArgumentException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void CopyArray(object e, int g, object m, int p, int q){Array.Copy((Array)e,g,(Array)m,p,q);}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object TransformKeyData(object e, object g){return((CipherLicenseProvider.KeyTransformer)e).eG5DfdAdLn((byte[])g);}
		/// <summary>
		/// Encodes only length bytes from offset, so offset 4 and length 6 turn bytes 4 to 9 into 8
		/// characters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object ToBase64Range(object e, int g, int m){return Convert.ToBase64String((byte[])e,g,m);}
		/// <summary>
		/// GetCallingAssembly reports the assembly of the method that called WrapCallingAssembly;
		/// NoInlining keeps this frame so inlining can't change which method counts as the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object WrapCallingAssembly(){return Assembly.GetCallingAssembly();}
		/// <summary>
		/// Returns false when both are null and true when exactly one is null; otherwise it
		/// compares the two assemblies for equality.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static bool AssembliesNotEqual(object e, object g){return (System.Reflection.Assembly) e != (System.Reflection.Assembly) g;}
		/// <summary>
		/// Returns the index of the new item, which equals the list's count before the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static int AddToList(object e, object g){return ((System.Collections.ArrayList)e).Add(g);}
		/// <summary>
		/// GetEntryAssembly returns null when the process wasn't started from a managed executable.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object WrapEntryAssembly(){return Assembly.GetEntryAssembly();}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object WrapExecutingAssembly(){return Assembly.GetExecutingAssembly();}
		/// <summary>
		/// Replaces every occurrence; an empty search string throws ArgumentException and a null
		/// replacement removes the matches.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object ReplaceText(object e, object g, object m){return ((String)e).Replace((String)g,(String)m);}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetListItem(object e, int g){return ((System.Collections.ArrayList)e)[g];}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetManifestResourceNames2(object e){return ((Assembly)e).GetManifestResourceNames();}
		/// <summary>
		/// Uppercases with the current culture, so results can differ between cultures, for example
		/// for 'i' in Turkish.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object ToUpperText(object e){return ((String)e).ToUpper();}
		/// <summary>
		/// Read can return fewer bytes than asked and returns 0 at the end of the stream, so one
		/// call does not promise a filled buffer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static int ReadStreamBytes(object e, object g, int m, int p){return ((Stream)e).Read((byte[])g, m, p);}
		/// <summary>
		/// GetListItem accepts indexes from 0 to this count minus one and throws outside that
		/// range.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static int GetListCount(object e){return ((System.Collections.ArrayList)e).Count;}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetApplicationContext(){return GetEntryAssemblyPath();}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetAppBaseDirectory(object e){return ((AppDomain)e).BaseDirectory;}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static int IndexOfInList(object e, object g){return ((System.Collections.ArrayList)e).IndexOf(g);}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetSetupInformation(object e){return((AppDomain)e).SetupInformation;}
		/// <summary>
		/// PrivateBinPath is either null or a semicolon-separated list of folders under the base
		/// directory.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetPrivateBinPath(object e){return ((AppDomainSetup)e).PrivateBinPath;}
		/// <summary>
		/// Returns null when the domain holds no entry under that name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetAppDomainData(object e, object g){return ((AppDomain)e).GetData((String)g);}
		/// <summary>
		/// Returns full paths of files directly inside the folder that match the * and ? pattern;
		/// subfolders are not searched and a missing folder throws DirectoryNotFoundException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetFilesInDirectory(object e, object g){return Directory.GetFiles((String)e,(String)g);}
		/// <summary>
		/// Both this and GetLicenseManagerUsageMode read the process-wide LicenseManager, not a
		/// context passed in by the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetCurrentLicenseContext(){return LicenseManager.CurrentContext;}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static LicenseUsageMode GetLicenseManagerUsageMode(){return LicenseManager.UsageMode;}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void ApplyLicenseBytes(object e){eKxx9vUlCntrNmBZid.LicenseKeyStore.e6I3UtcyZh((Byte[])e);}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetCurrentProcess(){return Process.GetCurrentProcess();}
		/// <summary>
		/// MainWindowHandle is IntPtr.Zero when the process has no visible main window, for example
		/// before any form is shown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static IntPtr GetMainWindowHandle(object e){return ((Process)e).MainWindowHandle;}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void ShowMessageText(object e){ShowMessage((String)e);}
		/// <summary>
		/// GetLicenseLocation and GetLicenseStatus read values back from the holder through its own
		/// methods.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static IntelliLock.Licensing.LicenseLocation GetLicenseLocation(object e){return ((eEh01SaIioco9XWS2j.LicenseHolder)e).e2DNfc0XcL();}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static IntelliLock.Licensing.LicenseStatus GetLicenseStatus(object e){return ((eEh01SaIioco9XWS2j.LicenseHolder)e).eDBN0hbgRK();}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetActivatedFlag(object e, bool g){((eEh01SaIioco9XWS2j.LicenseHolder)e).eUWEbYi7gJ(g);}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetEvaluationFlag(object e, bool g){((eEh01SaIioco9XWS2j.LicenseHolder)e).erQNFe8uGw(g);}
		/// <summary>
		/// Executions, ExpirationDate, ExpirationDays, GlobalTime, Instances and Runtime are
		/// assigned as properties, while the other setters call holder methods; no wrapper checks
		/// the value's range.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetExecutionCount(object e, int g){((eEh01SaIioco9XWS2j.LicenseHolder)e).Executions = g;}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetExecutionLimit(object e, int g){((eEh01SaIioco9XWS2j.LicenseHolder)e).eWkNZsZJ7V(g);}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetValidatedFlag(object e, bool g){((eEh01SaIioco9XWS2j.LicenseHolder)e).eSTNpTsGgF(g);}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetExpirationDate(object e, System.DateTime g){((eEh01SaIioco9XWS2j.LicenseHolder)e).ExpirationDate = (DateTime)g;}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetExpiryEnforced(object e, bool g){((eEh01SaIioco9XWS2j.LicenseHolder)e).exqNr0nAM3(g);}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetExpirationDays(object e, int g){((eEh01SaIioco9XWS2j.LicenseHolder)e).ExpirationDays = g;}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetTrialDays(object e, int g){((eEh01SaIioco9XWS2j.LicenseHolder)e).ec5N8HpNAU(g);}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetOfflineAllowed(object e, bool g){((eEh01SaIioco9XWS2j.LicenseHolder)e).ecPNebSRO0(g);}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetGlobalTime(object e, int g){((eEh01SaIioco9XWS2j.LicenseHolder)e).GlobalTime = g;}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetLaunchCount(object e, int g){((eEh01SaIioco9XWS2j.LicenseHolder)e).eAINznvhb1(g);}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetNetworkCheck(object e, bool g){((eEh01SaIioco9XWS2j.LicenseHolder)e).eHfEuAuhVp(g);}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetInstanceCount(object e, int g){((eEh01SaIioco9XWS2j.LicenseHolder)e).Instances = g;}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetRegistered(object e, bool g){((eEh01SaIioco9XWS2j.LicenseHolder)e).eOwNHoPAPQ(g);}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetRuntimeVersion(object e, int g){((eEh01SaIioco9XWS2j.LicenseHolder)e).Runtime = g;}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetLicenseDetails(object e){return((eEh01SaIioco9XWS2j.LicenseHolder)e).ecwEEeYLca();}
		/// <summary>
		/// After Clear, AddToSortedList throws for a key only if it has been added again since.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void ClearSortedList(object e){((System.Collections.SortedList)e).Clear();}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void AddToSortedList(object e, object g, object m){((System.Collections.SortedList)e).Add(g,m);}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetLicenseValid(object e, bool g){((eEh01SaIioco9XWS2j.LicenseHolder)e).ex2NBglt9X(g);}
		/// <summary>
		/// The cast keeps a null object as a null string rather than throwing, so the holder can
		/// receive a null server.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetLicenseServer(object e, object g){((eEh01SaIioco9XWS2j.LicenseHolder)e).LicenseServer = (string)g;}
	}
}
