using System;

namespace TALRETRA.Main.Reports
{
    /// <summary>
    /// Wraps a <see cref="IntPtr"/> by providing the correct implementation for 
    /// <see cref="System.Windows.Forms.IWin32Window"/>. 
    /// </summary>
    public class Win32Window : System.Windows.Forms.IWin32Window
    {
        private IntPtr _hwnd;

        public Win32Window(IntPtr handle)
        {
            this._hwnd = handle;
        }

        public IntPtr Handle
        {
            get { return _hwnd; }
        }
    }
}
