/*
 * View whose factory takes a GetProjects request; it holds settable project and customer lists and
 * raises FilterChanged with the filtered projects.
 */
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.ProjectFilter;

/// <summary>
/// dbcf defaults to null, so the request alone is enough.
/// </summary>
public delegate IPresenter<IProjectFilterView> ProjectFilterFactory(
	GetProjects projectRequest,
	IApplicationDbContextFactory dbcf = null
);

public interface IProjectFilterView : IViewWithCommand<IProjectFilterViewCommand>, IView
{
	List<Project> Projects { get; set; }

	List<Customer> Customers { get; set; }

	Task LoadDataAsync();

	event Action<List<Project>> FilterChanged;
}
