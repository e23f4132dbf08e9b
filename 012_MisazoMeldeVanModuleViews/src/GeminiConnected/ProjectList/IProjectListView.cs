/*
 * Declares a dialog view built by a parameterless factory that exposes the chosen Project as
 * read-only CurrentProject.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectList.Models;

namespace Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectList;

public delegate IPresenter<IProjectListView> ProjectListFactory();

public interface IProjectListView : IViewWithCommand<IProjectListViewCommand>, IView, IDialog
{
	Project CurrentProject { get; }
}
