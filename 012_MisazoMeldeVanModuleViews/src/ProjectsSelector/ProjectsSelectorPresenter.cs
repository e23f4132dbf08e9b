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
        // it; dbcf and withMasterProjects are captured for that later call.
        View.WithCommand(new ProjectsSelectorViewCommand(() => projectFilterFactory(GetProjectRequest(dbcf, withMasterProjects), dbcf).View));
    }

    /// <summary>
    /// The projects offered: read through the given database with the navigation data the columns
    /// show, master projects only when asked.
    /// </summary>
    private static GetProjects GetProjectRequest(IApplicationDbContextFactory dbcf, bool withMasterProjects) =>
        new GetProjects { DbContextFactory = dbcf }.WithNavigationData().WithMasterProjects(withMasterProjects);
}
