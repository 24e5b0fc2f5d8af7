namespace Automation.Common
{
    public enum UsageMode
    {
        Standalone = 0,
        Enterprise = 1
    }
}
