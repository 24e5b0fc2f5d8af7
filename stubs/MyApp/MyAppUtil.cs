// Stands in for the ElveRo "My App" account window (not part of this product): one window for the signed-in
// account whose Log off button raises OnLogoff.
using System;
using System.Windows.Forms;

namespace MyApp
{
    public class MyAppUtil
    {
        private Form window;

        public event EventHandler OnLogoff;

        public void ShowWindow()
        {
            if (window == null || window.IsDisposed)
            {
                window = new Form();
                window.Text = "My App";
                Button logoff = new Button();
                logoff.Text = "Log off";
                logoff.Dock = DockStyle.Bottom;
                logoff.Click += (sender, e) =>
                {
                    if (OnLogoff != null)
                        OnLogoff(this, EventArgs.Empty);
                    CloseMyApp();
                };
                window.Controls.Add(logoff);
            }
            window.Show();
            window.Activate();
        }

        public void CloseMyApp()
        {
            if (window != null && !window.IsDisposed)
                window.Close();
        }
    }
}
