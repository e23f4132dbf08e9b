/*
 * Describes a statistics view bound to its command type, with a reload the caller can await.
 */
namespace Misazo.MeldeVan.MasterProject.Views.ProjectStatistics;

public interface IProjectStatisticsView
	: Misazo.MeldeVan.CompositeUI.Presentation.IViewWithCommand<IProjectStatisticsViewCommand>
{
	System.Threading.Tasks.Task ReloadAsync();
}
