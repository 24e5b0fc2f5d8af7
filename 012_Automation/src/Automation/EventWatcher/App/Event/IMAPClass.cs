/*
 * Speaks IMAP to a single mail server over a TcpClient, optionally wrapped in an SslStream. It
 * writes tagged commands as text lines and reads replies until a line that starts with "A" or a "+
 * " continuation. IMAPConnect opens the socket and checks the greeting, AuthenticateUser logs in,
 * and SelectInbox selects the mailbox that FETCH, STORE and EXPUNGE act on; CloseInbox, Disconnect
 * and CleanSocket end the session. Every command goes through Command, which leaves the raw reply
 * in the shared strErrorMessage field; callers inspect that field and mostly return an empty
 * string on success, or the reply or an error text otherwise. When a write or read fails with
 * socket error 10053, the client reconnects using the HostName, PortNo and IsSsl properties and
 * resends the command.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.IO;
using System.Net.Sockets;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using Automation.EventWatcher.App.Global;
using Automation.Common;
using Messages;

namespace Automation.EventWatcher.App.Event
{
    public class IMAPClass
    {
        #region Private Member Variables


        /// <summary>
        /// Replaced on every IMAPConnect; CleanSocket closes it and sets it to null, and its
        /// ReceiveTimeout governs how long reads on the stream wait.
        /// </summary>
        private TcpClient tcpClient;
        /// <summary>
        /// Either the plain NetworkStream or an SslStream over it, depending on the isSsl flag
        /// given to IMAPConnect; writer and reader both wrap this one stream.
        /// </summary>
        private Stream stream;
        private StreamWriter writer;
        private StreamReader reader;
        /// <summary>
        /// Carries the latest server reply or error text between methods. Command writes it, and
        /// callers such as SelectInbox and GetTotalMail read it back instead of using Command's
        /// return value. An empty value means success for most public methods.
        /// </summary>
        private string strErrorMessage;
        /// <summary>
        /// Used only as scratch storage by GetTotalReadMail, where totalUnreadMail receives the
        /// total message count and totalReadMail the unseen count.
        /// </summary>
        private int totalUnreadMail;
        private int totalReadMail;
        /// <summary>
        /// Set to true by both constructors and changed nowhere else in this class, so
        /// retryForException always attempts the reconnect when the error code matches.
        /// </summary>
        private bool reTry;
        private bool retrying;
        /// <summary>
        /// Rebuilt on each ReadStringLine call, so it only holds the reply to the most recent
        /// command.
        /// </summary>
        private StringBuilder strResult;

        /// <summary>
        /// IMAP server response code.
        /// </summary>
        public string ResponseResult;

        /// <summary>
        /// Timeout for read.
        /// </summary>
        public int ReadTimeOut;

        #endregion

        #region "Member Properties"

        #region Flag

        /// <summary>
        /// Set true only by IMAPConnect after a "* OK" greeting; nothing in this class sets it back
        /// to false, including Disconnect and CleanSocket.
        /// </summary>
        private bool isConnected;

        /// <summary>
        /// Check for current connection.
        /// </summary>
        public bool IsConnected
        {
            get { return isConnected; }
            set { isConnected = value; }
        }

        #endregion

        #region IsValidCredential

        /// <summary>
        /// Set by AuthenticateUser: true on a reply starting "A003 OK", false on one starting "A003
        /// NO"; any other reply leaves it unchanged.
        /// </summary>
        private bool isValidCredential;

        /// <summary>
        /// Is valid credential.
        /// </summary>
        public bool IsValidCredential
        {
            get { return isValidCredential; }
            set { isValidCredential = value; }

        }

        #endregion

        #region HostName

        /// <summary>
        /// HostName, PortNo and IsSsl are read by retryForException and by the 10056 case in
        /// ExceptionForSocket to reconnect. Connect and IMAPConnect do not assign them, so the
        /// caller must set them to match the connection.
        /// </summary>
        private string strHostName;

        /// <summary>
        /// Host name.
        /// </summary>
        public string HostName
        {
            get { return strHostName; }
            set { strHostName = value; }

        }

        #endregion

        #region PortNo

        private int intPortNo;

        /// <summary>
        /// Port number
        /// </summary>
        public int PortNo
        {
            get { return intPortNo; }
            set { intPortNo = value; }
        }

        #endregion

        #region IsSsl

        private bool isSsl;

        /// <summary>
        /// SSL enabled.
        /// </summary>
        public bool IsSsl
        {
            get { return isSsl; }
            set { isSsl = value; }
        }

        #endregion

        #region MailTypeText

        private string strMailTypeText;

        /// <summary>
        /// Mail type.
        /// </summary>
        public string MailTypeText
        {
            get { return strMailTypeText; }
            set { strMailTypeText = value; }
        }

        #endregion

        #region SaveAttachmentPath

        private string strSaveAttachmentPath;

        /// <summary>
        /// Attachment path.
        /// </summary>
        public string SaveAttachmentPath
        {
            get { return strSaveAttachmentPath; }
            set { strSaveAttachmentPath = value; }
        }


        #endregion

        #endregion

        #region "Constructors"

        /// <summary>
        /// Initializes a new instance of the <see cref="IMAPClass"/> class.
        /// </summary>
        public IMAPClass()
        {
            this.strErrorMessage = string.Empty;
            this.reTry = true;
            this.strResult = new StringBuilder();
            // Milliseconds assigned to TcpClient.ReceiveTimeout before the greeting is read; 20000
            // waits up to 20 seconds for the greeting.
            this.ReadTimeOut = 20000;
        }

        /// <summary>
        /// Thin public entry to IMAPConnect. It returns an empty string when the greeting was "*
        /// OK", otherwise an error text or the greeting line itself.
        /// </summary>
        public string Connect(string hostname, int port, bool isSsl)
        {
            return this.IMAPConnect(hostname, port, isSsl);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IMAPClass"/> class and connects.
        /// </summary>
        /// <param name="hostname">The hostname.</param>
        /// <param name="port">The port.</param>
        /// <param name="bUseSsl">if set to <c>true</c> [b use SSL].</param>
        public IMAPClass(string hostname, int port, bool bUseSsl)
        {
            this.strErrorMessage = string.Empty;
            this.reTry = true;
            this.strResult = new StringBuilder();
            this.ReadTimeOut = 20000;
            // The result string is discarded here, so after this constructor the caller must check
            // IsConnected to learn whether the greeting succeeded.
            this.IMAPConnect(hostname, port, bUseSsl);
        }

        #endregion

        /// <summary>
        /// Check IMAP response.
        /// </summary>
        /// <param name="response">response</param>
        /// <returns>True if success</returns>
        public bool IsSuccess(string response)
        {
            bool success = false;

            // Succeeds when "OK" occurs at any index past 0. For "* STATUS INBOX (MESSAGES 4)\r\nA
            // OK STATUS completed" the last "OK" is at a positive index, so the result is true; a
            // reply whose only "OK" is at index 0 counts as failure.
            if (response.LastIndexOf("OK") > 0)
            {
                success = true;
            }

            return success;
        }

        /// <summary>
        /// Differen host may place the data differently,
        /// this need to find out the most common factors.
        /// </summary>
        /// <returns></returns>
        private string ReadStringLine()
        {
            // A fresh builder per call keeps earlier replies out of this one.
            strResult = new StringBuilder();
            string currentResponse = String.Empty;
            // Stops after the first line that begins with "A" (the tag this class uses, including
            // "A003") or that equals "* BAD". Untagged "*" lines before it are collected as part
            // of the reply.
            while (!currentResponse.StartsWith("A") && (currentResponse != "* BAD"))
            {
                currentResponse = reader.ReadLine();
                // A null line means the server closed the stream; EndOfStreamException derives
                // from IOException, so Command's catch handles it.
                if (currentResponse == null)
                    throw new EndOfStreamException();
                // A "+ " continuation request is not followed by a tagged line until the client
                // sends more, so the loop returns at once instead of blocking.
                if (currentResponse.StartsWith("+ "))
                {
                    strResult.AppendLine(currentResponse);
                    break;
                }
                else
                    strResult.AppendLine(currentResponse);
            }
            return strResult.ToString();
        }

        /// <summary>
        /// Get Total number of unread mail in the INBOX.
        /// </summary>
        /// <returns>Empty on success, otherwise the response</returns>
        public string GetTotalUnreadMail(out int totalUnreadMail)
        {
            totalUnreadMail = 0;

            strErrorMessage = Command("A STATUS INBOX (UNSEEN)");


            if (IsSuccess(strErrorMessage))
            {
                // Takes the first run of digits in the whole reply: for "* STATUS INBOX (UNSEEN
                // 5)\r\nA OK STATUS completed" that is "5". On failure the out value stays 0 and
                // the reply is returned.
                Match srchMail = Regex.Match(strErrorMessage, "[0-9]+");
                totalUnreadMail = Convert.ToInt32(srchMail.ToString());

                this.strErrorMessage = string.Empty;
            }

            return this.strErrorMessage;
        }

        public string GetTotalReadMail(out int totalReadMail)
        {
            totalReadMail = 0;
            // Stores the total message count in the totalUnreadMail field; a failure here skips
            // the second query and returns that reply.
            this.strErrorMessage = GetTotalMail(out this.totalUnreadMail);
            if (string.IsNullOrEmpty(this.strErrorMessage))
            {

                this.strErrorMessage = GetTotalUnreadMail(out this.totalReadMail);
                if (string.IsNullOrEmpty(this.strErrorMessage))
                {
                    // Read count is total minus unseen: 12 messages with 5 unseen gives 7. If
                    // either query fails, the out value stays 0.
                    totalReadMail = this.totalUnreadMail - this.totalReadMail;
                    this.strErrorMessage = string.Empty;
                }
            }
            return this.strErrorMessage;
        }

        /// <summary>
        /// Returns true only when the IOException wraps a SocketException with code 10053 and the
        /// reconnect and resend both succeed; an exception during that attempt is logged and gives
        /// false.
        /// </summary>
        private bool retryForException(IOException ioex, string command)
        {
            // Retry if forcibly closed
            if (ioex.InnerException != null && ioex.InnerException is SocketException)
            {
                SocketException srockex = (SocketException)ioex.InnerException;
                if (srockex.ErrorCode == 10053 && reTry == true)
                {
                    this.retrying = true;
                    try
                    {
                        // Connect only opens a new socket and reads the greeting, replacing
                        // tcpClient, stream, writer and reader; the command is then resent on that
                        // new session as it stands.
                        Connect(HostName, PortNo, IsSsl);
                        writer.WriteLine(command);
                        writer.Flush();
                        return true;
                    }
                    catch (Exception)
                    {
                        Log.Write(Log.Modules.IMAPCommand, Log.LogTypes.Error, "Pop3Client.SendStatCommand", string.Empty, ioex);
                    }
                    finally { this.retrying = false; }
                }
            }
            return false;
        }



        #region Public Methods


        /// <summary>
        /// Authenticates the user.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <param name="password">The password.</param>
        /// <returns></returns>
        public string AuthenticateUser(string username, string password)
        {
            strErrorMessage = string.Empty;
            // The tag A003 is what the checks below look for; both values go through QuoteString
            // so spaces, quotes and backslashes stay inside one argument.
            strErrorMessage = Command("A003 LOGIN " + QuoteString(username) + " " + QuoteString(password));

            // Only the start of the collected reply is checked, so the tagged line must be the
            // first line read.
            if (strErrorMessage.StartsWith("A003 OK") == true)
            {
                IsValidCredential = true;
                strErrorMessage = String.Empty;
                GlobalVars.LogInfoToFile(nameof(AuthenticateUser), "Valid Credential");
            }
            else if (strErrorMessage.StartsWith("A003 NO"))
            {
                // Because the reply already starts with "A003 NO" it always contains "NO", so
                // every NO reply ends in one of these two branches and yields
                // TaskMessages.FirstText. Other replies, such as a BAD, are returned unchanged.
                if (strErrorMessage.Contains("LOGIN failed") || strErrorMessage.Contains("LOGIN is disabled"))
                {
                    strErrorMessage = TaskMessages.FirstText;
                    IsValidCredential = false;
                }
                else if (strErrorMessage.Contains("BYE") || strErrorMessage.Contains("NO"))
                {
                    strErrorMessage = TaskMessages.FirstText;
                    IsValidCredential = false;
                }

                GlobalVars.LogInfoToFile(nameof(AuthenticateUser), "Result  :" + strErrorMessage.ToString());
            }

            return strErrorMessage;
        }

        /// <summary>
        /// Builds an IMAP quoted string, so that a value cannot break out of the command.
        /// </summary>
        private static string QuoteString(string value)
        {
            // Null becomes an empty quoted string "".
            if (value == null)
            {
                value = string.Empty;
            }
            // CR and LF are dropped because either would end the command line early.
            value = value.Replace("\r", string.Empty).Replace("\n", string.Empty);
            // Backslashes are doubled before quotes are escaped, so the backslash added for a
            // quote is not doubled again: ab"c\d becomes "ab\"c\\d".
            return "\"" + value.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }

        public string Disconnect()
        {
            try
            {
                // Sends with the tag "A:" and reads a single line. A line containing "A LOGOUT OK"
                // gives an empty result and any other line is returned as is; a null line makes
                // Contains throw, and that message is returned.
                writer.WriteLine("A" + ": LOGOUT");
                writer.Flush();
                strErrorMessage = reader.ReadLine();
                if (strErrorMessage.Contains("A LOGOUT OK"))
                {
                    strErrorMessage = string.Empty;
                }

            }
            catch (Exception Ex)
            {
                strErrorMessage = Ex.Message;
            }
            return strErrorMessage;
        }

        /// <summary>
        /// Releases writer, reader, socket and stream in that order. Only tcpClient is set to null,
        /// so IsConnected and the other fields keep their values.
        /// </summary>
        public void CleanSocket()
        {
            if (writer != null)
            {
                writer.Close();
                writer.Dispose();
            }
            if (reader != null)
            {
                reader.Close();
                reader.Dispose();
            }
            if (tcpClient != null)
            {
                tcpClient.Close();
                tcpClient = null;
            }
            if (stream != null)
            {
                stream.Close();
                stream.Dispose();
            }
        }

        /// <summary>
        /// Accepts the server certificate only when it validates without errors.
        /// </summary>
        private static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // Any chain, name or availability error makes AuthenticateAsClient throw, and
            // IMAPConnect catches that and stores its message.
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Failed Socket/Check for exception, 
        /// * Host [image: The host not responding.]
        /// *  ->HostName [image: Host Name is incorrect.]
        /// *  ->IP Address [image: IP address is incorret.]
        /// *  ->Host Port No [image: Port number is incorrect.]
        /// * Secure Connection is not supported. [image: for sockets]
        /// </summary>
        /// <param name="exception"></param>
        private void ExceptionForSocket(SocketException exception)
        {
            // Turns a socket error code into strErrorMessage. Only code 10056 acts on the
            // connection: it closes the socket and reconnects, then clears the message whatever
            // Connect returned.
            int errorCode = exception.ErrorCode;
            switch (errorCode)
            {
                case 10060: //The only configuration that it doesnt reply
                    {
                        strErrorMessage = "Host not responding." + Environment.NewLine + Environment.NewLine + exception.Message;
                        break;
                    }

                case 10056: //Already and open socket but trying to open a new one
                    {
                        tcpClient.Close();
                        tcpClient = null;
                        Connect(HostName, PortNo, IsSsl);
                        strErrorMessage = string.Empty;
                        break;
                    }

                case 11001: //The requested name is valid, but no data of the requested type was found...
                    {
                        this.strErrorMessage = exception.Message;
                        break;
                    }

                default:
                    {
                        strErrorMessage = exception.Message;
                        break;
                    }
            }
        }

        #region <<< Connecting

        private string IMAPConnect(string hostname, int port, bool isSsl)
        {
            try
            {
                // Reset the error message
                strErrorMessage = string.Empty;

                // Create Tcpclient
                tcpClient = new TcpClient(hostname, port);
                // The TcpClient constructor has already resolved the host and connected, throwing
                // SocketException on failure; this timeout governs the greeting read below.
                tcpClient.ReceiveTimeout = ReadTimeOut;

                // Create Secure Stream
                // Use SSL on non-standard ports - the protocol will be the same
                // imap secure = 993, default unsecured = 143
                if (!isSsl)
                {
                    stream = tcpClient.GetStream();
                }
                else
                {
                    // Passing false means closing the SslStream also closes the inner
                    // NetworkStream; ValidateServerCertificate decides whether the server
                    // certificate is accepted.
                    stream = new SslStream(tcpClient.GetStream(), false, new RemoteCertificateValidationCallback(ValidateServerCertificate));
                }
                GlobalVars.LogInfoToFile(nameof(IMAPConnect), "Is Secure Socket : " + isSsl);
                if (isSsl)
                {
                    // AuthenticateAsClient performs the TLS handshake and checks the certificate
                    // against hostname; a failure is logged and stored, which skips the reader and
                    // writer setup below.
                    try
                    {
                        ((SslStream)stream).AuthenticateAsClient(hostname);
                        GlobalVars.LogInfoToFile(nameof(IMAPConnect), "SSL OK");
                    }
                    catch (Exception ssex)
                    {
                        Log.Write(Log.Modules.IMAP, Log.LogTypes.Error, "AuthenticateAsClient", string.Empty, ssex);
                        strErrorMessage = ssex.Message;
                    }
                }

                // Reached with an empty message for plain connections and after a successful
                // handshake.
                if (string.IsNullOrEmpty(strErrorMessage))
                {
                    writer = new StreamWriter(stream);
                    reader = new StreamReader(stream);

                    // Reads the greeting within the ReadTimeOut limit; a null greeting makes
                    // StartsWith throw and ends in the general catch with TaskMessages.SecondText.
                    strErrorMessage = reader.ReadLine();
                    GlobalVars.LogInfoToFile(nameof(IMAPConnect), "Connect Response :" + strErrorMessage);
                    // Greetings other than "* OK" or "* BYE", including "* PREAUTH", stay in
                    // strErrorMessage and are returned, and IsConnected is not set.
                    if (strErrorMessage.StartsWith("* OK"))
                    {
                        strErrorMessage = string.Empty;
                        this.IsConnected = true;
                        // the first response uses the read timeout, set it to 0 so it will be infinite, until it received some response.
                        this.tcpClient.ReceiveTimeout = 0;
                        GlobalVars.LogInfoToFile(nameof(IMAPConnect), "IMAP connected");
                    }
                    else if (strErrorMessage.StartsWith("* BYE"))
                    {
                        this.strErrorMessage = TaskMessages.ThirdText;
                        GlobalVars.LogInfoToFile(nameof(IMAPConnect), "IMAP host unreachable");
                    }
                    else
                    {
                        GlobalVars.LogInfoToFile(nameof(IMAPConnect), "Cannot obtain the first response");
                    }
                }
            }
            catch (ArgumentOutOfRangeException argOutOfRangeEx)
            {
                // TcpClient's constructor throws this for a port outside 0 to 65535.
                Log.Write(Log.Modules.IMAP, Log.LogTypes.Error, "At IMAP11 Must be greater than or equal to zero.", string.Empty, argOutOfRangeEx);
                this.strErrorMessage = TaskMessages.ThirdText;
            }
            catch (SocketException socketEx)
            {
                // Host resolution and connection failures from the TcpClient constructor land
                // here.
                Log.Write(Log.Modules.IMAP, Log.LogTypes.Error, "At IMAP12", "At SocketException", socketEx);
                this.strErrorMessage = TaskMessages.SecondText;
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.IMAP, Log.LogTypes.Error, "At IMAP13", string.Empty, ex);
                this.strErrorMessage = TaskMessages.SecondText;
            }

            return strErrorMessage;
        }

        #endregion

        #region << IMAP Command builder >>

        public string CloseInbox()
        {
            try
            {
                // Uses the tag "A:" and reads one line only; "A Close completed" in that line, or
                // an empty line, counts as success.
                writer.WriteLine("A" + ": CLOSE");
                writer.Flush();
                strErrorMessage = reader.ReadLine();

                if ((strErrorMessage.Contains("A Close completed")) || (string.IsNullOrEmpty(strErrorMessage)))
                {
                    strErrorMessage = string.Empty;
                }

            }
            catch (Exception ex)
            {
                strErrorMessage = ex.Message;
            }
            return strErrorMessage;
        }

        /// <summary>
        /// Select INBOX.
        /// </summary>
        /// <returns>Response</returns>
        public string SelectInbox()
        {
            // Command leaves the reply in strErrorMessage, which is tested and returned below. On
            // success the result is empty; otherwise it is the full reply.
            this.Command("A SELECT INBOX");
            if (IsSuccess(this.strErrorMessage))
            {
                this.strErrorMessage = string.Empty;
            }
            return this.strErrorMessage;
        }

        /// <summary>
        /// Get Total Mail Count.
        /// </summary>
        /// <param name="mailCount">Total number of messages.</param>
        /// <returns>Response</returns>
        public string GetTotalMail(out int mailCount)
        {
            this.Command("A STATUS INBOX (MESSAGES)");
            if (IsSuccess(this.strErrorMessage))
            {
                // The first digits in the reply are the message count, e.g. 4 from "* STATUS INBOX
                // (MESSAGES 4)".
                Match srchMail = Regex.Match(this.strErrorMessage, "[0-9]+");
                mailCount = Convert.ToInt32(srchMail.ToString());
                this.strErrorMessage = string.Empty;
            }
            else
            {
                mailCount = -1; //to identify as a failed
            }
            return this.strErrorMessage;
        }

        /// <summary>
        /// Fetches one part of message number mailIndex with the PEEK form, which does not set
        /// \Seen. For "TEXT" the whole raw reply, FETCH lines and tagged line included, is
        /// returned; any other partName is treated as a header field name whose value is cut out of
        /// the reply.
        /// </summary>
        public string GetMessageHeadersByPart(int mailIndex, string partName)
        {
            strErrorMessage = string.Empty;

            try
            {
                if (partName == "TEXT")
                {
                    ResponseResult = Command("A FETCH " + mailIndex + " BODY.PEEK[TEXT]");
                }
                else
                {
                    Command("A FETCH " + mailIndex + " body.peek[header.fields (" + partName + ")]");

                    if (IsSuccess(strErrorMessage))
                    {
                        // Splits case-insensitively on "partName: ", so the last piece starts just
                        // after the final "Name: " in the reply and runs on through the closing
                        // parenthesis and the tagged line.
                        string[] strSplitUIDL = Regex.Split(strErrorMessage, partName + ": ",
                        RegexOptions.IgnoreCase | RegexOptions.Compiled);
                        if (strSplitUIDL.Length > 1)
                        {
                            // Cuts that piece with Substring from index 1 to three characters
                            // before its last ')', then drops everything from the last remaining
                            // ')' and trims. An exception from these index calculations is caught
                            // below and gives an empty result.
                            strErrorMessage = strSplitUIDL[(strSplitUIDL.Length - 1)].Substring(1,
                            (strSplitUIDL[strSplitUIDL.Length - 1].LastIndexOf(")") - 3));
                            return strErrorMessage.Remove(strErrorMessage.LastIndexOf(")")).Trim();
                        }
                        else
                        {
                            // No "Name: " in the reply means the header is absent, and an empty
                            // string is returned.
                            return strErrorMessage = string.Empty;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Log.Write(Log.Modules.IMAPCommand, Log.LogTypes.Error, "Error on MESSAGE part of the e-mail", string.Empty, exc);
                ResponseResult = string.Empty;
            }
            // A failed header fetch reaches this line without assigning ResponseResult, so it
            // returns whatever the field held from an earlier call.
            return ResponseResult;
        }

        /// <summary>
        /// This will delete the specified mail base on its mail Index ID which was got from the Mail Items List from 1
        /// </summary>
        /// <param name="mailIndex">Delete the message.</param>
        /// <returns>Response</returns>
        public string DeleteMail(int mailIndex)
        {
            try
            {
                // Marks the message \Deleted; EXPUNGE then removes every message so marked in the
                // selected mailbox, so SelectInbox must have run. Sequence numbers of later
                // messages drop by one afterwards, so callers deleting several messages by index
                // must account for that.
                strErrorMessage = Command("A STORE " + mailIndex + " +FLAGS (\\Deleted)");
                if (IsSuccess(strErrorMessage))
                {
                    // If STORE fails, its reply is returned and EXPUNGE is not sent; a failed
                    // EXPUNGE returns its own reply.
                    strErrorMessage = Command("A EXPUNGE");
                    if (IsSuccess(strErrorMessage))
                    {
                        strErrorMessage = string.Empty;
                    }
                }

            }
            catch (Exception Ex)
            {
                strErrorMessage = Ex.Message;
            }
            return strErrorMessage;
        }

        public string GetAllMessagesFlag()
        {
            // Returns the raw reply, an untagged "* n FETCH (FLAGS (...))" line per message
            // followed by the tagged line; nothing is parsed here.
            strErrorMessage = Command("A FETCH 1:* (FLAGS)");
            return strErrorMessage;
        }

        #endregion

        #region Command Execution

        /// <summary>
        /// Sends one command line and returns the collected reply, also storing it in
        /// strErrorMessage.
        /// </summary>
        private string Command(string command)
        {
            try
            {
                writer.WriteLine(command);
                writer.Flush();
            }
            catch (IOException ioex)
            {
                // A failed write that is not retried is logged to both logs, but the read below
                // still runs.
                bool retried = retryForException(ioex, command);
                if (retried == false)
                {
                    Log.Write(Log.Modules.IMAPCommand, Log.LogTypes.Error, string.Empty, string.Empty, ioex);
                    Global.Logger.writeEventLogEntry("IMAP --> Main Error : " + ioex.Message, (int)System.Diagnostics.EventLogEntryType.Error);
                }
            }

            try
            {
                // After the greeting, ReceiveTimeout is 0, so this blocks until the server replies
                // or the connection fails.
                strErrorMessage = ReadStringLine();
            }
            catch (IOException ioex)
            {
                // EndOfStreamException from ReadStringLine has no inner SocketException, so a
                // closed stream is not retried and its message becomes the result.
                bool retried = retryForException(ioex, command);
                if (retried == true)
                {
                    // After a successful resend, only a single line is read here, not the
                    // multi-line reply ReadStringLine would collect.
                    strErrorMessage = reader.ReadLine();
                }
                else
                {
                    strErrorMessage = ioex.Message;
                }
            }
            return strErrorMessage;
        }

        #endregion

        #endregion
    }
}
