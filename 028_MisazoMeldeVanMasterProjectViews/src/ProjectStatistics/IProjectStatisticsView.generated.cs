/*
 * Defines the factory signature that builds a statistics presenter from a master project id.
 */
namespace Misazo.MeldeVan.MasterProject.Views.ProjectStatistics;

public delegate Misazo.MeldeVan.CompositeUI.Presentation.IPresenter<IProjectStatisticsView> ProjectStatisticsFactory(System.Guid masterProjectId);
