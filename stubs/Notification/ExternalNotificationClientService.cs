// Stand-in for the ElveRo notification service's cloud client (not part of this product): the "cloud" is the
// notifications file at the given address; it has news when it was written after the last synchronisation.
using System;
using System.IO;

namespace ElveRo.Notification
{
    public interface IExternalNotificationClientService
    {
        bool NotifyExternalNotifications(DateTime lastSyncTime);
    }

    public class ExternalNotificationClientService : IExternalNotificationClientService
    {
        private readonly string address;

        public ExternalNotificationClientService(string address, NotificationProductType productType)
        {
            this.address = address;
        }

        public bool NotifyExternalNotifications(DateTime lastSyncTime)
        {
            return File.Exists(address) && File.GetLastWriteTime(address) > lastSyncTime;
        }
    }
}
