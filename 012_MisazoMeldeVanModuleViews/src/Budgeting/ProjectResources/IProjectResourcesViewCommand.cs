using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.ResourceBank.Views.ResourceGroup;

namespace Misazo.MeldeVan.Module.Views.Budgeting.ProjectResources;

/// <summary>
/// Every member has a default body, so an implementation supplies only what it uses; the defaults
/// do nothing or return an empty value.
/// </summary>
[DelegatingContractImplementation]
public interface IProjectResourcesViewCommand : ICommand
{
    public Task ViewReadyAsync() => Task.CompletedTask;

    public IResourceGroupView GetResourceGroupView() => default!;

    public Task AdditionChangedAsync(Addition addition) => Task.CompletedTask;
}
