/*
 * Carries product name and version, OS name, user token, registration value, a last-checked time
 * and a 64-bit notification id; it has no logic, so callers set and read every property.
 */
using System;

namespace ElveRo.ExternalNotification.Model
{
    public class NotificationExecutionContext
    {
        public string ProductName { get; set; }
        public string ProductVersion { get; set; }
        public string OSName { get; set; }
        public string UserToken { get; set; }
        public string RegistredTo { get; set; }
        public DateTime LastChecked { get; set; }
        public Int64 LastPulledNotificationId { get; set; }
    }
}
