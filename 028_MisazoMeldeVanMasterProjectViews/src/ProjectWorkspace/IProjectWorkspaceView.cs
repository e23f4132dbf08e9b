/*
 * Describes a workspace view that is also an IProjectWorkspace, exposing its nested project board
 * view and a setter for the project id.
 */
using Misazo.MeldeVan.MasterProject.Views.ProjectBoard;

namespace Misazo.MeldeVan.MasterProject.Views.ProjectWorkspace;

using Infrastructure.Interfaces;

public interface IProjectWorkspaceView
	: Misazo.MeldeVan.CompositeUI.Presentation.IViewWithCommand<IProjectWorkspaceViewCommand>, IProjectWorkspace
{
	IProjectBoardView ProjectBoard { get; }
	void SetProjectId(System.Guid projectId);
}
