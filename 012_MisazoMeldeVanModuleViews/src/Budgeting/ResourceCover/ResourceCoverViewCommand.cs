/*
 * Lets a presenter build the resource cover command from lambdas, passing only the members it
 * needs.
 */
using System;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.Budgeting.ResourceCover;

/// <summary>
/// Each member runs the delegate passed for it, or the contract's default body when none is passed.
/// </summary>
public class ResourceCoverViewCommand : IResourceCoverViewCommand
{
    private class DefaultImplementation : IResourceCoverViewCommand { }
    /// <summary>
    /// The empty class adds no bodies of its own, so calls through _impl reach the contract's
    /// defaults.
    /// </summary>
    private readonly IResourceCoverViewCommand _impl = new DefaultImplementation();

    private readonly Func<Task> _viewReadyAsync;
    private readonly Func<List<Resource>, Task<bool>> _saveAsync;

    public ResourceCoverViewCommand(
        Func<Task>? viewReadyAsync = null,
        Func<List<Resource>, Task<bool>>? saveAsync = null)
    {
        // The fallback is chosen once here, so the members below never need a null check.
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        _saveAsync = saveAsync ?? _impl.SaveAsync;
    }

    public Task ViewReadyAsync() => _viewReadyAsync();
    public Task<bool> SaveAsync(List<Resource> resources) => _saveAsync(resources);
}
