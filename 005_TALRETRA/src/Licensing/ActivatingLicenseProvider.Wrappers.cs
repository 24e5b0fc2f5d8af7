/*
 * Wraps single framework and licensing calls in static methods that take their arguments as object
 * and cast each one to the concrete type before making exactly one call. A value of the wrong
 * runtime type therefore fails with InvalidCastException inside the wrapper, not at the call site.
 * The methods hold no state; all shared state lives in the registry keys, streams, ciphers,
 * enumerators, lists and license clients passed in. They fit together in ordered sequences, such
 * as opening or creating a registry key, reading or writing it, then closing it, or running a
 * cipher transform, flushing it and copying out the buffer.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;
using IntelliLock.Licensing;

namespace Licensing
{
	internal partial class ActivatingLicenseProvider : System.ComponentModel.LicenseProvider
	{
		/// <summary>
		/// Environment.GetFolderPath returns an empty string when the folder does not exist on this
		/// machine, so a caller building paths from this result should check for that case.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSpecialFolderPath(Environment.SpecialFolder folder)
		{
			return Environment.GetFolderPath(folder);
		}

		/// <summary>
		/// String concatenation treats a null operand as empty, so ("a", null) yields "a" rather
		/// than throwing; a non-string argument still throws on the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object first, object second)
		{
			return (string)first + (string)second;
		}

		/// <summary>
		/// Directory.Exists returns false instead of throwing for null, malformed or inaccessible
		/// paths.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool DirectoryExists(object path)
		{
			return Directory.Exists((string)path);
		}

		/// <summary>
		/// CreateDirectory builds every missing parent level and succeeds without error if the
		/// directory already exists; the returned object is a DirectoryInfo.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateDirectoryPath(object path)
		{
			return Directory.CreateDirectory((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentLicenseKey()
		{
			return LoadLicenseKey();
		}

		/// <summary>
		/// The result is whatever IsDisabled reports, so true here means that condition holds, not
		/// that a status check passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckLicenseStatus()
		{
			return IsDisabled();
		}

		/// <summary>
		/// OpenSubKey returns null when the subkey is absent, so callers must null-check before
		/// reading; a key opened with writable false rejects SetValue.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object OpenRegistrySubKey(object key, object name, bool writable)
		{
			return ((RegistryKey)key).OpenSubKey((string)name, writable);
		}

		/// <summary>
		/// GetValue returns null when the named value does not exist under the key.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRegistryValue(object key, object name)
		{
			return ((RegistryKey)key).GetValue((string)name);
		}

		/// <summary>
		/// This returns DecryptLicense's boolean result for the text, data and signature arrays,
		/// with no further interpretation.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool VerifyPayloadSignature(object cipher, object text, object data, object signature)
		{
			return ((LicenseCipher)cipher).DecryptLicense((string)text, (byte[])data, (byte[])signature);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object UnpackData(object data)
		{
			return Strings.PayloadUnpacker.Unpack(data);
		}

		/// <summary>
		/// Length counts UTF-16 code units, so a character outside the Basic Multilingual Plane
		/// counts as 2.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object text)
		{
			return ((string)text).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FileExists(object path)
		{
			return System.IO.File.Exists((string)path);
		}

		/// <summary>
		/// Path.GetDirectoryName drops the last segment, so "C:\a\b.dat" gives "C:\a". A root path
		/// such as "C:\" gives null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetParentDirectory(object path)
		{
			return System.IO.Path.GetDirectoryName((string)path);
		}

		/// <summary>
		/// This forwards to the class's own CombinePath rather than System.IO.Path.Combine.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CombineFilePaths(object first, object second)
		{
			return CombinePath((string)first, (string)second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThreeStrings(object first, object second, object third)
		{
			return (string)first + (string)second + (string)third;
		}

		/// <summary>
		/// Encoding.Unicode is UTF-16 little-endian at two bytes per character, so "AB" encodes to
		/// 4 bytes; decoding must use the same encoding as encoding did.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUnicodeEncoding()
		{
			return Encoding.Unicode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object DecodeStringPayload(object text)
		{
			return DecodeString((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object DecodeBytes(object encoding, object bytes)
		{
			return ((Encoding)encoding).GetString((byte[])bytes);
		}

		/// <summary>
		/// Environment.TickCount counts milliseconds since system start in an int and wraps to
		/// negative after roughly 24.9 days, so elapsed time is best taken as a difference of two
		/// readings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetTickCount()
		{
			return Environment.TickCount;
		}

		/// <summary>
		/// CreateSubKey opens the subkey if it exists and creates it otherwise, returning a
		/// writable key that the caller should release with CloseRegistryKey.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateRegistrySubKey(object key, object name)
		{
			return ((RegistryKey)key).CreateSubKey((string)name);
		}

		/// <summary>
		/// This forwards to EncryptLicense with the data and key arrays and returns its result
		/// unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TransformPayload(object cipher, object data, object key)
		{
			return ((LicenseCipher)cipher).EncryptLicense((byte[])data, (byte[])key);
		}

		/// <summary>
		/// The registry value kind follows the runtime type of value: a string is stored as a
		/// string, an int as a DWORD and a byte array as binary.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRegistryValue(object key, object name, object value)
		{
			((RegistryKey)key).SetValue((string)name, value);
		}

		/// <summary>
		/// Close releases the native handle; keys from OpenRegistrySubKey or CreateRegistrySubKey
		/// are not usable afterwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseRegistryKey(object key)
		{
			((RegistryKey)key).Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static uint ComputeStringChecksum(object first, object second, object third)
		{
			return ComputeChecksum((string)first, (string)second, (string)third);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEncodedBytes(object encoding, object text)
		{
			return ((Encoding)encoding).GetBytes((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteStreamBytes(object stream, object buffer, int offset, int count)
		{
			((Stream)stream).Write((byte[])buffer, offset, count);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseStream(object stream)
		{
			((Stream)stream).Close();
		}

		/// <summary>
		/// The mode must be set before CreateCipherEncryptor or CreateCipherDecryptor, because each
		/// transform takes the algorithm's settings at the moment it is created.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCipherMode(object algorithm, CipherMode mode)
		{
			((SymmetricAlgorithm)algorithm).Mode = mode;
		}

		/// <summary>
		/// The key and IV lengths must be legal for the algorithm, or CreateEncryptor throws; for a
		/// 128-bit block cipher the IV is 16 bytes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateCipherEncryptor(object algorithm, object key, object iv)
		{
			return ((SymmetricAlgorithm)algorithm).CreateEncryptor((byte[])key, (byte[])iv);
		}

		/// <summary>
		/// ASCII replaces any character above 0x7F with '?', so non-ASCII text does not round-trip.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAsciiEncoding()
		{
			return Encoding.ASCII;
		}

		/// <summary>
		/// Despite the name, the six flags are passed straight to GetMachineCode and its result is
		/// returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateFeatureFlags(bool first, bool second, bool third, bool fourth, bool fifth, bool sixth)
		{
			return GetMachineCode(first, second, third, fourth, fifth, sixth);
		}

		/// <summary>
		/// FlushFinalBlock writes the final padded block; ToByteArray2 on the underlying
		/// MemoryStream must come after it, or the output lacks its last block. It can be called
		/// only once per CryptoStream.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void FlushCryptoStream2(object stream)
		{
			((CryptoStream)stream).FlushFinalBlock();
		}

		/// <summary>
		/// ToArray copies the whole stream contents regardless of the current position, and also
		/// works after the stream is closed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToByteArray2(object stream)
		{
			return ((MemoryStream)stream).ToArray();
		}

		/// <summary>
		/// Base64 turns every 3 bytes into 4 characters with '=' padding, so 5 bytes give 8
		/// characters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToBase64Text(object bytes)
		{
			return Convert.ToBase64String((byte[])bytes);
		}

		/// <summary>
		/// Convert.FromBase64String throws FormatException on a bad length or an invalid character.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FromBase64Text(object text)
		{
			return Convert.FromBase64String((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateCipherDecryptor(object algorithm, object key, object iv)
		{
			return ((SymmetricAlgorithm)algorithm).CreateDecryptor((byte[])key, (byte[])iv);
		}

		/// <summary>
		/// Only bytes from index through index+count-1 are decoded; with Encoding.Unicode an odd
		/// count leaves a trailing partial character.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object DecodeBytesRange(object encoding, object bytes, int index, int count)
		{
			return ((Encoding)encoding).GetString((byte[])bytes, index, count);
		}

		/// <summary>
		/// string.IndexOf(string) compares using the current culture, returns -1 when value is
		/// absent and 0 when value is empty, and throws on a null value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int FindSubstringIndex(object text, object value)
		{
			return ((string)text).IndexOf((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseBinaryReader(object reader)
		{
			((BinaryReader)reader).Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckPrimaryChecksum(object settings, object data)
		{
			return ((LicenseSettings)settings).VerifyPrimaryChecksum((byte[])data);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckSecondaryChecksum(object settings, object data)
		{
			return ((LicenseSettings)settings).VerifySecondaryChecksum((byte[])data);
		}

		/// <summary>
		/// ReadInt32 consumes 4 bytes as a little-endian integer and throws EndOfStreamException if
		/// fewer remain.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ReadInt32Value(object reader)
		{
			return ((BinaryReader)reader).ReadInt32();
		}

		/// <summary>
		/// The indexer adds the key or overwrites an existing entry, unlike AddSortedListItem,
		/// which throws on a duplicate. A null key throws in both.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSortedListItem(object list, object key, object value)
		{
			((SortedList)list)[key] = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceStore()
		{
			return LicenseManagerHost.ResourceStore.GetInstance();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLicenseLocation(object client, LicenseLocation location)
		{
			((LicenseClient)client).SetLicenseLocation(location);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLicenseStatus(object client, LicenseStatus status)
		{
			((LicenseClient)client).SetLicenseStatus(status);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ApplyLicenseStatus(object client, LicenseStatus status)
		{
			((LicenseClient)client).ApplyLicenseStatus(status);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void UpdateLicenseStatus(object client, LicenseStatus status)
		{
			((LicenseClient)client).UpdateLicenseStatus(status);
		}

		/// <summary>
		/// UsageMode tells design-time hosting apart from runtime execution;
		/// GetLicenseManagerUsageMode reads the same kind of value from LicenseManager without a
		/// specific context.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static LicenseUsageMode GetLicenseUsageMode(object context)
		{
			return ((LicenseContext)context).UsageMode;
		}

		/// <summary>
		/// The base LicenseContext returns null from GetSavedLicenseKey, so a non-null key comes
		/// only from a context that stores keys, such as a design-time one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FetchSavedLicenseKey(object context, Type type, object assembly)
		{
			return ((LicenseContext)context).GetSavedLicenseKey(type, (Assembly)assembly);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentAppDomain()
		{
			return AppDomain.CurrentDomain;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLoadedAssemblies(object domain)
		{
			return ((AppDomain)domain).GetAssemblies();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResolveLicensePath(object path)
		{
			return GetLicensePath((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResolveDataPath(object path)
		{
			return GetDataPath((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResolveConfigPath(object path)
		{
			return GetConfigPath((string)path);
		}

		/// <summary>
		/// On the base LicenseContext, SetSavedLicenseKey does nothing; the key is kept only by
		/// contexts that override it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSavedLicenseKey2(object context, Type type, object key)
		{
			((LicenseContext)context).SetSavedLicenseKey(type, (string)key);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckFeatureEnabled(int feature, object settings)
		{
			return IsFeatureEnabled(feature, (LicenseSettings)settings);
		}

		/// <summary>
		/// The enumerator's Key and Value are valid only after MoveNextEntry has returned true, and
		/// Hashtable order is unspecified. Changing the table during enumeration makes the next
		/// MoveNext throw.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetHashtableEnumerator(object table)
		{
			return ((Hashtable)table).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDictionaryKey(object enumerator)
		{
			return ((IDictionaryEnumerator)enumerator).Key;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDictionaryValue(object enumerator)
		{
			return ((IDictionaryEnumerator)enumerator).Value;
		}

		/// <summary>
		/// String inequality compares by ordinal value, not by reference; two nulls count as equal
		/// and null differs from "".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsStringNotEqual(object first, object second)
		{
			return (string)first != (string)second;
		}

		/// <summary>
		/// The cast is to the non-generic IEnumerator, so this also advances the dictionary
		/// enumerator from GetHashtableEnumerator.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveNextEntry(object enumerator)
		{
			return ((System.Collections.IEnumerator)enumerator).MoveNext();
		}

		/// <summary>
		/// The result is negative when first is earlier; for example, a first value two days before
		/// second gives -2 days. GetAbsoluteValue on TotalDays turns that into a distance of 2.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static TimeSpan GetDateDifference(DateTime first, DateTime second)
		{
			return first - second;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetAbsoluteValue(double value)
		{
			return Math.Abs(value);
		}

		/// <summary>
		/// NextBytes overwrites every element of the buffer, whatever its length.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void FillRandomBytes(object random, object buffer)
		{
			((System.Random)random).NextBytes((byte[])buffer);
		}

		/// <summary>
		/// Array.Copy throws when either range runs past its array's bounds, and copies correctly
		/// even when source and destination are the same array with overlapping ranges.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CopyArrayRange(object source, int sourceIndex, object destination, int destinationIndex, int length)
		{
			Array.Copy((Array)source, sourceIndex, (Array)destination, destinationIndex, length);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object EncodePayload(object activator, object data)
		{
			return ((LicenseActivator)activator).Encode((byte[])data);
		}

		/// <summary>
		/// Only the bytes from offset through offset+length-1 are encoded.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToBase64TextRange(object bytes, int offset, int length)
		{
			return System.Convert.ToBase64String((byte[])bytes, offset, length);
		}

		/// <summary>
		/// NoInlining matters here: Assembly.GetCallingAssembly reports the assembly of the method
		/// that called this wrapper, and inlining would shift that by one frame.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCallingAssembly()
		{
			return System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// This uses Assembly's inequality operator, so two references to the same loaded assembly
		/// compare equal.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreAssembliesDifferent(object first, object second)
		{
			return (Assembly)first != (Assembly)second;
		}

		/// <summary>
		/// ArrayList.Add returns the zero-based index at which the item was stored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddToArrayList(object list, object item)
		{
			return ((ArrayList)list).Add(item);
		}

		/// <summary>
		/// GetEntryAssembly can return null, for example when the process was started from
		/// unmanaged code.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEntryAssemblyInfo()
		{
			return Assembly.GetEntryAssembly();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExecutingAssemblyInfo()
		{
			return Assembly.GetExecutingAssembly();
		}

		/// <summary>
		/// string.Replace throws on a null or empty oldValue, and a null newValue deletes every
		/// match.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceText(object text, object oldValue, object newValue)
		{
			return ((string)text).Replace((string)oldValue, (string)newValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetArrayListItem(object list, int index)
		{
			return ((ArrayList)list)[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetManifestResourceNamesList(object assembly)
		{
			return ((Assembly)assembly).GetManifestResourceNames();
		}

		/// <summary>
		/// ToUpper follows the current culture, so results can differ between machines for letters
		/// such as 'i'.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToUpperText(object text)
		{
			return ((string)text).ToUpper();
		}

		/// <summary>
		/// Read may return fewer bytes than requested, and returns 0 only at end of stream, so full
		/// reads need a loop.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ReadStreamBytes(object stream, object buffer, int offset, int count)
		{
			return ((Stream)stream).Read((byte[])buffer, offset, count);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetArrayListCount(object list)
		{
			return ((ArrayList)list).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefaultStorage()
		{
			return GetAppLocation();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAppBaseDirectory(object domain)
		{
			return ((AppDomain)domain).BaseDirectory;
		}

		/// <summary>
		/// IndexOf compares with Equals and returns -1 when the item is absent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfArrayListItem(object list, object item)
		{
			return ((ArrayList)list).IndexOf(item);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAppDomainSetup(object domain)
		{
			return ((AppDomain)domain).SetupInformation;
		}

		/// <summary>
		/// PrivateBinPath is null when not configured; otherwise it holds a semicolon-separated
		/// list of directories relative to the application base.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPrivateBinPath(object setup)
		{
			return ((AppDomainSetup)setup).PrivateBinPath;
		}

		/// <summary>
		/// GetData returns null for a name that has never been set in the domain.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAppDomainData(object domain, object name)
		{
			return ((AppDomain)domain).GetData((string)name);
		}

		/// <summary>
		/// Directory.GetFiles searches only the given directory, not subdirectories, and returns
		/// full paths that match the wildcard pattern.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDirectoryFiles(object path, object pattern)
		{
			return Directory.GetFiles((string)path, (string)pattern);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentLicenseContext()
		{
			return LicenseManager.CurrentContext;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static LicenseUsageMode GetLicenseManagerUsageMode()
		{
			return LicenseManager.UsageMode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReleaseResource(object data)
		{
			LicenseManagerHost.ResourceStore.Release((byte[])data);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentProcessInfo()
		{
			return System.Diagnostics.Process.GetCurrentProcess();
		}

		/// <summary>
		/// MainWindowHandle is IntPtr.Zero when the process has no visible main window, as with
		/// console or service processes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static IntPtr GetMainWindowHandle(object process)
		{
			return ((System.Diagnostics.Process)process).MainWindowHandle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisplayMessage(object message)
		{
			ShowMessage((string)message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static LicenseLocation GetLicenseLocation(object client)
		{
			return ((LicenseClient)client).GetLicenseLocation();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static LicenseStatus GetLicenseStatus(object client)
		{
			return ((LicenseClient)client).GetLicenseStatus();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLicenseActive(object client, bool value)
		{
			((LicenseClient)client).SetLicenseActive(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLicenseLocked(object client, bool value)
		{
			((LicenseClient)client).SetLicenseLocked(value);
		}

		/// <summary>
		/// This wrapper and the ones up to SetLicenseBlocked each push one value into the
		/// LicenseClient; some assign a property directly and others call a setter method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetExecutions(object client, int value)
		{
			((LicenseClient)client).Executions = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetExecutionLimit(object client, int value)
		{
			((LicenseClient)client).SetExecutionLimit(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLicenseVerified(object client, bool value)
		{
			((LicenseClient)client).SetLicenseVerified(value);
		}

		/// <summary>
		/// The DateTime keeps its Kind, so local and UTC values reach the client unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetExpirationDate(object client, DateTime value)
		{
			((LicenseClient)client).ExpirationDate = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLicenseExpired(object client, bool value)
		{
			((LicenseClient)client).SetLicenseExpired(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetExpirationDays(object client, int value)
		{
			((LicenseClient)client).ExpirationDays = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetExpirationCounter(object client, int value)
		{
			((LicenseClient)client).SetExpirationCounter(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLicenseRegistered(object client, bool value)
		{
			((LicenseClient)client).SetLicenseRegistered(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGlobalTime(object client, int value)
		{
			((LicenseClient)client).GlobalTime = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGlobalCounter(object client, int value)
		{
			((LicenseClient)client).SetGlobalCounter(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLicenseEnabledFlag(object client, bool value)
		{
			((LicenseClient)client).SetLicenseEnabledFlag(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetInstances(object client, int value)
		{
			((LicenseClient)client).Instances = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLicenseShared(object client, bool value)
		{
			((LicenseClient)client).SetLicenseShared(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRuntime(object client, int value)
		{
			((LicenseClient)client).Runtime = value;
		}

		/// <summary>
		/// The snapshot object comes straight from the client.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLicenseSnapshot(object client)
		{
			return ((LicenseClient)client).GetLicenseSnapshot();
		}

		/// <summary>
		/// Clear empties the list, so AddSortedListItem can then add keys again without
		/// duplicate-key exceptions.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearSortedList(object list)
		{
			((SortedList)list).Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddSortedListItem(object list, object key, object value)
		{
			((SortedList)list).Add(key, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLicenseBlocked(object client, bool value)
		{
			((LicenseClient)client).SetLicenseBlocked(value);
		}
	}
}
