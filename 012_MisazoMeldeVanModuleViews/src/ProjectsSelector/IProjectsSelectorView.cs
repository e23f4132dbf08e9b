/*
 * Dialog for choosing projects, with a settable selection predicate and subproject options;
 * selected and unselected projects are read back as separate lists.
 */
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.ProjectsSelector;

/// <summary>
/// Both parameters have defaults, so the delegate can be invoked with no arguments.
/// </summary>
public delegate IPresenter<IProjectsSelectorView> ProjectsSelectorFactory(
	IApplicationDbContextFactory dbcf = null,
	bool withMasterProjects = false
);

public interface IProjectsSelectorView : IViewWithCommand<IProjectsSelectorViewCommand>, IView, IDialog
{
	Func<Project, bool> SelectProject { set; }

	bool ShowSubprojects { get; set; }

	bool DisableGcProjects { get; set; }

	Guid? SubprojectsWithMasterProjectId { get; set; }

	List<Project> GetSelectedProjects();
	List<Project> GetUnselectedProjects();
}
