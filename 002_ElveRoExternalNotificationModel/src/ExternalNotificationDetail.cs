/*
 * Holds one notification's summary text, detail text and 64-bit id as settable properties, with no
 * logic.
 */
using System;

namespace ElveRo.ExternalNotification.Model
{
    public class ExternalNotificationDetail
    {
        public string Summary { get; set; }
        public string Detail { get; set; }
        public Int64 NotificaitonId { get; set; }
    }
}
