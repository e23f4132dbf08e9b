using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Statistics.Views.CostGroupStatistics
{
    /// <summary>
    /// ICostGroupStatisticsView factory.
    /// </summary>
    /// <param name="projectId">Identifies project to which cost groups statistic belongs.</param>
    public delegate IPresenter<ICostGroupStatisticsView> CostGroupStatisticsFactory(Guid projectId);
}
