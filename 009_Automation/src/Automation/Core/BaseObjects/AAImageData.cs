namespace Automation.Core.BaseObjects
{
    /// <summary>Binary data that holds an image (a resource of the task package).</summary>
    public class AAImageData : AABinaryData
    {
    }
}
