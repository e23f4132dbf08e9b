using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.ProjectReport;

/// <summary>
/// The project list screen: tabs with the project report and the invoicing statistics.
/// </summary>
public interface IProjectStatisticsView : IViewWithCommand<IProjectStatisticsViewCommand>, IView
{
}
