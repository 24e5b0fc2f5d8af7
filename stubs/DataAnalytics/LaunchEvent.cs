// Stands in for the analytics client's launch event (not part of this product).
using System.Collections.Generic;

namespace ElveRo.DataAnalytics.Schema.FactEntities
{
    public class LaunchEvent
    {
        public LaunchEvent(Dictionary<string, object> data)
        {
            Data = data ?? new Dictionary<string, object>();
        }

        public string Name { get { return "Launch"; } }

        public Dictionary<string, object> Data { get; private set; }
    }
}
