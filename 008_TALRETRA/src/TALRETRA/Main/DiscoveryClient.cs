/*
 * Finds servers by broadcasting a short UDP message to Resources.BroadcastIP on the given port,
 * sleeping for the wait time and then reading the replies. Each reply starting with
 * Resources.AcknowledgementMessage is split on '|': field 1 is the server entry, field 2 a subnet
 * mask and field 3 a domain name. For Enterprise trial builds, entries are kept only if they match
 * the local IPv4 address (when not in a domain) or the local domain. UDPListener and Message are
 * created by InitializeUDPClient during GetServerInfo and closed and cleared in its finally block.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.DirectoryServices;                     // for Directory Service
using System.DirectoryServices.ActiveDirectory;     // for Directory Service
using TALRETRA.Main.Properties;
using Automation.Common;
using System.Threading;

namespace TALRETRA.Main
{
    public class DiscoveryClient
    {
        /// <summary>
        /// Exists only while GetServerInfo runs.
        /// </summary>
        UdpClient UDPListener = null;
        byte[] Message = null;

        /// <summary>
        /// Get the list of servers found in the network as their IP addresses
        /// </summary>
        /// <param name="serverSubnetMasks">List of SubnetMask of the servers found</param>
        /// <param name="serverResponseWaitTime">The maximum time to wait for the response for discovery message</param>
        /// <param name="port">Port for discovery message</param>
        /// <returns>An instance of List containing the searched results</returns>
        public List<string> GetServerInfo(int serverResponseWaitTime, int port, out List<string> serverSubnetMasks)
        {
            List<string> serverInfo = new List<string>();
            serverSubnetMasks = new List<string>();

            // Resolved outside the try block, so a DNS failure here reaches the caller instead of
            // being logged.
            string myIP = GetLocalIPAddress().ToString();
            try
            {
                IPEndPoint endpoint = StartDiscoveryProcess(serverResponseWaitTime, port);
                string myDomainName = GetDomainName();
                // At least one Receive is attempted even if nothing arrived. The loop repeats
                // while bytes are still queued. A timed-out Receive is caught inside
                // AddDiscoveredServerToList, and Available then reads zero, which ends the loop.
                do
                {
                    // Upper-casing the domain here and field 3 later makes the domain comparison
                    // case-insensitive.
                    AddDiscoveredServerToList(serverInfo, serverSubnetMasks, endpoint, myDomainName.ToUpper(), myIP);
                } while (UDPListener.Available > 0);
            }
            catch (Exception exc)
            {
                Log.Write(Log.Modules.COMMON, Log.LogTypes.ERROR, "AAReportManager.GetServerInfo", string.Empty, exc);
                // The finally block still runs after this return, so the socket is closed on
                // failure too.
                return serverInfo;
            }
            finally
            {
                if (UDPListener != null)
                {
                    UDPListener.Close();
                    UDPListener = null;
                }
            }
            return serverInfo;
        }

        /// <summary>
        /// Builds UDPClient endpoint. Sends data to the specified endpoint. After last send Waits the client for given time of seconds
        /// </summary>
        /// <param name="serverResponseWaitTime">The maximum time to wait for the response for discovery message</param>
        /// <param name="port">Port for discovery message</param>
        /// <returns>IP End point of the client</returns>
        private IPEndPoint StartDiscoveryProcess(int serverResponseWaitTime, int port)
        {
            InitializeUDPClient();

            System.Windows.Forms.Application.DoEvents();

            IPEndPoint endpoint = new IPEndPoint(IPAddress.Parse(Resources.BroadcastIP), port);
            UDPListener.Send(Message, Message.Length, endpoint);

            System.Windows.Forms.Application.DoEvents();
            System.Windows.Forms.Application.DoEvents();
            // Thread.Sleep takes milliseconds and blocks the calling thread so that replies
            // collect in the socket buffer before Available is checked.
            Thread.Sleep(serverResponseWaitTime);
            return endpoint;
        }

        /// <summary>
        /// Initializes UDP client and prepares message to be sent
        /// </summary>
        private void InitializeUDPClient()
        {
            UDPListener = new UdpClient();
            UDPListener.EnableBroadcast = true;
            // Bounds each Receive to 1000 ms, so a quiet network cannot block forever.
            UDPListener.Client.ReceiveTimeout = 1000;
            Message = new byte[3] { 1, 2, 3 };
        }

        private void AddDiscoveredServerToList(List<string> serverInfo, List<string> serverSubnetMasks, IPEndPoint endpoint, string myDomainName, string myIP)
        {
            try
            {
                System.Windows.Forms.Application.DoEvents();

                // Receive replaces endpoint with the sender's address; endpoint was passed into
                // this method by value, so the caller's copy is unchanged.
                byte[] bytes = UDPListener.Receive(ref endpoint);
                System.Windows.Forms.Application.DoEvents();
                System.Windows.Forms.Application.DoEvents();

                string str = System.Text.Encoding.ASCII.GetString(bytes, 0, bytes.Length);

                if (str.StartsWith(Resources.AcknowledgementMessage))
                {
                    string[] strParts = str.Split('|');
                    
                    if (strParts.Length > 1)
                    {
                        Automation.Common.Routines.ProductTypes ProductType = Automation.Common.Routines.GetProductType();

                        if (ProductType == Automation.Common.Routines.ProductTypes.Enterprise && Automation.Resources.UiStrings.IsTrialBuild)
                        {
                            if (myDomainName == string.Empty)
                            {
                                string temp = strParts[1].Substring(strParts[1].IndexOf('[') + 1, strParts[1].IndexOf(':') - strParts[1].IndexOf('[') - 1).Trim();
                                if (temp == myIP)
                                {
                                    serverInfo.Add(strParts[1]);
                                }
                            }
                            else
                            {
                                // A reply without a domain field is dropped when the local machine
                                // is in a domain.
                                if ((strParts.Length > 3) && (strParts[3].ToUpper().Equals(myDomainName)))
                                {
                                    serverInfo.Add(strParts[1]);
                                }
                            }
                        }
                        else
                        {
                            serverInfo.Add(strParts[1]);
                        }
                    }
                    // Masks are added whenever field 2 exists, even if the server entry was
                    // filtered out, so the two lists need not align by index.
                    if (strParts.Length > 2)
                    {
                        serverSubnetMasks.Add(strParts[2]);
                    }
                }
            }
            catch (Exception exc)
            {
                // Timeouts and malformed replies are logged and swallowed, so the caller's loop
                // decides from Available alone.
                Log.Write(Log.Modules.COMMON, Log.LogTypes.ERROR, "DiscoverNetwork", string.Empty, exc);
            }
        }

        /// <summary>
        /// Returns an empty string when the machine is not in a domain or the lookup fails; an
        /// empty result selects IP-based filtering.
        /// </summary>
        private string GetDomainName()
        {
            string myDomainName = "";
            try
            {
                myDomainName = System.DirectoryServices.ActiveDirectory.Domain.GetCurrentDomain().Name;
            }
            catch { }

            return myDomainName; ;
        }

        /// <summary>
        /// Returns the host's first IPv4 address; if there is none, it falls back to the first
        /// address reported by GetHostByName.
        /// </summary>
        private IPAddress GetLocalIPAddress()
        {
            string strHostName = Dns.GetHostName();

            // Find host by name
            IPHostEntry iPHostEntry = Dns.GetHostEntry(strHostName);

            // Enumerate IP addresses
            foreach (IPAddress ipaddress in iPHostEntry.AddressList)
            {
                if (ipaddress.AddressFamily == AddressFamily.InterNetwork)
                {
                    return ipaddress;
                }
            }
            return Dns.GetHostByName(Dns.GetHostName()).AddressList[0];
        }
    }
}
