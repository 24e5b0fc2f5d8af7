// Stand-in for the ElveRo notification panel (not part of this product): lists the product's notifications of
// NotificationUIUtil.Service; its Close button raises OnNotificationClosing.
using System;
using System.Windows.Forms;

namespace ElveRo.Notification.UI
{
    public static class NotificationUIUtil
    {
        public static INotificationService Service { get; set; }
    }

    public class NotificationControl : UserControl
    {
        public delegate void OnNotificationClosingHandler();

        public event OnNotificationClosingHandler OnNotificationClosing;

        private readonly ListBox list = new ListBox();

        public NotificationControl()
        {
            Button close = new Button();
            close.Text = "Close";
            close.Dock = DockStyle.Bottom;
            close.Click += (sender, e) => { if (OnNotificationClosing != null) OnNotificationClosing(); };
            list.Dock = DockStyle.Fill;
            Controls.Add(list);
            Controls.Add(close);
        }

        public void LoadSummary()
        {
            list.Items.Clear();
            if (NotificationUIUtil.Service != null)
                foreach (NotificationDetail detail in NotificationUIUtil.Service.GetNotificationsByProduct())
                    list.Items.Add(detail.Summary);
        }
    }
}
