/*
 * Checks a mailbox by opening a POP3 or IMAP session, reading the message count and closing the
 * session, all within one call. Connection settings sit in fields exposed through get and set
 * pairs. CheckMail validates those settings, picks the protocol from the port and then runs the
 * session steps, stopping at the first step that returns a non-empty string. Every step reports
 * failure as text, so an empty string means success. DisconnectMail closes whichever client
 * matches the stored protocol.
 */
using System;
using Automation.Common;
using Automation.EventWatcherLibrary;
using Automation.EventWatcher.App.Event;
using Automation.EventWatcher.App.Global;

internal class MailChecker : Automation.EventWatcher.App.Event.Event
{
	private string server;
	private int port;
	private string userName;
	private string password;
	private bool useSsl;
	private string result;
	private int readTimeout;
	/// <summary>
	/// CheckMail sets this from the port when the port is one of the four standard ones; any other
	/// port keeps the value from SetProtocol or from an earlier check.
	/// </summary>
	private Protocol protocol;
	private IMAPClass imapClient;
	private Pop3Client pop3Client;
	/// <summary>
	/// Defaults are port 110 with SSL on and a read timeout of 20000. The protocol stays at its
	/// enum default until SetProtocol or CheckMail changes it.
	/// </summary>
	public MailChecker()
	{
		server = "";
		port = 110;
		userName = "";
		password = "";
		useSsl = true;
		result = "";
		readTimeout = 20000;
	}
	public string GetServer()
	{
		return server;
	}
	public void SetServer(string e)
	{
		server = e;
	}
	public int GetPort()
	{
		return port;
	}
	public void SetPort(int e)
	{
		port = e;
	}
	public string GetUserName()
	{
		return userName;
	}
	public void SetUserName(string e)
	{
		userName = e;
	}
	public string GetPassword()
	{
		return password;
	}
	public void SetPassword(string e)
	{
		password = e;
	}
	public bool GetUseSsl()
	{
		return useSsl;
	}
	public void SetUseSsl(bool e)
	{
		useSsl = e;
	}
	public Protocol GetProtocol()
	{
		return protocol;
	}
	public void SetProtocol(Protocol e)
	{
		protocol = e;
	}
	public int GetReadTimeout()
	{
		return readTimeout;
	}
	public void SetReadTimeout(int e)
	{
		readTimeout = e;
	}
	/// <summary>
	/// Returns an empty string on success and sets count to the mailbox total. Otherwise it returns
	/// the first error text, and count stays -1 unless the counting step already wrote it.
	/// Exceptions are logged and their message is returned instead of being rethrown.
	/// </summary>
	public string CheckMail(out int count)
	{
		count = -1;
		try
		{
			GlobalVars.LogInfoToFile(LocalizedStrings.StringTable.GetString(8800), LocalizedStrings.StringTable.GetString(8840));
			string vl = ValidateSettings();
			result = vl;
			GlobalVars.LogInfoToFile(LocalizedStrings.StringTable.GetString(8866), LocalizedStrings.StringTable.GetString(8906) + result);

			if (vl.Length == 0)
			{
				GlobalVars.LogInfoToFile(LocalizedStrings.StringTable.GetString(8984), LocalizedStrings.StringTable.GetString(9024));

				// Standard ports decide the protocol: 110 or 995 selects POP3, and 143 or 993
				// selects IMAP. Port 993, for example, gives IMAP, while port 2525 keeps the
				// previous protocol and goes to the IMAP branch unless POP3 was already set.
				if (GetPort() == 110 || GetPort() == 995)
				{
					protocol = Protocol.POP3;
				}
				else if (GetPort() == 143 || GetPort() == 993)
				{
					protocol = Protocol.IMAP;
				}
				GlobalVars.LogInfoToFile(LocalizedStrings.StringTable.GetString(9068), LocalizedStrings.StringTable.GetString(9108) + protocol.ToString());

				if (protocol.Equals(Protocol.POP3))
				{
					imapClient = null;
					// POP3 takes the trimmed server, user name and password at construction, which
					// matches the trimmed checks in ValidateSettings.
					pop3Client = new Pop3Client(GetServer().Trim(), Convert.ToInt32(GetPort()), GetUserName().Trim(), GetPassword().Trim(), GetUseSsl());
					pop3Client.ReadTimeOut = GetReadTimeout();
					GlobalVars.LogInfoToFile(LocalizedStrings.StringTable.GetString(9146), LocalizedStrings.StringTable.GetString(9186));

					result = pop3Client.Connect();
					GlobalVars.LogInfoToFile(LocalizedStrings.StringTable.GetString(9240), LocalizedStrings.StringTable.GetString(9280) + result);

					if (string.IsNullOrEmpty(result))
					{
						result = pop3Client.GetTotalMail(out count);
						GlobalVars.LogInfoToFile(LocalizedStrings.StringTable.GetString(9360), LocalizedStrings.StringTable.GetString(9400) + result + LocalizedStrings.StringTable.GetString(9490) + count);
					}
					// Disconnect and socket cleanup run even when connect or counting reported an
					// error, so the session is closed before the result is returned.
					pop3Client.Disconnect();
					pop3Client.CleanSocket();
					GlobalVars.LogInfoToFile(LocalizedStrings.StringTable.GetString(9524), LocalizedStrings.StringTable.GetString(9564));
				}
				else
				{
					pop3Client = null;
					imapClient = new IMAPClass();
					imapClient.ReadTimeOut = GetReadTimeout();
					imapClient = new IMAPClass
					{
						HostName = GetServer().Trim(),
						PortNo = Convert.ToInt32(GetPort()),
						IsSsl = GetUseSsl(),
						ReadTimeOut = GetReadTimeout()
					};
					GlobalVars.LogInfoToFile(LocalizedStrings.StringTable.GetString(9624), LocalizedStrings.StringTable.GetString(9664));

					// IMAP needs connect, authenticate and select-inbox before the count, and each
					// step runs only when the previous one returned empty.
					result = imapClient.Connect(GetServer().Trim(), Convert.ToInt32(GetPort()), GetUseSsl());
					GlobalVars.LogInfoToFile(LocalizedStrings.StringTable.GetString(9718), LocalizedStrings.StringTable.GetString(9758) + result);

					if (string.IsNullOrEmpty(result))
					{
						result = imapClient.AuthenticateUser(GetUserName().Trim(), GetPassword().Trim());
						GlobalVars.LogInfoToFile(LocalizedStrings.StringTable.GetString(9840), LocalizedStrings.StringTable.GetString(9880) + result + LocalizedStrings.StringTable.GetString(9980) + GetUserName().Trim() );

						if (string.IsNullOrEmpty(result))
						{
							result = imapClient.SelectInbox();
							GlobalVars.LogInfoToFile(LocalizedStrings.StringTable.GetString(10010), LocalizedStrings.StringTable.GetString(10050) + result);

							if (string.IsNullOrEmpty(result))
							{
								result = imapClient.GetTotalMail(out count);
								GlobalVars.LogInfoToFile(LocalizedStrings.StringTable.GetString(10140), LocalizedStrings.StringTable.GetString(10180) + result + LocalizedStrings.StringTable.GetString(10272) + count);
							}
							// CloseInbox runs whenever authentication succeeded, even if selecting
							// the inbox failed.
							imapClient.CloseInbox();
						}
					}
					imapClient.Disconnect();
					imapClient.CleanSocket();
					GlobalVars.LogInfoToFile(LocalizedStrings.StringTable.GetString(10306), LocalizedStrings.StringTable.GetString(10346));
				}
			}
			return result;
		}
		catch (Exception er)
		{
			Log.Write(Automation.Common.Log.Modules.EVENT_WATCHER, Log.LogTypes.Error, LocalizedStrings.StringTable.GetString(10408), string.Empty, er);
			Logger.writeEventLogEntry(LocalizedStrings.StringTable.GetString(10448) + er.Message, 1);
			return er.Message;
		}
	}
	/// <summary>
	/// Starts from a fixed message text and replaces it with the client's Disconnect result only
	/// when a client exists for the stored protocol; any protocol other than POP3 is treated as
	/// IMAP.
	/// </summary>
	public string DisconnectMail()
	{
		try
		{
			result = Messages.TaskMessages.GetMessageText(1);
			if (GetProtocol().Equals(Protocol.POP3))
			{
				if (pop3Client != null)
				{
					result = pop3Client.Disconnect();
					pop3Client.CleanSocket();
				}
			}
			else
			{
				if (imapClient != null)
				{
					result = imapClient.Disconnect();
					imapClient.CleanSocket();
				}
			}

			return result;
		}
		catch (Exception er)
		{
			Log.Write(Automation.Common.Log.Modules.EVENT_WATCHER, Log.LogTypes.Error, LocalizedStrings.StringTable.GetString(10470), string.Empty, er);
			Logger.writeEventLogEntry(LocalizedStrings.StringTable.GetString(10494) + er.Message, 1);
			return er.Message;
		}
	}
	/// <summary>
	/// Checks the server, port, user name and password in that order and returns the message for
	/// the first missing one, or an empty string when all are present. Because of Trim,
	/// whitespace-only strings count as missing. A port of zero or less fails, while any positive
	/// port passes.
	/// </summary>
	private string ValidateSettings()
	{
		if ( GetServer().Trim().Length <= 0)
		{
			return Messages.TaskMessages.GetMessageText(3);
		}
		else
		{
			if (GetPort() <= 0)
			{
				return Messages.TaskMessages.GetMessageText(4);
			}
			else
			{
				if (GetUserName().Trim().Length <= 0)
				{
					return Messages.TaskMessages.GetMessageText(5);
				}
				else
				{
					if (GetPassword().Trim().Length <= 0)
					{
						return Messages.TaskMessages.GetMessageText(6);
					}
				}
			}
		}
		return "";
	}
}
