/*
 * Carries one analytics event: a type string and string-keyed values of any kind.
 */
using System;
using System.Collections.Generic;

namespace ElveRo.DataAnalytics.Model
{
    public class EventModel
    {
        public string Type { get; set; }
        public Dictionary<string,object> Data { get; set; }

        public EventModel()
        {
            Data = new Dictionary<string,object>();
        }

        /// <summary>
        /// Keeps the caller's dictionary itself, so passing null leaves Data null.
        /// </summary>
        public EventModel(string eventType, Dictionary<string, object> data)
        {
            Type = eventType;
            Data = data;
        }
    }
}
