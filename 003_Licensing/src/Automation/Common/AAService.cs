namespace Automation.Common
{
    /// <summary>A service of the machine: its name and its display name.</summary>
    public class AAService
    {
        public string Name { get; set; }
        public string Caption { get; set; }
    }
}
