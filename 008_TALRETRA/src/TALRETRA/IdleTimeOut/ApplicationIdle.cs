using System;
using System.Threading;
using System.Windows.Forms;

namespace TALRETRA.IdleTimeOut
{
    /// <summary>
    /// Watches the application's keyboard and mouse input and raises IdleAsync (on a timer thread) once no input
    /// came for IdleTime. Pause stops the watch, Restart starts it again from now.
    /// </summary>
    public class ApplicationIdle : IMessageFilter, IDisposable
    {
        private const int WM_KEYDOWN = 0x0100, WM_SYSKEYDOWN = 0x0104, WM_MOUSEMOVE = 0x0200, WM_LBUTTONDOWN = 0x0201,
            WM_RBUTTONDOWN = 0x0204, WM_MBUTTONDOWN = 0x0207, WM_MOUSEWHEEL = 0x020A;

        private System.Threading.Timer timer;
        private DateTime lastInput;
        private bool running;
        private bool raised;

        public TimeSpan IdleTime { get; set; }

        public event EventHandler IdleAsync;

        public void Start()
        {
            Application.AddMessageFilter(this);
            Restart();
        }

        public void Restart()
        {
            lastInput = DateTime.Now;
            raised = false;
            running = true;
            if (timer == null)
                timer = new System.Threading.Timer(Check, null, 1000, 1000);
        }

        public void Pause()
        {
            running = false;
        }

        public bool PreFilterMessage(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_KEYDOWN:
                case WM_SYSKEYDOWN:
                case WM_MOUSEMOVE:
                case WM_LBUTTONDOWN:
                case WM_RBUTTONDOWN:
                case WM_MBUTTONDOWN:
                case WM_MOUSEWHEEL:
                    lastInput = DateTime.Now;
                    break;
            }
            return false;
        }

        private void Check(object state)
        {
            if (!running || raised || DateTime.Now - lastInput < IdleTime)
                return;
            raised = true;
            EventHandler handler = IdleAsync;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        public void Dispose()
        {
            running = false;
            Application.RemoveMessageFilter(this);
            if (timer != null)
            {
                timer.Dispose();
                timer = null;
            }
        }
    }
}
