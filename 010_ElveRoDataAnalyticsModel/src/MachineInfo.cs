/*
 * Pairs a machine identifier with an IP address, both stored as strings.
 */
namespace ElveRo.DataAnalytics.Model
{
    public class MachineInfo
    {
        public string MachineId { get; set; }
        public string IPAddress { get; set; }
    }
}
