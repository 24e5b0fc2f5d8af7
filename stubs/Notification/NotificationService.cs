// Stand-in for the ElveRo notification service client. The notifier program (in the product's CommonBin
// folder) is not part of this build; Notify writes each notification as one line of the notifications
// file in that folder, where a notifier would pick it up.
using System;
using System.Collections.Generic;
using System.IO;

namespace ElveRo.Notification
{
    public interface INotificationService
    {
        void Notify(NotificationDetail detail);

        List<NotificationDetail> GetAllNotifications();

        List<NotificationDetail> GetNotificationsByProduct();

        int GetUnReadNotificationCount();

        void DeleteOldNotification();
    }

    public enum NotificationStatus { Active, Inactive, Info, New }

    public enum NotificationType { TrialDetail, Information, Trial }

    public enum NotificationProductType { Unknown, Studio, Enterprise, PA, EE }

    public class TrialNotificationDetail
    {
        public string RunLeft { get; set; }
        public string SaveLeft { get; set; }
        public string DaysLeft { get; set; }
    }

    public class NotificationDetail
    {
        public string Summary { get; set; }
        public string Status { get; set; }
        public string Type { get; set; }
        public string ProductType { get; set; }
        public TrialNotificationDetail TrialDetails { get; set; }
        public DateTime CDate { get; set; }
    }

    public static class NotificationServiceUtil
    {
        public static NotificationProductType GetProductType(string productType)
        {
            NotificationProductType type;
            return Enum.TryParse(productType, true, out type) ? type : NotificationProductType.Unknown;
        }

        public static DateTime GetDateTime()
        {
            return DateTime.Now;
        }
    }

    public class NotificationService : INotificationService
    {
        private readonly string _folder;
        private readonly NotificationProductType _productType;

        public NotificationService(string folder, NotificationProductType productType)
        {
            _folder = folder;
            _productType = productType;
        }

        public void Notify(NotificationDetail detail)
        {
            Directory.CreateDirectory(_folder);
            string line = string.Join("\t", DateTime.Now.ToString("s"), _productType, detail.Type, detail.Status, detail.Summary,
                detail.TrialDetails == null ? "" : detail.TrialDetails.SaveLeft, detail.TrialDetails == null ? "" : detail.TrialDetails.RunLeft, detail.TrialDetails == null ? "" : detail.TrialDetails.DaysLeft);
            File.AppendAllText(Path.Combine(_folder, "Notifications.txt"), line.Replace(Environment.NewLine, " ") + Environment.NewLine);
        }

        /// <summary>The notifications written so far, read back from the notifications file.</summary>
        public List<NotificationDetail> GetAllNotifications()
        {
            var all = new List<NotificationDetail>();
            string file = Path.Combine(_folder, "Notifications.txt");
            if (!File.Exists(file))
                return all;
            foreach (string line in File.ReadAllLines(file))
            {
                string[] f = line.Split('\t');
                if (f.Length < 8)
                    continue;
                all.Add(new NotificationDetail
                {
                    CDate = DateTime.Parse(f[0]), ProductType = f[1], Type = f[2], Status = f[3], Summary = f[4],
                    TrialDetails = new TrialNotificationDetail { SaveLeft = f[5], RunLeft = f[6], DaysLeft = f[7] }
                });
            }
            return all;
        }

        /// <summary>The notifications written for this service's product.</summary>
        public List<NotificationDetail> GetNotificationsByProduct()
        {
            return GetAllNotifications().FindAll(n => n.ProductType == _productType.ToString());
        }

        /// <summary>Notifications of this product not yet read (status New).</summary>
        public int GetUnReadNotificationCount()
        {
            return GetNotificationsByProduct().FindAll(n => n.Status == NotificationStatus.New.ToString()).Count;
        }

        /// <summary>Drops notifications older than 30 days from the notifications file.</summary>
        public void DeleteOldNotification()
        {
            string file = Path.Combine(_folder, "Notifications.txt");
            if (!File.Exists(file))
                return;
            DateTime oldest = DateTime.Now.AddDays(-30);
            File.WriteAllLines(file, Array.FindAll(File.ReadAllLines(file), line =>
            {
                DateTime date;
                return !DateTime.TryParse(line.Split('\t')[0], out date) || date >= oldest;
            }));
        }
    }
}
