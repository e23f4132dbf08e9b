using System;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.ProjectFilter;

/// <summary>
/// Each member runs the delegate passed for it, or the contract's default body when none is passed.
/// </summary>
public class ProjectFilterViewCommand : IProjectFilterViewCommand
{
    private class DefaultImplementation : IProjectFilterViewCommand { }
    private readonly IProjectFilterViewCommand _impl = new DefaultImplementation();

    private readonly Func<Task> _viewReadyAsync;

    public ProjectFilterViewCommand(
        Func<Task>? viewReadyAsync = null)
    {
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
    }

    public Task ViewReadyAsync() => _viewReadyAsync();
}
