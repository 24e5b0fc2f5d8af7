using System.Diagnostics;

namespace Automation.Common.Trace
{
    /// <summary>The product's trace source (listeners come from the program's configuration).</summary>
    public static class AutomationTraceSource
    {
        public static readonly TraceSource TraceSource = new TraceSource("Automation");
    }
}
