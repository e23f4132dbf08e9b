using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Statistics.Views.TimeStatistics
{
    /// <summary>
    /// ITimeStatisticsView factory.
    /// </summary>
    /// <param name="projectId">Identifies a project to which time statistics belongs.</param>
    public delegate IPresenter<ITimeStatisticsView> TimeStatisticsFactory(Guid projectId);
}
