using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Serialization;

namespace Automation.Common.Communication
{
    /// <summary>
    /// The editor's end of the debug channel: listens on this machine for the player, then sends and
    /// receives Messages, one XML document per line.
    /// </summary>
    public class Server
    {
        public delegate void OnClientConnectedHandler();
        public delegate void OnMessageReceivedHandler(Message message);

        public event OnClientConnectedHandler OnClientConnected;
        public event OnMessageReceivedHandler OnMessageReceived;

        /// <summary>Port the player connects to; 0 takes a free one (see Port after Start).</summary>
        public static int DefaultPort = 0;

        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(Message));
        private TcpListener _listener;
        private TcpClient _client;
        private StreamWriter _writer;

        public bool IsConnected { get { return _client != null && _client.Connected; } }

        public int Port { get; private set; }

        /// <summary>Starts listening; returns "" or the error.</summary>
        public string Start()
        {
            try
            {
                _listener = new TcpListener(IPAddress.Loopback, DefaultPort);
                _listener.Start();
                Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
                Thread thread = new Thread(Listen);
                thread.IsBackground = true;
                thread.Start();
                return string.Empty;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public void Stop()
        {
            if (_client != null)
                _client.Close();
            if (_listener != null)
                _listener.Stop();
            _client = null;
        }

        public void SendMessage(Message message)
        {
            StringWriter text = new StringWriter();
            Serializer.Serialize(text, message);
            lock (Serializer)
            {
                _writer.WriteLine(Convert.ToBase64String(Encoding.UTF8.GetBytes(text.ToString())));
                _writer.Flush();
            }
        }

        private void Listen()
        {
            try
            {
                _client = _listener.AcceptTcpClient();
                NetworkStream stream = _client.GetStream();
                _writer = new StreamWriter(stream);
                if (OnClientConnected != null)
                    OnClientConnected();
                StreamReader reader = new StreamReader(stream);
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string xml = Encoding.UTF8.GetString(Convert.FromBase64String(line));
                    Message message = (Message)Serializer.Deserialize(new StringReader(xml));
                    if (OnMessageReceived != null)
                        OnMessageReceived(message);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Debug channel closed: " + ex.Message);
            }
        }
    }
}
