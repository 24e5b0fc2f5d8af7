using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;
using IntelliLock.Licensing;
using Microsoft.Win32;

namespace Licensing
{
	internal partial class ActivatingLicenseProvider : LicenseProvider
	{
		internal partial class ActivationService : SoapHttpClientProtocol
		{
			private void RaiseInvokeCompleted(object e)
			{
				if (this.invokeCompletedHandler != null)
				{
					InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)e;
					this.invokeCompletedHandler(this, new ActivationCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
				}
			}

			public void CancelActivation(object e)
			{
				base.CancelAsync(e);
			}
		}

		[DesignerCategory("code")]
		[DebuggerStepThrough]
		[GeneratedCode("wsdl", "2.0.50727.42")]
		internal class ActivationCompletedEventArgs : AsyncCompletedEventArgs
		{
			internal ActivationCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
			{
				this.results = results;
			}

			public byte[] LicenseData()
			{
				base.RaiseExceptionIfNecessary();
				return (byte[])this.results[0];
			}

			private object[] results;
		}

		private class ValidationTimer2
		{
			private static void HandleLicenseFailure(LicenseSettings settings)
			{
				if (settings.IsTrialExpired)
				{
					string message = settings.Salt;
					if (settings.IsReadOnly)
					{
						RetryTimerCallback.retryTimer = new Timer(new RetryTimerCallback().OnRetryTimer, null, 90000, 30000);
						try
						{
							EnableWindow(Process.GetCurrentProcess().MainWindowHandle, false);
						}
						catch
						{
						}
					}
					ActivatingLicenseProvider.ShowMessage(message);
				}
				if (settings.IsReadOnly)
				{
					try
					{
						Environment.Exit(1);
					}
					catch
					{
					}
				}
			}

			public ValidationTimer2(ulong machineId, byte[] payload, Guid productId, int intervalSeconds, string keyPhrase, int version, LicenseSettings settings)
			{
				this.machineId = machineId;
				this.payload = payload;
				this.productId = productId;
				this.intervalSeconds = intervalSeconds;
				this.keyPhrase = keyPhrase;
				this.version = version;
				this.settings = settings;
				this.lastCheck = DateTime.Now;
			}

			public void StopValidation()
			{
				if (this.timer != null)
				{
					this.timer.Dispose();
				}
				instance = null;
			}

			internal void CheckActivation(object e)
			{
				if ((DateTime.Now - this.lastCheck).TotalSeconds > (double)this.intervalSeconds)
				{
					if (ResourceStore.GetLicenseManager().GetLocation() == LicenseLocation.HDD)
					{
						ResourceStore.GetLicenseManager().SaveStatusToDisk(LicenseStatus.FloatingLicenseServerTimeout);
					}
					if (ResourceStore.GetLicenseManager().GetLocation() == LicenseLocation.ExternalAssembly)
					{
						ResourceStore.GetLicenseManager().SaveStatusToAssembly(LicenseStatus.FloatingLicenseServerTimeout);
					}
					this.StopValidation();
					ResourceStore.ReleaseLicense();
					ValidationTimer2.HandleLicenseFailure(this.settings);
					return;
				}
				try
				{
					byte[] bytes = BitConverter.GetBytes(this.machineId);
					RandomNumberGenerator random = RandomNumberGenerator.Create();
					byte[] array = new byte[8];
					random.GetBytes(array);
					byte[] array2 = new byte[33 + this.payload.Length];
					array2[0] = 1;
					Array.Copy(bytes, 0, array2, 1, 8);
					Array.Copy(array, 0, array2, 9, 8);
					Array.Copy(this.productId.ToByteArray(), 0, array2, 17, 16);
					Array.Copy(this.payload, 0, array2, 33, this.payload.Length);
					LicenseActivator v = new LicenseActivator(this.keyPhrase);
					byte[] array3 = v.SendRequest(array2);
					bool flag = array3 != null && array3.Length >= 8;
					if (flag)
					{
						byte[] array4 = new byte[0];
						RijndaelManaged rijndaelManaged = new RijndaelManaged();
						rijndaelManaged.Mode = CipherMode.CBC;
						ICryptoTransform transform = rijndaelManaged.CreateDecryptor(ActivatingLicenseProvider.EncryptedKeyData, ActivatingLicenseProvider.LicenseBlob);
						MemoryStream memoryStream = new MemoryStream();
						CryptoStream cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Write);
						cryptoStream.Write(array3, 0, array3.Length);
						cryptoStream.FlushFinalBlock();
						array4 = memoryStream.ToArray();
						memoryStream.Close();
						cryptoStream.Close();
						bool flag2 = array4 != null;
						if (flag2)
						{
							bool flag3 = array4.Length == 8 && ActivatingLicenseProvider.CompareBytes(array4, array, 0, 0, 8);
							if (flag3)
							{
								this.lastCheck = DateTime.Now;
							}
						}
					}
				}
				catch
				{
				}
			}

			internal static ValidationTimer2 instance;

			internal Timer timer;

			private ulong machineId;

			private byte[] payload;

			private int intervalSeconds;

			private string keyPhrase;

			private DateTime lastCheck;

			private Guid productId;

			private int version;

			private LicenseSettings settings;
		}

		private class ExpiryHandler
		{
			public ExpiryHandler(LicenseSettings settings, Assembly assembly)
			{
				this.assembly = assembly;
				this.settings = settings;
			}

			public void StopExpiry()
			{
				if (this.timer != null)
				{
					this.timer.Dispose();
				}
				instance = null;
			}

			internal void OnExpired(object e)
			{
				try
				{
					this.timer.Dispose();
				}
				catch
				{
				}
				try
				{
					bool flag = this.settings != null && this.settings.IsSuspended;
					if (flag)
					{
						ResourceStore.GetLicenseManager().SetStatus(LicenseStatus.FullVersionExpired);
					}
					else
					{
						ResourceStore.GetLicenseManager().SetStatus(LicenseStatus.EvaluationExpired);
					}
					bool flag2 = ResourceStore.GetLicenseManager().GetLocation() == LicenseLocation.HDD;
					if (flag2)
					{
						ResourceStore.GetLicenseManager().SaveStatusToDisk(ResourceStore.GetLicenseManager().GetStatus());
					}
					bool flag3 = ResourceStore.GetLicenseManager().GetLocation() == LicenseLocation.ExternalAssembly;
					if (flag3)
					{
						ResourceStore.GetLicenseManager().SaveStatusToAssembly(ResourceStore.GetLicenseManager().GetStatus());
					}
					bool showExpiredMessage = this.settings.ShowExpiredMessage;
					if (showExpiredMessage)
					{
						RetryTimerCallback.retryTimer = new Timer(new RetryTimerCallback().OnRetryTimer, null, 90000, 30000);
						bool isReadOnly = this.settings.IsReadOnly;
						if (isReadOnly)
						{
							try
							{
								EnableWindow(Process.GetCurrentProcess().MainWindowHandle, false);
							}
							catch
							{
							}
						}
						string message = this.settings.BiosSerial;
						ActivatingLicenseProvider.ShowMessage(message);
					}
					bool isReadOnly2 = this.settings.IsReadOnly;
					if (isReadOnly2)
					{
						try
						{
							Environment.Exit(1);
						}
						catch
						{
						}
					}
				}
				catch
				{
				}
			}

			internal static ExpiryHandler instance;

			internal Timer timer;

			private LicenseSettings settings;

			private Assembly assembly;
		}

		private class RetryTimerCallback
		{
			internal void OnRetryTimer(object e)
			{
				RetryTimerCallback.retryTimer.Dispose();
				try
				{
					Environment.Exit(1);
				}
				catch
				{
				}
			}

			internal static Timer retryTimer;
		}

		private class UsageCounterTracker
		{
			public UsageCounterTracker(LicenseSettings settings, LicenseCipher cipher, Type ownerType, byte[] keyBytes, byte[] ivBytes)
			{
				this.keyBytes = new byte[0];
				this.ivBytes = new byte[0];
				this.settings = settings;
				this.cipher = cipher;
				this.ownerType = ownerType;
				this.keyBytes = keyBytes;
				this.ivBytes = ivBytes;
			}

			public void StopUsage()
			{
				if (this.timer != null)
				{
					this.timer.Dispose();
				}
				instance = null;
			}

			internal void CheckUsageExpiry(object e)
			{
				bool flag = false;
				object lockObject = ActivatingLicenseProvider.LockObject;
				try
				{
					Monitor.Enter(lockObject, ref flag);
					bool flag2 = DateTime.Compare(DateTime.Now, this.cipher.IssuedDate) >= 0;
					if (flag2)
					{
						this.cipher.IssuedDate = DateTime.Now;
						try
						{
							string text = ActivatingLicenseProvider.LicenseConstants.LabelHardwareId;
							string name = ActivatingLicenseProvider.LicenseKey + Strings.PayloadUnpacker.GetString(12420);
							RegistryKey registryKey = Registry.CurrentUser;
							bool flag3 = ActivatingLicenseProvider.IsDisabled();
							if (flag3)
							{
								registryKey = Registry.LocalMachine;
							}
							RegistryKey registryKey2 = registryKey.OpenSubKey(text + name, false);
							bool flag4 = registryKey2 == null;
							if (flag4)
							{
								registryKey = Registry.CurrentUser;
								bool flag5 = ActivatingLicenseProvider.IsDisabled();
								if (flag5)
								{
									registryKey = Registry.LocalMachine;
								}
								registryKey2 = registryKey.CreateSubKey(text + name);
							}
							registryKey = Registry.CurrentUser;
							bool flag6 = ActivatingLicenseProvider.IsDisabled();
							if (flag6)
							{
								registryKey = Registry.LocalMachine;
							}
							registryKey2 = registryKey.OpenSubKey(text + name, true);
							bool flag7 = registryKey2 != null;
							if (flag7)
							{
								registryKey2.SetValue(Strings.PayloadUnpacker.GetString(12426), this.cipher.EncryptLicense(this.keyBytes, this.ivBytes));
								registryKey2.Close();
							}
						}
						catch
						{
						}
						try
						{
							bool flag8 = Strings.PayloadUnpacker.GetAssemblyPath(this.ownerType.Assembly).ToString().Length > 0 && File.Exists(Strings.PayloadUnpacker.GetAssemblyPath(this.ownerType.Assembly).ToString());
							if (flag8)
							{
								ActivatingLicenseProvider.WriteLicenseFile(Path.GetDirectoryName(Strings.PayloadUnpacker.GetAssemblyPath(this.ownerType.Assembly).ToString()), ActivatingLicenseProvider.LicenseeName, this.cipher.EncryptLicense(this.keyBytes, this.ivBytes));
							}
						}
						catch
						{
						}
						try
						{
							FileStream fileStream = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + ActivatingLicenseProvider.LicenseConstants.LicenseFolder + ActivatingLicenseProvider.LicenseeName, FileMode.Create, FileAccess.ReadWrite);
							byte[] bytes = Encoding.Unicode.GetBytes(this.cipher.EncryptLicense(this.keyBytes, this.ivBytes));
							fileStream.Write(bytes, 0, bytes.Length);
							fileStream.Close();
						}
						catch
						{
						}
					}
					bool flag9 = this.cipher.IssuedDate >= this.settings.LastVerified;
					if (flag9)
					{
						bool flag10 = ActivatingLicenseProvider.DailyUsageTracker.instance != null;
						if (flag10)
						{
							ActivatingLicenseProvider.DailyUsageTracker.instance.count++;
						}
						this.count++;
						bool flag11 = (this.settings.IsEnterprise && this.limit == this.count) || (!this.settings.IsEnterprise && this.count > 0);
						if (flag11)
						{
							try
							{
								bool flag12 = this.settings != null && this.settings.IsSuspended;
								if (flag12)
								{
									ResourceStore.GetLicenseManager().SetStatus(LicenseStatus.FullVersionExpired);
								}
								else
								{
									ResourceStore.GetLicenseManager().SetStatus(LicenseStatus.EvaluationExpired);
								}
								bool flag13 = ResourceStore.GetLicenseManager().GetLocation() == LicenseLocation.HDD;
								if (flag13)
								{
									ResourceStore.GetLicenseManager().SaveStatusToDisk(ResourceStore.GetLicenseManager().GetStatus());
								}
								bool flag14 = ResourceStore.GetLicenseManager().GetLocation() == LicenseLocation.ExternalAssembly;
								if (flag14)
								{
									ResourceStore.GetLicenseManager().SaveStatusToAssembly(ResourceStore.GetLicenseManager().GetStatus());
								}
								this.timer.Dispose();
								bool isPortable = this.settings.IsPortable;
								if (isPortable)
								{
									string message = this.settings.MachineName;
									message = message.Replace(ActivatingLicenseProvider.LicenseConstants.LabelTier, this.settings.LastVerified.ToString());
									message = message.Replace(ActivatingLicenseProvider.LicenseConstants.LabelPartner, DateTime.Now.ToString());
									bool isReadOnly = this.settings.IsReadOnly;
									if (isReadOnly)
									{
										RetryTimerCallback.retryTimer = new Timer(new RetryTimerCallback().OnRetryTimer, null, 90000, 30000);
										try
										{
											EnableWindow(Process.GetCurrentProcess().MainWindowHandle, false);
										}
										catch
										{
										}
									}
									ActivatingLicenseProvider.ShowMessage(message);
								}
								bool isReadOnly2 = this.settings.IsReadOnly;
								if (isReadOnly2)
								{
									try
									{
										Environment.Exit(1);
									}
									catch
									{
									}
								}
							}
							catch
							{
							}
						}
					}
				}
				finally
				{
					bool flag15 = flag;
					if (flag15)
					{
						Monitor.Exit(lockObject);
					}
				}
			}

			internal static UsageCounterTracker instance;

			internal Timer timer;

			internal int limit;

			internal int count;

			private LicenseSettings settings;

			private LicenseCipher cipher;

			private Type ownerType;

			private byte[] keyBytes;

			private byte[] ivBytes;
		}

		private partial class DailyUsageTracker
		{
			public DailyUsageTracker(LicenseSettings settings, LicenseCipher cipher, Type ownerType, byte[] keyBytes, byte[] ivBytes)
			{
				this.keyBytes = new byte[0];
				this.ivBytes = new byte[0];
				this.settings = settings;
				this.cipher = cipher;
				this.ownerType = ownerType;
				this.keyBytes = keyBytes;
				this.ivBytes = ivBytes;
			}

			public void StopDailyUsage()
			{
				if (this.timer != null)
				{
					this.timer.Dispose();
				}
				instance = null;
			}

			internal void CheckDailyUsage(object e)
			{
				bool flag = false;
				object lockObject = ActivatingLicenseProvider.LockObject;
				try
				{
					Monitor.Enter(lockObject, ref flag);
					int daysUsed = this.cipher.DaysUsed;
					bool flag2 = daysUsed != this.cipher.DaysUsed + Math.Abs(DateTime.Now.Subtract(this.cipher.ExpiryDate).Days);
					if (flag2)
					{
						this.cipher.DaysUsed += Math.Abs(DateTime.Now.Subtract(this.cipher.ExpiryDate).Days);
						{
							DateTime dateTime = DateTime.Now;
							DateTime expiryDate = new DateTime(dateTime.Year, DateTime.Now.Month, DateTime.Now.Day);
							this.cipher.ExpiryDate = expiryDate;
							ResourceStore.GetLicenseManager().SetDaysUsed(this.cipher.DaysUsed);
							try
							{
								string text = ActivatingLicenseProvider.LicenseConstants.LabelHardwareId;
								string name = ActivatingLicenseProvider.LicenseKey + Strings.PayloadUnpacker.GetString(12432);
								RegistryKey registryKey = Registry.CurrentUser;
								bool flag3 = ActivatingLicenseProvider.IsDisabled();
								if (flag3)
								{
									registryKey = Registry.LocalMachine;
								}
								RegistryKey registryKey2 = registryKey.OpenSubKey(text + name, false);
								bool flag4 = registryKey2 == null;
								if (flag4)
								{
									registryKey = Registry.CurrentUser;
									bool flag5 = ActivatingLicenseProvider.IsDisabled();
									if (flag5)
									{
										registryKey = Registry.LocalMachine;
									}
									registryKey2 = registryKey.CreateSubKey(text + name);
								}
								registryKey = Registry.CurrentUser;
								bool flag6 = ActivatingLicenseProvider.IsDisabled();
								if (flag6)
								{
									registryKey = Registry.LocalMachine;
								}
								registryKey2 = registryKey.OpenSubKey(text + name, true);
								bool flag7 = registryKey2 != null;
								if (flag7)
								{
									registryKey2.SetValue(Strings.PayloadUnpacker.GetString(12438), this.cipher.EncryptLicense(this.keyBytes, this.ivBytes));
									registryKey2.Close();
								}
							}
							catch
							{
							}
							try
							{
								bool flag8 = Strings.PayloadUnpacker.GetAssemblyPath(this.ownerType.Assembly).ToString().Length > 0 && File.Exists(Strings.PayloadUnpacker.GetAssemblyPath(this.ownerType.Assembly).ToString());
								if (flag8)
								{
									ActivatingLicenseProvider.WriteLicenseFile(Path.GetDirectoryName(Strings.PayloadUnpacker.GetAssemblyPath(this.ownerType.Assembly).ToString()), ActivatingLicenseProvider.LicenseeName, this.cipher.EncryptLicense(this.keyBytes, this.ivBytes));
								}
							}
							catch
							{
							}
							try
							{
								FileStream fileStream = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + ActivatingLicenseProvider.LicenseConstants.LicenseFolder + ActivatingLicenseProvider.LicenseeName, FileMode.Create, FileAccess.ReadWrite);
								byte[] bytes = Encoding.Unicode.GetBytes(this.cipher.EncryptLicense(this.keyBytes, this.ivBytes));
								fileStream.Write(bytes, 0, bytes.Length);
								fileStream.Close();
							}
							catch
							{
							}
						}
					}
					bool flag9 = this.cipher.DaysUsed > this.settings.RetryCount;
					if (flag9)
					{
						bool flag10 = ActivatingLicenseProvider.UsageCounterTracker.instance != null;
						if (flag10)
						{
							ActivatingLicenseProvider.UsageCounterTracker.instance.count++;
						}
						this.count++;
						bool flag11 = (this.settings.IsEnterprise && this.limit == this.count) || (!this.settings.IsEnterprise && this.count > 0);
						if (flag11)
						{
							try
							{
								bool flag12 = this.settings != null && this.settings.IsSuspended;
								if (flag12)
								{
									ResourceStore.GetLicenseManager().SetStatus(LicenseStatus.FullVersionExpired);
								}
								else
								{
									ResourceStore.GetLicenseManager().SetStatus(LicenseStatus.EvaluationExpired);
								}
								bool flag13 = ResourceStore.GetLicenseManager().GetLocation() == LicenseLocation.HDD;
								if (flag13)
								{
									ResourceStore.GetLicenseManager().SaveStatusToDisk(ResourceStore.GetLicenseManager().GetStatus());
								}
								bool flag14 = ResourceStore.GetLicenseManager().GetLocation() == LicenseLocation.ExternalAssembly;
								if (flag14)
								{
									ResourceStore.GetLicenseManager().SaveStatusToAssembly(ResourceStore.GetLicenseManager().GetStatus());
								}
								this.timer.Dispose();
								bool isTampered = this.settings.IsTampered;
								if (isTampered)
								{
									int num = this.settings.RetryCount - this.cipher.DaysUsed;
									bool flag15 = num < 0;
									if (flag15)
									{
										num = 0;
									}
									string text2 = this.settings.KeyHash;
									text2 = text2.Replace(ActivatingLicenseProvider.LicenseConstants.LabelDaysUsed, this.cipher.DaysUsed.ToString());
									text2 = text2.Replace(ActivatingLicenseProvider.LicenseConstants.LabelBuild, this.settings.RetryCount.ToString());
									text2 = text2.Replace(ActivatingLicenseProvider.LicenseConstants.LabelFeatures, num.ToString());
									bool isReadOnly = this.settings.IsReadOnly;
									if (isReadOnly)
									{
										RetryTimerCallback.retryTimer = new Timer(new RetryTimerCallback().OnRetryTimer, null, 90000, 30000);
										try
										{
											EnableWindow(Process.GetCurrentProcess().MainWindowHandle, false);
										}
										catch
										{
										}
									}
									ActivatingLicenseProvider.ShowMessage(text2);
								}
								bool isReadOnly2 = this.settings.IsReadOnly;
								if (isReadOnly2)
								{
									try
									{
										Environment.Exit(1);
									}
									catch
									{
									}
								}
							}
							catch
							{
							}
						}
					}
				}
				finally
				{
					bool flag16 = flag;
					if (flag16)
					{
						Monitor.Exit(lockObject);
					}
				}
			}

			internal static ActivatingLicenseProvider.DailyUsageTracker instance;

			internal Timer timer;

			private LicenseSettings settings;

			private LicenseCipher cipher;

			internal int limit;

			internal int count;

			private Type ownerType;

			private byte[] keyBytes;

			private byte[] ivBytes;
		}
	}
}
