using System;
using System.Text;
using System.IO;
using Automation.Common;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace TALRETRA.Main
{
    #region SingleInstanceApplication

    /// <summary>
    /// provides a way for an application to ensure only one instance of
    /// itself can be open at any one time, even if the multiple instances are
    /// launched at the same time. This uses the Mutex class, which will work
    /// even across processes
    /// </summary>
    public class SingleInstanceApplication
    {
        #region Single instance code

        private static SingleInstanceApplication _singleInstanceApplication = new SingleInstanceApplication();

        #endregion Single instance code

        string _applicationIdentifier;

        Mutex _singleApplicationMutex;

        private bool _newApplicationInstance;

        #region MessageWindow Class

        /// <summary>
        /// A private class to manage incoming msgs from new application instances
        /// </summary>
        /// <remarks>
        /// This has to be a NativeWindow to grab any Windows Message.  This is
        /// much lower level than a Windows Form.
        /// </remarks>
        private class MessageWindow : NativeWindow
        {
            #region Public Constructors

            public MessageWindow()
            {
                CreateParams cp = new CreateParams();
                cp.Caption = _singleInstanceApplication._applicationIdentifier;
                this.CreateHandle(cp);
                Instances.Listen(this.Handle, cp.Caption);
            }

            #endregion Public Constructors

            #region Protected Methods

            protected override void WndProc(ref Message m)
            {
                if (m.Msg == NativeMethods.WmCopyData)
                {
                    NativeMethods.CopyDataStruct copyData = (NativeMethods.CopyDataStruct)Marshal.PtrToStructure(m.LParam, typeof(NativeMethods.CopyDataStruct));

                    object message = null;
                    if (copyData.DataSize > 0 && copyData.DataPointer != IntPtr.Zero)
                    {
                        byte[] buffer = new byte[copyData.DataSize];

                        Marshal.Copy(copyData.DataPointer, buffer, 0, buffer.Length);
                        message = DeserializeStringFromByteArray(buffer);
                    }

                    _singleInstanceApplication.OnAnotherInstanceMessage((string[])(message));
                }
                else
                {
                    base.WndProc(ref m);
                }
            }

            #endregion Protected Methods
        }

        #endregion MessageWindow Class

        #region Private Fields

        private MessageWindow instanceListener;

        #endregion Private Fields

        #region Private Methods

        /// <summary>
        /// when a instance of the application is closed, cleanup any mutex/listener
        /// </summary>
        private void CloseInstance()
        {
            _singleApplicationMutex.Close();
            if (instanceListener != null)
            {
                instanceListener.DestroyHandle();
            }
        }

        /// <summary>
        /// starts listening for messages from other instances of this application
        /// </summary>
        private void InitializeListener()
        {
            instanceListener = new MessageWindow();
        }

        /// <summary>
        /// gets the currently running executable (minus the path)
        /// </summary>
        private static string ProcessName
        {
            get
            {
                return Path.GetFileName(Environment.GetCommandLineArgs()[0]);
            }
        }

        private bool IsAlreadyExists
        {
            get
            {
                return _newApplicationInstance == false;
            }
        }

        /// <summary>
        /// try to notify another instance of the application that an attempt to start
        /// a new instance was made
        /// </summary>
        /// <returns>true if notification message was sent</returns>
        private bool NotifyOtherInstance(string[] arg)
        {
            //try to find a window with our special caption
            IntPtr hOtherProcessWindow = Instances.FindWindow(null, _applicationIdentifier);
            if (hOtherProcessWindow != IntPtr.Zero)
            {
                GCHandle handle = new GCHandle();
                try
                {
                    NativeMethods.CopyDataStruct copyData = new NativeMethods.CopyDataStruct();
                    if (arg != null)
                    {
                        byte[] arrBytes = SerializeStringToByteArray(arg);
                        handle = GCHandle.Alloc(arrBytes, GCHandleType.Pinned);

                        copyData.Tag = IntPtr.Zero;
                        copyData.DataSize = arrBytes.Length;
                        copyData.DataPointer = handle.AddrOfPinnedObject();
                    }

                    GCHandle gentleHeart = GCHandle.Alloc(copyData, GCHandleType.Pinned);
                    try
                    {
                        Instances.SendMessage(hOtherProcessWindow, NativeMethods.WmCopyData, IntPtr.Zero, gentleHeart.AddrOfPinnedObject());
                        return true;
                    }
                    finally
                    {
                        gentleHeart.Free();
                    }
                }
                finally
                {
                    if (handle.IsAllocated)
                        handle.Free();
                }
            }

            return false;
        }

        private static object DeserializeStringFromByteArray(byte[] arrBytes)
        {
            string[] msg;
            using (MemoryStream stream = new MemoryStream(arrBytes))
            using (BinaryReader reader = new BinaryReader(stream, Encoding.UTF8))
            {
                int count = reader.ReadInt32();
                if (count < 0 || count > arrBytes.Length)
                    return null;

                msg = new string[count];
                for (int i = 0; i < count; i++)
                    msg[i] = reader.ReadString();
            }

            return msg;
        }

        private static byte[] SerializeStringToByteArray(string[] message)
        {
            byte[] arrBytes;

            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8))
            {
                writer.Write(message.Length);
                foreach (string item in message)
                    writer.Write(item ?? string.Empty);
                writer.Flush();
                arrBytes = stream.ToArray();
            }

            return arrBytes;
        }

        #endregion Private Methods

        #region Protected

        private void OnAnotherInstanceMessage(string[] message)
        {
            if (NewInstanceMessage != null)
            {
                NewInstanceMessage(this, message);
            }
        }

        /// <summary>
        /// Private Constructor
        /// </summary>
        private SingleInstanceApplication()
        {
            // generate the app identifier based on the process name
            _applicationIdentifier = Constants.APP_DEFAULT_ID + Routines.GetProductName(true) + Constants.APP_USERNAME + ProcessName;

            _singleApplicationMutex = Instances.NamedMutex(false, _applicationIdentifier, out _newApplicationInstance);
        }

        #endregion Protected

        #region Public

        /// <summary>
        /// determines whether another instance of the application
        /// has already been launched. In the event another instance
        /// already exists, the first instance of the app is notified
        /// (and can take any appropriate action)
        /// </summary>
        /// <remarks>
        /// this must be called/checked early in the app's startup
        /// to see if we're a new instance
        /// </remarks>
        public static bool AlreadyExists
        {
            get
            {
                return _singleInstanceApplication.IsAlreadyExists;
            }
        }

        public static bool NotifyExistingInstance(string[] message)
        {
            // check to see if our mutex/semaphore already exists
            if (_singleInstanceApplication.IsAlreadyExists)
            {
                if (_singleInstanceApplication.NotifyOtherInstance(message))
                    // assuming we were able to notify the other process of our
                    // attempt to start, we can return to our caller
                    // which should also shutdown the this (new) 
                    //  instance right after this call returns
                    return true;
            }

            return false;
        }

        public static bool NotifyExistingInstance()
        {
            return NotifyExistingInstance(null);
        }

        /// <summary>
        /// this forces any instance of the SingleInstanceApplication to start listening
        /// for messages from other instances of the application. for these message loops
        /// to work, typically a windows message pump needs to be
        /// setup in the client app
        /// </summary>
        public static void Initialize()
        {
            _singleInstanceApplication.InitializeListener();
        }

        /// <summary>
        /// this can be called prior to exiting an application to cleanup the communication channels
        /// </summary>
        public static void Close()
        {
            _singleInstanceApplication.CloseInstance();
        }

        /// <summary>
        /// super simple event handler for any messages this app instance receives
        /// from other app instances
        /// </summary>
        public static event NewInstanceMessageEventHandler NewInstanceMessage;

        #endregion Public

        #region NativeMethods

        internal static class NativeMethods
        {
            public const short WmCopyData = 0x004A;

            [DllImport("user32.dll")]
            public static extern IntPtr FindWindow(
                string lpszClass,
                string lpszTitle
                );

            [DllImport("user32.dll")]
            public static extern IntPtr SendMessage(
                IntPtr hWnd,          // handle to destination window
                int Msg,       // message
                IntPtr wParam,  // first message parameter
                IntPtr lParam         // second message parameter
                );

            [StructLayout(LayoutKind.Sequential)]
            public struct CopyDataStruct
            {
                public IntPtr Tag;
                public int DataSize;
                public IntPtr DataPointer;
            }
        }

        #endregion NativeMethods
    }

    #endregion SingleInstanceApplication
}
