/*
 * Declares the commands a resource cover view raises, with default bodies for when no handler is
 * given.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.Budgeting.ResourceCover;


[DelegatingContractImplementation]
public interface IResourceCoverViewCommand : ICommand
{
    Task ViewReadyAsync()
    {
        return Task.CompletedTask;
    }

    /// <summary>
    /// The default reports false without saving anything.
    /// </summary>
    Task<bool> SaveAsync(List<Resource> resources)
    {
        return Task.FromResult(false);
    }
}
