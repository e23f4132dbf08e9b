/*
 * Declares the commands a project filter view raises; ViewReadyAsync defaults to an already
 * completed task.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.ProjectFilter
{
    [DelegatingContractImplementation]
    public interface IProjectFilterViewCommand : ICommand
    {
        public Task ViewReadyAsync()=> Task.CompletedTask;
    }
}
