// Stands in for the analytics client's usage-statistics contract (not part of this product).
namespace ElveRo.DataAnalytics.Recorders
{
    public interface IUsageStatisticsService
    {
        void PersistStartupInfo();
    }
}
