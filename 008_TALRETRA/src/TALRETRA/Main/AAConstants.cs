namespace TALRETRA.Main
{
    /// <summary>Titles of the navigation items and the folders their trees show (below the application path).</summary>
    public static class AAConstants
    {
        public const string NAV_ITEM_DOCUMENTS = "Documents";
        public const string NAV_ITEM_PROCESSES = "Processes";
        public const string NAV_ITEM_MULTITASKS = "Multi Tasks";
        public const string NAV_ITEM_PIV = "Process In Vision";
        public const string DOCUMENTS_PLIST = "/Documents";
        public const string PROCESSES_PLIST = "/Processes";
        public const string MULTITASK_PLIST = "/MultiTasks";
    }
}
