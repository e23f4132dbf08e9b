/*
 * Dialog for moving projects between databases: the source and target ISqlServerInfo lists are
 * set-only, the chosen projects are read back, and warnings take an optional title.
 */
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.ProjectMigration;

public delegate IPresenter<IProjectMigrationView> ProjectMigrationFactory();

public interface IProjectMigrationView : IViewWithCommand<IProjectMigrationViewCommand>, IView, IDialog
{
	IEnumerable<ISqlServerInfo> SourceDatabases { set; }

	IEnumerable<ISqlServerInfo> TargetDatabases { set; }

	IEnumerable<Project> SelectedProjects { get; }

	void ShowWarning(string msg, string title = null);
}
