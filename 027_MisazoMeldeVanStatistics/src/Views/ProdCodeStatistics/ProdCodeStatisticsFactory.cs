using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Statistics.Views.ProdCodeStatistics
{
    /// <summary>
    /// ProdCodeStatisticsView factory.
    /// </summary>
    /// <param name="projectId">Identifies project to which production code statistics belongs.</param>
    public delegate IPresenter<IProdCodeStatisticsView> ProdCodeStatisticsFactory(Guid projectId);
}
