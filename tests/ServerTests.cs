using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using TALRETRA.Main;
using Xunit;

namespace Tests
{
    // The control-room client of 008 against the stand-in control room (stubs/ControlRoom) on 127.0.0.1.
    public class ServerTests
    {
        static int FreeUdpPort()
        {
            using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                return ((IPEndPoint)probe.Client.LocalEndPoint).Port;
        }

        // J4: the discovery broadcast goes to the BroadcastIP setting (this machine) and lists the server that answers.
        [Fact]
        public void DiscoveryFindsTheControlRoomOnThisMachine()
        {
            int port = FreeUdpPort();
            using (ControlRoom.ControlRoomHost.StartDiscoveryResponder(port, 8001, ControlRoom.ControlRoomHost.DiscoveryAcknowledgement))
            {
                List<string> masks;
                List<string> servers = new DiscoveryClient().GetServerInfo(300, port, out masks);
                Assert.Equal(new[] { "ControlRoom [127.0.0.1:8001]" }, servers);
                Assert.Equal(new[] { "255.0.0.0" }, masks);
            }
        }
    }
}
