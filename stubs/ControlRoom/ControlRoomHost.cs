// Stands in for the control-room server (not part of this product): hosts the client's ICMSService contract
// over net.tcp on 127.0.0.1, buffered, with raised quotas (what Mono's WCF supports).
using System;
using System.ServiceModel;
using TALRETRA.Main.cmsServiceRef;

namespace ControlRoom
{
    public static class ControlRoomHost
    {
        // The reply prefix the client looks for (TALRETRA.Main Properties.Resources.AcknowledgementMessage).
        public const string DiscoveryAcknowledgement = "Acknowledgement Message.";

        public static ServiceHost Start(int port, string dataFolder)
        {
            NetTcpBinding binding = new NetTcpBinding(SecurityMode.None);
            binding.TransferMode = TransferMode.Buffered;
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.MaxBufferSize = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
            ServiceHost host = new ServiceHost(new ControlRoomService(dataFolder));
            host.AddServiceEndpoint(typeof(ICMSService), binding, "net.tcp://127.0.0.1:" + port + "/CMSService.svc/net.tcp");
            host.Open();
            return host;
        }

        // Answers the client's server discovery (DiscoveryClient: bytes 1,2,3 sent to the broadcast setting) on loopback.
        public static System.Net.Sockets.UdpClient StartDiscoveryResponder(int discoveryPort, int servicePort, string acknowledgement)
        {
            var udp = new System.Net.Sockets.UdpClient(new System.Net.IPEndPoint(System.Net.IPAddress.Loopback, discoveryPort));
            new System.Threading.Thread(() =>
            {
                byte[] reply = System.Text.Encoding.ASCII.GetBytes(acknowledgement + "|ControlRoom [127.0.0.1:" + servicePort + "]|255.0.0.0|");
                try
                {
                    while (true)
                    {
                        var from = new System.Net.IPEndPoint(System.Net.IPAddress.Any, 0);
                        byte[] request = udp.Receive(ref from);
                        if (request.Length == 3 && request[0] == 1 && request[1] == 2 && request[2] == 3)
                            udp.Send(reply, reply.Length, from);
                    }
                }
                catch (System.Net.Sockets.SocketException) { }
                catch (ObjectDisposedException) { }
            }) { IsBackground = true }.Start();
            return udp;
        }

        // ControlRoom.exe [port] [data folder] [adduser name password permissions(CULD)]
        // The discovery answer goes out on 127.0.0.1:18501 (the client's default discovery port) when it is free.
        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8001;
            string folder = args.Length > 1 ? args[1] : System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ControlRoomData");
            if (args.Length > 2 && args[2] == "adduser")
            {
                new ControlRoomService(folder).AddUser(args[3], args[4], args.Length > 5 ? args[5] : "CULD");
                return 0;
            }
            ServiceHost host = Start(port, folder);
            try { StartDiscoveryResponder(18501, port, DiscoveryAcknowledgement); }
            catch (System.Net.Sockets.SocketException) { }
            Console.WriteLine("Control room on 127.0.0.1:" + port + ", data in " + folder + " (Enter stops)");
            if (Console.ReadLine() == null)
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            host.Close();
            return 0;
        }
    }
}
