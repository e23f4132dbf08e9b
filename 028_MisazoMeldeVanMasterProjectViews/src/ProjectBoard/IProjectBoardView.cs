namespace Misazo.MeldeVan.MasterProject.Views.ProjectBoard;

/// <summary>
/// The master project's board: buttons that open its tabs beside its statistics.
/// </summary>
public interface IProjectBoardView
	: Misazo.MeldeVan.CompositeUI.Presentation.IViewWithCommand<IProjectBoardViewCommand>
{
}
