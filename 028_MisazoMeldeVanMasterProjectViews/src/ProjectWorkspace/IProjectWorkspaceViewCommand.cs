/*
 * Declares how a project workspace view obtains its project board view; the default body builds a
 * ProjectBoardView whose command receives null for all three of its arguments.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.MasterProject.Views.ProjectBoard;

namespace Misazo.MeldeVan.MasterProject.Views.ProjectWorkspace;

[MethodGenerationOptions(isVirtual: true)]
[DelegatingContractImplementation(hasDefaultImplementation: true)]
public partial interface IProjectWorkspaceViewCommand : ICommand
{
	IProjectBoardView GetProjectBoardView() =>
		new ProjectBoardView(new ProjectBoardViewCommand(null!, null!, null!));
}
