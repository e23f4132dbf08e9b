/*
 * Declares the project board view's command contract with a default body for each member: both
 * async methods complete at once and both string getters return an empty string, so an implementer
 * overrides only what it needs.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using System.Threading.Tasks;

namespace Misazo.MeldeVan.Module.Views.ProjectBoard;

[DelegatingContractImplementation]
public interface IProjectBoardViewCommand : ICommand
{
    public Task ShowViewAsync(ProjectArgs projectArgs)
    {
        return Task.CompletedTask;
    }
    
    public Task ViewReadyAsync()
    {
        return Task.CompletedTask;
    }

    public string GetGeminiConnectedProjectLink()
    {
        return string.Empty;
    }

    public string GetSmartDokUrl()
    {
        return string.Empty;
    }
}
