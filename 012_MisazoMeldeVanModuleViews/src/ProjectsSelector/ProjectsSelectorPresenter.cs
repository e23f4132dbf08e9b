using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Module.Views.ProjectFilter;

namespace Misazo.MeldeVan.Module.Views.ProjectsSelector;

/// <summary>
/// Project Selector Presenter.
/// </summary>
public class ProjectsSelectorPresenter : Presenter<IProjectsSelectorView>
{
    /// <summary>
    /// Project Selector Presenter.
    /// </summary>
    public ProjectsSelectorPresenter(
        IProjectsSelectorView view,
        ProjectFilterFactory projectFilterFactory,
        IApplicationDbContextFactory dbcf,
        bool withMasterProjects)
        : base(view)
    {
        // The lambda defers creating the filter and its project request until the view asks for
        // it; dbcf and withMasterProjects are captured for that later call, and the view's
        // subproject settings are read then, after its opener has set them.
        View.WithCommand(new ProjectsSelectorViewCommand(() => projectFilterFactory(GetProjectRequest(dbcf, withMasterProjects, View.ShowSubprojects, View.SubprojectsWithMasterProjectId), dbcf).View));
    }

    /// <summary>
    /// The projects offered: read through the given database with the navigation data the columns
    /// show, master projects only when asked, subprojects only when shown (those of the given
    /// master only, when one is given).
    /// </summary>
    private static GetProjects GetProjectRequest(IApplicationDbContextFactory dbcf, bool withMasterProjects, bool showSubprojects, Guid? subprojectsMasterProjectId) =>
        new GetProjects { DbContextFactory = dbcf }.WithNavigationData().WithMasterProjects(withMasterProjects).WithSubprojects(showSubprojects, subprojectsMasterProjectId);
}
