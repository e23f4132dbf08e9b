namespace Misazo.MeldeVan.MasterProject.Views.ProjectInfo;

/// <summary>
/// The master project's name and number and the list of its subprojects.
/// </summary>
public interface IProjectInfoView
	: Misazo.MeldeVan.CompositeUI.Presentation.IViewWithCommand<IProjectInfoViewCommand>
{
}
