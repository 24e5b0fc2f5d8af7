/*
 * Talks POP3 to a mail server over a TcpClient, optionally wrapped in an SslStream, so callers can
 * log in, count messages, retrieve, parse and delete mail, and sign off. Connect must run first:
 * it opens the socket, reads the greeting and logs in with USER and PASS, and that creates the
 * writer and reader every later command uses. Each command goes through SendCommand, which writes
 * one line, reads one reply line and stores it in m_sResponse. Most public methods signal success
 * by returning an empty string and failure by returning a message. If the send hits a particular
 * socket error, the client reconnects and resends the command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using Automation.EventWatcher.App.Global;
using Automation.Common;
using Messages;
namespace Automation.EventWatcher.App.Event
{
    public class Pop3Client
    {
        /// <summary>
        /// Created lazily by Connect and set back to null by CleanUp, CleanSocket and some failure
        /// paths, so the next Connect builds a fresh client.
        /// </summary>
        private TcpClient m_pop3Client = null;
        private Stream m_networkStream;
        private const bool _saveCopyOfStreamInMemory = true;

        /// <summary>
        /// The last server reply or error message, shared by every method; LoginUser, GetTotalMail
        /// and DeleteMail read it after SendCommand instead of using the returned value.
        /// </summary>
        private string m_sResponse;
        private bool m_bClosedByUser;

        private bool m_bDisposed;
        /// <summary>
        /// True when the last GetResponse got no line, either because of an exception or because
        /// the stream ended; RetrieveResponse stops on it.
        /// </summary>
        private bool m_bReadFailed;
        private StreamWriter m_writer;
        private StreamReader m_reader;
        private bool m_bIsConnected;
        private bool m_bIsValidCredential;
        private bool m_bPop3Enable;
        /// <summary>
        /// Receive timeout in milliseconds, applied only when Connect creates the TcpClient, so
        /// changing it later has no effect on an existing client.
        /// </summary>
        public int ReadTimeOut;


        private string m_sHost;
        public string Host
        {
            get { return m_sHost; }
            set{m_sHost = value;}
        }

        private int m_iPort;
        public int Port
        {
            get { return m_iPort; }
            set { m_iPort = value; }
        }

        private string m_sUserName;
        public string UserName 
        { 
            get { return m_sUserName; }
            set { m_sUserName = value; }
        }

        private string m_sPassword;
        public string Password 
        { 
            get { return m_sPassword; }
            set { m_sPassword = value; }
        }

        public bool IsConnected
        {
            get { return m_bIsConnected; }
            set { m_bIsConnected = value; }
        }

        public bool IsValidCredential
        {
            get { return m_bIsValidCredential; }
            set { m_bIsValidCredential = value; }
        }

        public bool IsPop3Enable
        {
            get { return m_bPop3Enable; }
            set { m_bPop3Enable = value; }
        }

        private bool m_bIsSecure;
        public bool IsSecure
        {
            get { return m_bIsSecure; }
            set { m_bIsSecure = value; }
        }

        private string m_sSaveAttachmentPath;
        public string SaveAttachmentPath
        {
            get { return m_sSaveAttachmentPath; }
            set { m_sSaveAttachmentPath = value; }
        }

        private string m_sConnectionResult;
        public string ConnectionResult
        {
            get { return m_sConnectionResult; }
            set { m_sConnectionResult = value; }
        }

        private string m_sMailTypeText;
        public string MailTypeText 
        {
            get { return m_sMailTypeText; }
            set { m_sMailTypeText = value; }
        }

        public Pop3Client(string host, int port, string username, string password, bool secure)
        {
            // The 20000 ms default covers the greeting and login; Connect sets the timeout to 0
            // once login succeeds.
            ReadTimeOut = 20000;
            Host = host;
            Port = port;
            UserName = username;
            Password = password;
            IsSecure = secure;
        }

        /// <summary>
        /// Returns an empty string when the greeting and login both succeed; otherwise returns a
        /// message. If the socket is already connected, nothing runs and the previous m_sResponse
        /// comes back unchanged.
        /// </summary>
        public string Connect()
        {
            if (m_pop3Client == null)
                m_pop3Client = new TcpClient {ReceiveTimeout = ReadTimeOut};

            if (!m_pop3Client.Connected)
            {
                try
                {
                    m_pop3Client.Connect(Host, Port);
                    GlobalVars.LogInfoToFile("POP3","CONNECTED TO MAIL SERVER");
                    IsConnected = true;
                    if (IsSecure)
                    {
                        // The SslStream wraps the raw socket stream, so the writer and reader
                        // below go through TLS whenever IsSecure is set.
                        var sslStream = new SslStream(m_pop3Client.GetStream());
                        sslStream.AuthenticateAsClient(Host);
                        m_networkStream = sslStream;
                        GlobalVars.LogInfoToFile("POP3", "CONNETION IS SECURE");
                    }
                    else
                    {
                        m_networkStream = m_pop3Client.GetStream();
                        GlobalVars.LogInfoToFile("POP3","CONNECTION IS NOT SECURE");
                    }
                    m_writer = new StreamWriter(m_networkStream);
                    m_reader = new StreamReader(m_networkStream);
                    string response = GetResponse();
                    GlobalVars.LogInfoToFile("POP3", "CONNECTION RESPONSE : " + response);
                    // This text check runs before IsResponseOk, so a greeting that contains it is
                    // treated as a login failure even if it starts with +OK.
                    if (response.Contains("Logon failure"))
                    {
                        m_sResponse = TaskMessages.ThirdText;
                        GlobalVars.LogInfoToFile("POP3", "CONNECTION FAILED : LOGIN FAILURE");
                    }
                    else if (IsResponseOk(response))
                    {
                        // If login fails, m_sResponse keeps whatever LoginUser left, such as an
                        // access-denied text or the server's -ERR reason.
                        response = LoginUser();
                        if (IsResponseOk(response))
                        {
                            // Clears the 20000 ms timeout so long idle periods between commands do
                            // not make reads fail.
                            m_pop3Client.ReceiveTimeout = 0;
                            m_sResponse = string.Empty;
                            GlobalVars.LogInfoToFile("POP3", "CONNECTION SUCCESSFUL");
                        }
                    }
                    else if (response.Contains("DNSError"))
                    {
                        m_sResponse = TaskMessages.ThirdText;
                        m_networkStream.Dispose();
                        GlobalVars.LogInfoToFile("POP3", "CONNECTION FAILED : INTERNET PERMISSION DENIED");
                    }
                    else
                    {
                        m_sResponse = TaskMessages.SecondText;
                        m_networkStream.Dispose();
                        GlobalVars.LogInfoToFile("POP3", "CONNECTION FAILED : POP3 CONNECTION FAIL");
                    }
                }
                catch (SocketException ex)
                {
                    Log.Write(Log.Modules.Utilities, Log.LogTypes.Exception, "Connect()", string.Empty, ex);
                    int iErrorCode = ex.ErrorCode;
                    // Each listed code and any unlisted code map to the generic text; only the one
                    // code checked below returns the exception's own message.
                    switch (iErrorCode)
                    {
                        case 10013:
                        case 10060:
                        case 10061:
                            m_sResponse = TaskMessages.SecondText;
                            break;
                        default:
                            if (iErrorCode == 11001)
                            {
                                m_sResponse = ex.Message;
                            }
                            else { m_sResponse = TaskMessages.SecondText; }
                            break;
                    }
                }
                catch (System.Security.Authentication.AuthenticationException ex)
                {
                    Log.Write(Log.Modules.Utilities, Log.LogTypes.Exception, "Connect()", "AuthenticationException",ex);
                    // The client is discarded here, so a retry of Connect starts a new TCP
                    // connection rather than reusing a half-open one.
                    m_pop3Client.Close();
                    m_pop3Client = null;
                    m_sResponse = TaskMessages.SecondText;
                }
                catch (ArgumentOutOfRangeException ex)
                {
                    Log.Write(Log.Modules.Utilities, Log.LogTypes.Exception, "Connect()", "ArgumentOutOfRangeException",ex);
                    m_sResponse = TaskMessages.ThirdText;
                }
                catch (Exception ex)
                {
                    Log.Write(Log.Modules.Utilities, Log.LogTypes.Exception, "Connect()", string.Empty,ex);
                    m_sResponse = ex.Message;
                }
            }
            return m_sResponse;
        }

        /// <summary>
        /// Sends USER and then, only if that reply starts with +OK, sends PASS, checking
        /// m_sResponse after each step. The reply branches are ordered from the most specific to
        /// the most general: the two denial phrases and the "-ERR [AUTH]" prefix are tested before
        /// the catch-all "-ERR " prefix. Every failure branch tears the connection down through
        /// CleanUp. The method returns the final reply text.
        /// </summary>
        private string LoginUser()
        {
            SendCommand(StringsEventWatcher.eUSER + UserName);
            if (IsResponseOk(m_sResponse))
            {
                SendCommand(StringsEventWatcher.ePASS + Password);
                if (IsResponseOk(m_sResponse))
                {
                    IsValidCredential = true;
                    IsPop3Enable = true;
                }
                else if (m_sResponse.Contains("Mailbox is denied"))
                {
                    // Marks the credentials as valid but POP3 as unavailable, so callers can tell
                    // a disabled mailbox from a wrong password.
                    IsPop3Enable = false;
                    IsValidCredential = true;
                    m_sResponse = Strings.MailSetting.IE_POP3_ACCESS_DENIED;
                    CleanUp();
                }
                else if (m_sResponse.Contains("logon denied"))
                {
                    IsPop3Enable = false;
                    IsValidCredential = true;
                    m_sResponse = Strings.MailSetting.IE_POP3_ACCESS_DENIED;
                    CleanUp();
                }
                else if (m_sResponse.StartsWith("-ERR [AUTH]"))
                {
                    IsValidCredential = false;
                    CleanUp();
                }
                else if (m_sResponse.StartsWith("-ERR "))
                {
                    CleanUp();
                    if (m_sResponse.Contains("POP access has been disabled"))
                    {
                        IsValidCredential = false;
                        m_sResponse = Strings.MailSetting.IE_POP3_ACCESS_DENIED;
                    }
                    else
                    {
                        IsValidCredential = false;
                        // Drops the first four characters. For "-ERR bad password" this leaves "
                        // bad password", with the leading space.
                        m_sResponse = m_sResponse.Substring(4);
                    }

                }
            }
            return m_sResponse;
        }

        /// <summary>
        /// Disposes the streams and nulls only the client. The writer, reader and stream fields
        /// still reference disposed objects until Connect replaces them.
        /// </summary>
        private void CleanUp()
        {
            m_writer.Dispose();
            m_reader.Dispose();
            m_pop3Client.Close();
            m_pop3Client = null;
            m_networkStream.Dispose();
        }

        /// <summary>
        /// Reads a single line and appends Environment.NewLine to it. m_bReadFailed is set to true
        /// before the read, so any exception leaves it true. If ReadLine returns null at end of
        /// stream, the result is only a newline and the flag stays true. Socket errors are turned
        /// into messages rather than thrown, so callers always get the text back through
        /// m_sResponse.
        /// </summary>
        private string GetResponse()
        {
            m_bReadFailed = true;
            try 
            { 
                string sLine = m_reader.ReadLine();
                m_bReadFailed = sLine == null;
                m_sResponse = sLine + Environment.NewLine; 
            }
            catch (SocketException x)
            {
                Log.Write(Log.Modules.Application, Log.LogTypes.Exception, "POP3Client - GetResponse()","",x);
                SocketErrorRelatedMessage(x); 
            }
            catch (IOException x)
            {
                // Network streams report many socket failures as an IOException that wraps a
                // SocketException, so that inner exception is unwrapped to get the same code-based
                // message as a direct SocketException.
                if (x.InnerException != null && (x.InnerException is SocketException))
                {
                    SocketException sEx = (SocketException) x.InnerException;
                    SocketErrorRelatedMessage(sEx);
                }
                else
                {
                    m_sResponse = x.Message;
                }
                Log.Write(Log.Modules.Application, Log.LogTypes.Exception, "POP3Client - GetResponse()", string.Empty, x);
            }

            catch (Exception x)
            {
                Log.Write(Log.Modules.Application, Log.LogTypes.Exception, "POP3Client - GetResponse()", "", x);
                m_sResponse = x.Message;
            }
            return m_sResponse;
        }
        private void SocketErrorRelatedMessage(SocketException e)
        {
            int iErrorCode = e.ErrorCode;
            switch (iErrorCode)
            {
                case 10060:
                    m_sResponse = Strings.MailSetting.IE_CONN_REFUSED;
                    break;
                case 10061:
                    m_sResponse = Strings.MailSetting.IE_SERVER_NOT_REACHABLE;
                    break;
                // For this code, the method reconnects and logs in again by calling Connect, then
                // clears the response so the caller sees no error text.
                case 10056:
                    m_pop3Client.Close();
                    m_pop3Client = null;
                    Connect();
                    m_sResponse = string.Empty;
                    break;
                default:
                    {
                        if (iErrorCode == 11001)
                        {
                            m_sResponse = e.Message;
                        }
                        else
                        {
                            m_sResponse = e.Message;
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// STAT replies look like "+OK 3 1200". Substring(4) gives "3 1200", and the first field
        /// becomes mailCount = 3. On success the method returns an empty string. On failure
        /// mailCount is -1 and the server's reply is returned.
        /// </summary>
        public string GetTotalMail(out int mailCount)
        {
            SendCommand(StringsEventWatcher.eSTAT);
            if (IsResponseOk(m_sResponse))
            {
                string[] mailSizeString = m_sResponse.Substring(4).Split(' ');
                mailCount = Convert.ToInt32(mailSizeString[0]);
                m_sResponse = string.Empty;
            }
            else
            {
                mailCount = -1;
            }
            return m_sResponse;
        }

        public EmailParser FetchEmail(int emailId)
        {
            // SendCommand consumes only the status line; RetrieveResponse then reads the message
            // body that follows.
            m_sResponse = SendCommand(StringsEventWatcher.eRETR + emailId);
            if (IsResponseOk(m_sResponse))
            {
                return new EmailParser(RetrieveResponse());
            }
            return null;
        }

        public List<EmailParser> FetchEmailList(int start, int count)
        {
            // Requests ids start through start + count - 1; a message that fails to fetch is
            // skipped, so the list can be shorter than count.
            var email = new List<EmailParser>(count);
            for (int i = start; i < (start + count); i++)
            {
                var parser = FetchEmail(i);
                if (parser != null) email.Add(parser);
            }
            return email;
        }

        public List<MessagePart> FetchMessageParts(int emailId)
        {
            // Same flow as FetchEmail, but the body is split into parts by
            // Utility.ParseMessageParts; returns null if RETR is rejected.
            return IsResponseOk(SendCommand("RETR " + emailId))
                       ? Utility.ParseMessageParts(RetrieveResponse())
                       : null;
        }
        /// <summary>
        /// Every field is null-checked, so this can be called at any point, even before Connect or
        /// after CleanUp. It sets m_bDisposed so that Dispose does nothing afterwards.
        /// </summary>
        public void CleanSocket()
        {
            if(m_pop3Client !=null)
            {
                m_pop3Client.Close();
                m_pop3Client = null;
            }
            if(m_networkStream != null)
            {
                m_networkStream.Close();
                m_networkStream = null;
            }
            if (m_writer != null)
            {
                m_writer.Close();
                m_writer = null;
            }
            if(m_reader != null)
            {
                m_reader.Close();
                m_reader = null;
            }
            m_bDisposed = true;
        }
        private void Dispose()
        {
            if (!m_bDisposed)
                CleanSocket();
        }

        /// <summary>
        /// QUIT is written directly rather than through SendCommand, so no reconnect is attempted.
        /// Returns an empty string on +OK and otherwise the reply or the exception message; it does
        /// not close the socket.
        /// </summary>
        public string Disconnect()
        {
            try
            {
                m_writer.WriteLine(StringsEventWatcher.eQUIT);
                m_writer.Flush();
                GetResponse();
                if (IsResponseOk(m_sResponse))
                    m_sResponse = string.Empty;
            }
            catch (Exception ex)
            {
                m_sResponse = ex.Message;
            }
            return m_sResponse;
        }

        /// <summary>
        /// Returns true only when the IOException wraps a SocketException with one specific code.
        /// In that case it reconnects through Connect and resends the same command. Any exception
        /// from Connect or the write propagates to the caller. The finally block resets
        /// m_bClosedByUser even when that happens.
        /// </summary>
        private bool HandleIoException(IOException ex, string cmd)
        {

            if ((ex.InnerException != null) && (ex.InnerException is SocketException))
            {
                var socketException = (SocketException)ex.InnerException;
                if (socketException.ErrorCode == 10053)
                {
                    m_bClosedByUser = true;
                    try
                    {
                        Connect();
                        m_writer.WriteLine(cmd);
                        m_writer.Flush();
                        return true;
                    }
                    finally
                    {
                        m_bClosedByUser = false;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Writes one command line, then reads one reply line. A write failure either causes a
        /// reconnect and resend through HandleIoException or is logged. The method still goes on to
        /// read a reply afterwards, so the result may hold an error message set by GetResponse.
        /// </summary>
        private string SendCommand(string command)
        {
            bool rc;
            try
            {
                // Flush is needed because StreamWriter buffers; without it, the command may never
                // reach the server before the read blocks.
                m_writer.WriteLine(command);
                m_writer.Flush();
            }
            catch (IOException x)
            {
                rc = HandleIoException(x, command);
                if (!rc)
                {
                    Log.Write(Log.Modules.Utilities, Log.LogTypes.Exception, "POP3Client - SendCommand()", string.Empty, x);
                    Logger.writeEventLogEntry("SendCommand [Pop3 client] : " + x.Message, 1);
                }
            }

            string response = null;

            try
            {
                response = GetResponse();
            }
            catch (IOException x)
            {
                rc = HandleIoException(x, command);
                if (rc)
                {
                    response = GetResponse();
                }
                else
                {
                    Log.Write(Log.Modules.Utilities, Log.LogTypes.Exception, "POP3Client - SendCommand()", string.Empty, x);
                    Logger.writeEventLogEntry("SendCommand [Pop3 client] Getting Response : " + x.Message, 1);
                }
            }

            // A null reply is only logged; it is still stored in m_sResponse and returned, so
            // callers such as IsResponseOk must be ready for it.
            if (response == null)
            {
                Log.Write(Log.Modules.Utilities, Log.LogTypes.Exception, "POP3Client - SendCommand()", string.Empty, new Exception("POP3Client::SendCommand(): Response from getting response is null"));
                Logger.writeEventLogEntry("POP3Client::SendCommand(): Response from getting response is null", 1);
            }
            m_sResponse = response;
            return response;
        }

        /// <summary>
        /// Collects the lines of a multi-line reply until a read fails or the terminating "." line
        /// appears. The terminator itself is not appended. The comparison with ".\r\n" matches
        /// because GetResponse appends Environment.NewLine to each line.
        /// </summary>
        private string RetrieveResponse()
        {
            var stringBuilder = new StringBuilder();
            while (true)
            {
                string str = GetResponse();
                if (m_bReadFailed || str == ".\r\n" || str.IndexOf(@"\r\n.\r\n") != -1)
                {
                    break;
                }
                stringBuilder.Append(str);
            }
            return stringBuilder.ToString();
        }
        /// <summary>
        /// Only a reply that starts with "+OK" counts as success; "-ERR" and any other text yield
        /// false.
        /// </summary>
        public bool IsResponseOk(string response)
        {
            bool result = false;
            if (response.StartsWith("+OK"))
            {
                result = true;
            }
            else if (response.StartsWith("-ERR"))
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Returns the raw DELE reply line, for example one starting with +OK, instead of clearing
        /// it to empty like the other commands.
        /// </summary>
        public string DeleteMail(int emailId)
        {
            SendCommand(StringsEventWatcher.eDELE + emailId);
            return m_sResponse;
        }
    }
}
