namespace Automation.Common.Configuration
{
    /// <summary>Folders under the application path where the product keeps its files.</summary>
    public static class DefaultRelativeFolderPath
    {
        public const string TaskCreated = "My Tasks";
    }
}
