/*
 * Defines the workspace view's command contract; its default body returns a new board view built
 * on a new default board command.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Module.Views.ProjectBoard;

namespace Misazo.MeldeVan.Module.Views.ProjectWorkspace;

[DelegatingContractImplementation]
public partial interface IProjectWorkspaceViewCommand : ICommand
{
    public IProjectBoardView GetProjectBoardView()
        => new ProjectBoardView(new ProjectBoardViewCommand());
}
