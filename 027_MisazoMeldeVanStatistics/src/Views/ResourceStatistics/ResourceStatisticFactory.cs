using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Statistics.Views.ResourceStatistics
{
    /// <summary>
    /// IResourceStatisticView factory.
    /// </summary>
    /// <param name="projectId">Identifies a project to which the view belongs.</param>
    public delegate IPresenter<IResourceStatisticView> ResourceStatisticFactory(Guid projectId);
}
