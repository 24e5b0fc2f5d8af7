using System.ComponentModel;
using System.Windows.Forms;
using TALRETRA.CustomControls;

namespace TALRETRA.Main
{
    /// <summary>
    /// List of one side of the task comparison: an AAListView that tells when it is scrolled, so that the
    /// other side can follow.
    /// </summary>
    public class CompareListView : AAListView
    {
        private const int WM_VSCROLL = 0x115;

        public event ScrollEventHandler Scroll;

        public CompareListView(IContainer container)
        {
            container.Add(this);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_VSCROLL && Scroll != null)
                Scroll(this, new ScrollEventArgs((ScrollEventType)(m.WParam.ToInt32() & 0xFFFF), 0));
        }
    }
}
