// Stand-in for what keeps one instance of a program across processes where Mono on Linux lacks it: a named Mutex
// (Mono's is seen by its own process only) and user32 FindWindow/SendMessage(WM_COPYDATA) to a window of another
// process. On Windows it calls the real ones. Elsewhere the name's lock is a file lock on <temp>/<name>.lock, held
// until the process ends; a window listening under its caption takes connections on the local (Unix) socket
// <temp>/<caption>, FindWindow connects to it, and SendMessage(WM_COPYDATA) hands the data over it: the window gets
// WM_COPYDATA on its own thread, and the sender waits for its result, as with Windows.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

internal static class Instances
{
    [DllImport("user32.dll", EntryPoint = "FindWindow")]
    private static extern IntPtr NativeFindWindow(string lpszClass, string lpszTitle);

    [DllImport("user32.dll", EntryPoint = "SendMessage")]
    private static extern IntPtr NativeSendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

    private const int WM_COPYDATA = 0x004A;
    private static readonly List<FileStream> locks = new List<FileStream>();
    private static readonly Dictionary<IntPtr, Socket> found = new Dictionary<IntPtr, Socket>();

    private static bool OnWindows { get { return Environment.OSVersion.Platform == PlatformID.Win32NT; } }

    /// <summary>A named mutex; createdNew tells whether no process held the name before.</summary>
    internal static Mutex NamedMutex(bool initiallyOwned, string name, out bool createdNew)
    {
        Mutex mutex = new Mutex(initiallyOwned, name, out createdNew);
        if (OnWindows)
            return mutex;
        FileStream file = new FileStream(Path.Combine(Path.GetTempPath(), name + ".lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
        try
        {
            file.Lock(0, 1);
            locks.Add(file);
            createdNew = true;
        }
        catch (IOException)
        {
            file.Dispose();
            createdNew = false;
        }
        return mutex;
    }

    /// <summary>Lets other processes find the window by its caption (Windows finds every window by its own).</summary>
    internal static void Listen(IntPtr hWnd, string caption)
    {
        if (OnWindows)
            return;
        string path = Path.Combine(Path.GetTempPath(), caption);
        File.Delete(path); // left by an instance that ended without removing it
        Socket listener = new Socket(AddressFamily.Unix, SocketType.Stream, ProtocolType.Unspecified);
        listener.Bind(new SocketPath(path));
        listener.Listen(4);
        Control windowThread = new Control(); // a control of this thread, through which the listener reaches it
        windowThread.CreateControl();
        new Thread(() =>
        {
            while (true)
            {
                try
                {
                    using (NetworkStream stream = new NetworkStream(listener.Accept(), true))
                    {
                        BinaryReader reader = new BinaryReader(stream);
                        int tag = reader.ReadInt32();
                        byte[] data = reader.ReadBytes(reader.ReadInt32());
                        IntPtr result = IntPtr.Zero;
                        windowThread.Invoke((MethodInvoker)delegate { result = CopyData(hWnd, tag, data); });
                        new BinaryWriter(stream).Write(result.ToInt64());
                    }
                }
                catch (IOException)
                {
                    // the sender went away
                }
            }
        }) { IsBackground = true }.Start();
    }

    internal static IntPtr FindWindow(string lpszClass, string lpszTitle)
    {
        if (OnWindows)
            return NativeFindWindow(lpszClass, lpszTitle);
        Socket socket = new Socket(AddressFamily.Unix, SocketType.Stream, ProtocolType.Unspecified);
        try
        {
            socket.Connect(new SocketPath(Path.Combine(Path.GetTempPath(), lpszTitle)));
        }
        catch (SocketException)
        {
            socket.Close();
            return IntPtr.Zero;
        }
        found[socket.Handle] = socket;
        return socket.Handle;
    }

    /// <summary>lParam of WM_COPYDATA: the callers' copy-data struct (pointer-sized tag, int size, data pointer).</summary>
    internal static IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam)
    {
        if (OnWindows)
            return NativeSendMessage(hWnd, msg, wParam, lParam);
        Socket socket;
        if (msg != WM_COPYDATA || !found.TryGetValue(hWnd, out socket))
            return IntPtr.Zero;
        found.Remove(hWnd);
        using (NetworkStream stream = new NetworkStream(socket, true))
        {
            byte[] data = new byte[Marshal.ReadInt32(lParam, IntPtr.Size)];
            if (data.Length > 0)
                Marshal.Copy(Marshal.ReadIntPtr(lParam, 2 * IntPtr.Size), data, 0, data.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write(Marshal.ReadInt32(lParam, 0));
            writer.Write(data.Length);
            writer.Write(data);
            writer.Flush();
            return new IntPtr(new BinaryReader(stream).ReadInt64());
        }
    }

    /// <summary>Gives the window WM_COPYDATA with the data, as Windows does, on the window's thread.</summary>
    private static IntPtr CopyData(IntPtr hWnd, int tag, byte[] data)
    {
        GCHandle pinned = GCHandle.Alloc(data, GCHandleType.Pinned);
        IntPtr copyData = Marshal.AllocHGlobal(3 * IntPtr.Size);
        try
        {
            Marshal.WriteIntPtr(copyData, 0, new IntPtr(tag));
            Marshal.WriteInt32(copyData, IntPtr.Size, data.Length);
            Marshal.WriteIntPtr(copyData, 2 * IntPtr.Size, pinned.AddrOfPinnedObject());
            object[] message = { Message.Create(hWnd, WM_COPYDATA, IntPtr.Zero, copyData) };
            typeof(NativeWindow).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(NativeWindow.FromHandle(hWnd), message);
            return ((Message)message[0]).Result;
        }
        finally
        {
            Marshal.FreeHGlobal(copyData);
            pinned.Free();
        }
    }

    /// <summary>The address of a local (Unix) socket: its path.</summary>
    private sealed class SocketPath : EndPoint
    {
        private readonly string path;

        public SocketPath(string path) { this.path = path; }

        public override AddressFamily AddressFamily { get { return AddressFamily.Unix; } }

        public override SocketAddress Serialize()
        {
            byte[] bytes = Encoding.UTF8.GetBytes(path);
            SocketAddress address = new SocketAddress(AddressFamily.Unix, 2 + bytes.Length + 1);
            for (int i = 0; i < bytes.Length; i++)
                address[2 + i] = bytes[i];
            return address;
        }

        public override EndPoint Create(SocketAddress address) { return this; }
    }
}
