/*
 * Central gate for the current license state. GetCurrentLicense runs a first validation lazily
 * under the shared provider lock and then calls ScanAndStartValidation. That method scans the
 * assembly once for marked types and methods, invokes the marked methods, and then either raises
 * ValidationCompleted or starts a 2-second timer that keeps trying until a handler is attached.
 * ToggleRetryTimer and OnRetryTick apply the same raise-or-poll pattern to LicenseStatusChanged.
 * SaveLicenseData stores a license in the LicenseContext and in a license file, falling back to a
 * second path when the first write fails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Licensing;
namespace Licensing
{
	internal partial class LicenseGate
	{
		/// <summary>
		/// Created fresh by the static constructor; GetCurrentLicense hands out this same instance.
		/// </summary>
		private static LicenseModel.LicenseState currentLicense;

		/// <summary>
		/// Together with IsDisabled this guards GetCurrentLicense: validation runs only while both
		/// are false.
		/// </summary>
		internal static bool IsValidated;

		internal static bool IsDisabled;

		internal static Timer ValidationTimer;

		internal static Timer RetryTimer;

		private static LicenseGate.LicenseEventHandler validationCompleted;

		private static LicenseGate.LicenseStatusHandler licenseStatusChanged;

		/// <summary>
		/// Set before the scan starts, so a scan that throws part-way is not retried on later
		/// calls.
		/// </summary>
		internal static bool IsScanComplete;

		internal static event LicenseGate.LicenseEventHandler ValidationCompleted
		{
			add
			{
				LicenseEventHandler handler = validationCompleted;
				LicenseEventHandler previous;
				// Lock-free subscribe: the combined delegate is published only if the field still
				// holds the value it was built from. Otherwise the loop rebuilds it from the newer
				// value, so concurrent adds are not lost.
				do
				{
					previous = handler;
					LicenseEventHandler combined = (LicenseGate.LicenseEventHandler)Delegate.Combine(previous, value);
					handler = Interlocked.CompareExchange<LicenseGate.LicenseEventHandler>(ref validationCompleted, combined, previous);
				}
				while (handler != previous);
			}
			remove
			{
				LicenseEventHandler handler = validationCompleted;
				LicenseEventHandler previous;
				do
				{
					previous = handler;
					LicenseEventHandler combined = (LicenseGate.LicenseEventHandler)Delegate.Remove(previous, value);
					handler = Interlocked.CompareExchange<LicenseGate.LicenseEventHandler>(ref validationCompleted, combined, previous);
				}
				while (handler != previous);
			}
		}

		public static event LicenseGate.LicenseStatusHandler LicenseStatusChanged
		{
			add
			{
				LicenseStatusHandler handler = licenseStatusChanged;
				LicenseStatusHandler previous;
				do
				{
					previous = handler;
					LicenseStatusHandler combined = (LicenseGate.LicenseStatusHandler)Delegate.Combine(previous, value);
					handler = Interlocked.CompareExchange<LicenseGate.LicenseStatusHandler>(ref licenseStatusChanged, combined, previous);
				}
				while (handler != previous);
			}
			remove
			{
				LicenseStatusHandler handler = licenseStatusChanged;
				LicenseStatusHandler previous;
				do
				{
					previous = handler;
					LicenseStatusHandler combined = (LicenseGate.LicenseStatusHandler)Delegate.Remove(previous, value);
					handler = Interlocked.CompareExchange<LicenseGate.LicenseStatusHandler>(ref licenseStatusChanged, combined, previous);
				}
				while (handler != previous);
			}
		}

		/// <summary>
		/// With subscribers present it stops any retry timer and raises the event at once. With
		/// none it starts a timer that fires after 2000 ms and then every 2000 ms, so a handler
		/// attached later is still notified once.
		/// </summary>
		internal static void ToggleRetryTimer()
		{
			bool flag = false;
			object obj = null;
			try
			{
				Monitor.Enter(obj = CommandLicenseProvider.LicenseKeyProvider.SyncRoot, ref flag);
				if (LicenseGate.licenseStatusChanged != null)
				{
					if (LicenseGate.RetryTimer != null)
					{
						// Change(-1, -1) sets both due time and period to Timeout.Infinite, which
						// stops further ticks before the field is cleared.
						LicenseGate.RetryTimer.Change(-1, -1);
						LicenseGate.RetryTimer = null;
					}
					LicenseGate.licenseStatusChanged();
				}
				else if (LicenseGate.RetryTimer == null)
				{
					LicenseGate.RetryTimer = new Timer(new TimerCallback(LicenseGate.OnRetryTick), null, 2000, 2000);
				}
			}
			finally
			{
				if (flag)
				{
					Monitor.Exit(obj);
				}
			}
		}

		internal static void OnRetryTick(object state)
		{
			bool flag = false;
			object obj = null;
			try
			{
				Monitor.Enter(obj = CommandLicenseProvider.LicenseKeyProvider.SyncRoot, ref flag);
				// The RetryTimer null check lets only one tick raise the event. A tick queued
				// after another has already cleared the timer does nothing.
				if (LicenseGate.licenseStatusChanged != null && LicenseGate.RetryTimer != null)
				{
					LicenseGate.RetryTimer.Change(-1, -1);
					LicenseGate.RetryTimer = null;
					LicenseGate.licenseStatusChanged();
				}
			}
			finally
			{
				if (flag)
				{
					Monitor.Exit(obj);
				}
			}
		}

		internal static void ScanAndStartValidation()
		{
			// Does nothing unless the string-table switch reports enabled, and in that case
			// neither the scan nor any notification happens.
			if (Integrity.StringTable.IsEnabled(532))
			{
				if (!LicenseGate.IsScanComplete)
				{
					LicenseGate.IsScanComplete = true;
					string attributeTypeName = Integrity.StringTable.GetString(89988);
					string featureName = Integrity.StringTable.GetString(90068);
					try
					{
						// Looks at every type in the assembly of the resolved type. A type
						// qualifies when one of its attributes has the string-table type name and
						// a Feature equal to the string-table feature value, and only its public
						// methods carrying the same marker are invoked.
						Type[] types = Type.GetTypeFromHandle(Metadata.TypeHandles.Resolve(33554628)).Assembly.GetTypes();
						for (int i = 0; i < types.Length; i++)
						{
							object[] customAttributes = types[i].GetCustomAttributes(false);
							bool flag = false;
							for (int j = 0; j < customAttributes.Length; j++)
							{
								if (customAttributes[j].GetType().FullName == attributeTypeName && ((ObfuscationAttribute)customAttributes[j]).Feature == featureName)
								{
									flag = true;
									break;
								}
							}
							if (flag)
							{
								foreach (MethodInfo methodInfo in types[i].GetMethods())
								{
									customAttributes = methodInfo.GetCustomAttributes(false);
									for (int j = 0; j < customAttributes.Length; j++)
									{
										if (customAttributes[j].GetType().FullName == attributeTypeName && ((ObfuscationAttribute)customAttributes[j]).Feature == featureName)
										{
											// Invoked with a null target and no arguments, so a
											// marked method must be static and parameterless. Any
											// exception, including one from the cast above, ends
											// the whole scan silently.
											methodInfo.Invoke(null, new object[0]);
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
				bool flag2 = false;
				object obj = null;
				try
				{
					Monitor.Enter(obj = CommandLicenseProvider.LicenseKeyProvider.SyncRoot, ref flag2);
					// Same raise-or-poll logic as ToggleRetryTimer, applied to ValidationCompleted
					// and ValidationTimer.
					if (LicenseGate.validationCompleted != null)
					{
						if (LicenseGate.ValidationTimer != null)
						{
							LicenseGate.ValidationTimer.Change(-1, -1);
							LicenseGate.ValidationTimer = null;
						}
						LicenseGate.validationCompleted();
					}
					else if (LicenseGate.ValidationTimer == null)
					{
						LicenseGate.ValidationTimer = new Timer(new TimerCallback(LicenseGate.OnValidationTick), null, 2000, 2000);
					}
				}
				finally
				{
					if (flag2)
					{
						Monitor.Exit(obj);
					}
				}
			}
		}

		internal static void OnValidationTick(object state)
		{
			bool flag = false;
			object obj = null;
			try
			{
				Monitor.Enter(obj = CommandLicenseProvider.LicenseKeyProvider.SyncRoot, ref flag);
				if (LicenseGate.validationCompleted != null && LicenseGate.ValidationTimer != null)
				{
					LicenseGate.ValidationTimer.Change(-1, -1);
					LicenseGate.ValidationTimer = null;
					LicenseGate.validationCompleted();
				}
			}
			finally
			{
				if (flag)
				{
					Monitor.Exit(obj);
				}
			}
		}

		/// <summary>
		/// The lock is reentrant, so the validation and scan run here can call back into
		/// lock-holding members on the same thread without deadlock. Handlers raised by the scan
		/// also run while the lock is held.
		/// </summary>
		public static LicenseModel.LicenseState GetCurrentLicense()
		{
			bool flag = false;
			LicenseModel.LicenseState result;
			object obj = null;
			try
			{
				Monitor.Enter(obj = CommandLicenseProvider.LicenseKeyProvider.SyncRoot, ref flag);
				if (!LicenseGate.IsValidated && !LicenseGate.IsDisabled)
				{
					new CommandLicenseProvider.LicenseKeyProvider().ValidateLicense(LicenseManager.CurrentContext, Type.GetTypeFromHandle(Metadata.TypeHandles.Resolve(33554661)), null, true, false, false, false, "", "", null, false, false, false);
					LicenseGate.ScanAndStartValidation();
				}
				result = LicenseGate.currentLicense;
			}
			finally
			{
				if (flag)
				{
					Monitor.Exit(obj);
				}
			}
			return result;
		}

		public static void StoreLicenseKey(string licenseKey)
		{
			LicenseGate.SaveLicenseData(CommandLicenseProvider.LicenseKeyProvider.DecodeKey(licenseKey));
		}

		/// <summary>
		/// The LicenseContext copy is stored as base64, and any failure there is ignored. The file
		/// write tries the primary path first and then the fallback path when that throws; a
		/// failure at the fallback is swallowed too.
		/// </summary>
		public static void SaveLicenseData(byte[] data)
		{
			LicenseContext currentContext;
			try
			{
				currentContext = LicenseManager.CurrentContext;
				if (currentContext != null)
				{
					currentContext.SetSavedLicenseKey(Type.GetTypeFromHandle(Metadata.TypeHandles.Resolve(33554620)), Convert.ToBase64String(data));
				}
			}
			catch
			{
			}
			string text = CommandLicenseProvider.LicenseKeyProvider.GetLicenseFileName(Integrity.StringTable.GetString(90110));
			try
			{
				string path = CommandLicenseProvider.LicenseKeyProvider.GetPrimaryPath(text);
				CommandLicenseProvider.LicenseKeyProvider.WriteLicenseFile(path, data);
			}
			catch (Exception)
			{
				try
				{
					string path2 = CommandLicenseProvider.LicenseKeyProvider.GetFallbackPath(text);
					CommandLicenseProvider.LicenseKeyProvider.WriteLicenseFile(path2, data);
				}
				catch
				{
				}
			}
		}

		public static byte[] GetLicenseData()
		{
			return CommandLicenseProvider.LicenseKeyProvider.LicenseData;
		}

		/// <summary>
		/// Passes the key as the ninth validation argument with the fifth flag set, then runs the
		/// scan and notification step, which does its own once-only check.
		/// </summary>
		public static void ActivateFromKey(string licenseKey)
		{
			bool flag = false;
			object obj = null;
			try
			{
				Monitor.Enter(obj = CommandLicenseProvider.LicenseKeyProvider.SyncRoot, ref flag);
				new CommandLicenseProvider.LicenseKeyProvider().ValidateLicense(LicenseManager.CurrentContext, Type.GetTypeFromHandle(Metadata.TypeHandles.Resolve(33554664)), null, true, true, false, false, "", licenseKey, null, false, false, false);
				LicenseGate.ScanAndStartValidation();
			}
			finally
			{
				if (flag)
				{
					Monitor.Exit(obj);
				}
			}
		}

		/// <summary>
		/// Same as ActivateFromKey, but the license arrives as raw bytes in the tenth argument and
		/// the key argument is "".
		/// </summary>
		public static void ActivateFromBytes(byte[] data)
		{
			bool flag = false;
			object obj = null;
			try
			{
				Monitor.Enter(obj = CommandLicenseProvider.LicenseKeyProvider.SyncRoot, ref flag);
				new CommandLicenseProvider.LicenseKeyProvider().ValidateLicense(LicenseManager.CurrentContext, Type.GetTypeFromHandle(Metadata.TypeHandles.Resolve(33554664)), null, true, true, false, false, "", "", data, false, false, false);
				LicenseGate.ScanAndStartValidation();
			}
			finally
			{
				if (flag)
				{
					Monitor.Exit(obj);
				}
			}
		}

		public LicenseGate()
		{
			Bootstrap.Initializer.Initialize();
		}

		/// <summary>
		/// After the same assembly-token hash check, all gate state is reset: a new license object,
		/// both validation flags false, no timers, and no scan done yet.
		/// </summary>
		static LicenseGate()
		{
			if (Integrity.StringTable.ComputeHash(Convert.ToBase64String(Type.GetTypeFromHandle(Metadata.TypeHandles.Resolve(33554661)).Assembly.GetName().GetPublicKeyToken()), "elZueWACiI") != "kPsicl7vv++dGuy/V390QK8CL/KN3eOKtjznHcXjGBg=")
			{
				while (true)
				{
					Integrity.StringTable.Halt();
				}
			}
			Bootstrap.Initializer.Initialize();
			LicenseGate.currentLicense = new LicenseModel.LicenseState();
			LicenseGate.IsValidated = false;
			LicenseGate.IsDisabled = false;
			LicenseGate.ValidationTimer = null;
			LicenseGate.RetryTimer = null;
			LicenseGate.IsScanComplete = false;
		}
	}
}
