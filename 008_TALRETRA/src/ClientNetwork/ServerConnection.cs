/*
 * Turns a typed server address into a server name, IP address and port, and picks a local IPv4
 * address by subnet mask. SplitServerAddress recognises three shapes, "name [ip:port]",
 * "host:port" and a bare name, and ParseServerAddress replaces a port marked "0" with the
 * configured server port. BuildServerDisplayName goes the other way, joining stored settings into
 * one of those shapes, and SaveServerSettings writes the three parts back to the Communicator
 * configuration. SelectMatchingAddress compares each candidate's mask from GetLocalSubnetMask,
 * which reads the machine's interfaces and falls back to a classful mask by first octet.
 */
namespace ClientNetwork
{
    using System;
    using System.Linq;
    using System.Net;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;
    using Automation.Common.Configuration;

    class ServerConnection
    {
        private string[] SplitServerAddress(string address)
        {
            string[] parts;
            string[] hostAndPort;
            IPAddress parsedAddress;
            int dotCount;
            parts = new string[3];
            if (address.Contains("["))
            {
                int bracketIndex = address.IndexOf('[');
                parts[0] = address.Substring(0, bracketIndex).Trim();
                address = address.Substring(bracketIndex);
                address = address.Replace("[", "");
                address = address.Replace("]", "");

                // Inside the brackets the text is split at each colon, and only the first two
                // pieces are kept as IP and port.
                if (address.Contains(":"))
                {
                    string[] ipAndPort = address.Split(':');
                    parts[1] = ipAndPort[0].Trim();
                    parts[2] = ipAndPort[1].Trim();
                }
                else
                {
                    parts[1] = address.Trim();
                    parts[2] = "0";
                }
                return parts;
            }
            else if (address.Contains(':'))
            {
                // Only the text before the first colon and the piece right after it are used.
                hostAndPort = address.Split(':');

                // A first piece that is not an IP address is taken as a host name. Example:
                // "build-pc:5000" gives {"build-pc", "", "5000"}.
                if (!IPAddress.TryParse(hostAndPort[0].Trim(), out parsedAddress))
                {
                    parts[0] = hostAndPort[0].Trim();
                    parts[1] = string.Empty;
                }
                else
                {
                    parts[0] = string.Empty;
                    dotCount = 0;

                    for (int n = 0; n < hostAndPort[0].Length; n++)
                    {
                        if (hostAndPort[0][n].Equals('.'))
                        {
                            dotCount++;
                        }
                    }
                    if (dotCount == 3)
                    {
                        parts[1] = parsedAddress.ToString();
                    }
                    else
                    {
                        parts[0] = hostAndPort[0].Trim();
                        parts[1] = string.Empty;
                    }
                }

                parts[2] = hostAndPort[1].Trim();
                return parts;
            }
            else
            {
                // With no bracket and no colon the whole text, even a dotted IP address, becomes
                // the name.
                parts[0] = address.Trim();
                parts[1] = string.Empty;
                parts[2] = "0";
                return parts;
            }
        }

        /// <summary>
        /// Passes the name and IP through unchanged. A port of "0", whether it was missing or
        /// typed, is replaced by the ServerPort value read from configuration, with the UiStrings
        /// default passed as the last argument.
        /// </summary>
        public void ParseServerAddress(string address, out string serverName, out string ipAddress, out string port)
        {
            string[] arr;
            arr = this.SplitServerAddress(address);
            serverName = arr[0];
            ipAddress = arr[1];
            if (arr[2].Equals("0"))
            {
                port = ProductConfiguration.GetValue(ProductComponents.Communicator, "ServerPort",
                    TALRETRA.Main.AAOptionEnums.ServerPort.ToString(), Automation.Resources.UiStrings.DefaultServerPort);
            }
            else
            {
                port = arr[2];
            }
        }

        /// <summary>
        /// Joins the stored settings into text that SplitServerAddress can read back. When
        /// settings[2] and settings[0] are both set the result is "settings[2]
        /// [settings[0]:settings[1]]". When only one of them is set, that value is followed by ":"
        /// and settings[1].
        /// </summary>
        public string BuildServerDisplayName()
        {
            string[] settings = TALRETRA.Main.Settings.ReadServerSettings();

            if (!string.IsNullOrEmpty(settings[0]) && !string.IsNullOrEmpty(settings[2]))
                return settings[2] + " [" + settings[0] + ":" + settings[1] + "]";
            else if (string.IsNullOrEmpty(settings[0]) && !string.IsNullOrEmpty(settings[2]))
                return settings[2] + ":" + settings[1];
            else if (!string.IsNullOrEmpty(settings[0]) && string.IsNullOrEmpty(settings[2]))
                return settings[0] + ":" + settings[1];
            
            // Reached when settings[0] and settings[2] are both empty, so only settings[1] is
            // returned, with no colon.
            return settings[1];
        }

        /// <summary>
        /// Writes the three parts as IPAddress, ServerPort and ServerName under the Communicator
        /// component.
        /// </summary>
        public void SaveServerSettings(string serverName, string ipAddress, string port)
        {
            ProductConfiguration.SetValue(ProductComponents.Communicator, "IPAddress",
                TALRETRA.Main.AAOptionEnums.IPAddress.ToString(), ipAddress);
            ProductConfiguration.SetValue(ProductComponents.Communicator, "ServerPort",
                TALRETRA.Main.AAOptionEnums.ServerPort.ToString(), port);
            ProductConfiguration.SetValue(ProductComponents.Communicator, "ServerName",
                TALRETRA.Main.AAOptionEnums.ServerName.ToString(), serverName);
        }

        /// <summary>
        /// Returns an empty string for a null or empty list, and the first address when no mask is
        /// given. Otherwise it returns the first address whose local mask equals subnetMask, and
        /// still falls back to the first address when none match.
        /// </summary>
        public string SelectMatchingAddress(string subnetMask, IPAddress[] addresses)
        {
            string result;
            IPAddress mask;
            result = string.Empty;
            if (addresses == null || addresses.Length <= 0)
            {
                return result;
            }
            result = Convert.ToString(addresses[0]);
            if (string.IsNullOrEmpty(subnetMask))
            {
                return result;
            }

            mask = this.ParseIpAddress(subnetMask);
            for (int n = 0; n < addresses.Length; n++)
            {
                if (mask.Equals(this.GetLocalSubnetMask(addresses[n])))
                {
                    result = Convert.ToString(addresses[n]);
                    break;
                }
            }
            return result;
        }

        public IPAddress GetLocalSubnetMask(IPAddress address)
        {
            try
            {
                NetworkInterface[] interfaces;
                interfaces = NetworkInterface.GetAllNetworkInterfaces();

                for (int k = 0; k < interfaces.Length; k++)
                {
                    UnicastIPAddressInformationCollection unicastAddresses;
                    unicastAddresses = interfaces[k].GetIPProperties().UnicastAddresses;

                    for (int s = 0; s < unicastAddresses.Count; s++)
                    {
                        if (unicastAddresses[s].Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            if (address.Equals(unicastAddresses[s].Address))
                            {
                                return unicastAddresses[s].IPv4Mask;
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            return this.GetClassfulSubnetMask(address);
        }

        public IPAddress GetClassfulSubnetMask(IPAddress address)
        {
            string text;
            uint firstOctet;
            string mask;

            text = Convert.ToString(address);
            firstOctet = this.GetFirstOctet(text);
            if (firstOctet >= 0 && firstOctet <= 127)
            {
                mask = "255.0.0.0";
            }
            else if (firstOctet >= 128 && firstOctet <= 191)
            {
                mask = "255.255.0.0";
            }
            else if (firstOctet >= 192 && firstOctet <= 223)
            {
                mask = "255.255.255.0";
            }
            else
            {
                mask = "255.255.255.255";
            }

            return this.ParseIpAddress(mask);
        }

        /// <summary>
        /// Round-trips the address through text and returns its first byte; for an IPv6 address
        /// that is the first of its sixteen bytes.
        /// </summary>
        private uint GetFirstOctet(string address)
        {
            IPAddress parsed;
            byte[] bytes;
            uint firstOctet;
            parsed = System.Net.IPAddress.Parse(address);
            bytes = parsed.GetAddressBytes();
            firstOctet = bytes[0];
            return firstOctet;
        }

        /// <summary>
        /// Returns null when the text does not parse, because TryParse sets its out value to null
        /// on failure.
        /// </summary>
        public IPAddress ParseIpAddress(string address)
        {
            IPAddress parsed;
            IPAddress.TryParse(address, out parsed);
            return parsed;
        }
    }
}
