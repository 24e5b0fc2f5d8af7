/*
 * Declares two category enums, simple and nested, each starting with None at value zero.
 */
namespace ElveRo.DataAnalytics.Model
{
    public class OtherUsageStatisticsModel
    {
        public enum SimpleCategoryName
        {
            None, OSInfo, Browsers, ProductInfo, ProductLaunch
        }

        public enum NestedCategoryName
        {
            None, Commands, HelpInfo
        }
    }
}
