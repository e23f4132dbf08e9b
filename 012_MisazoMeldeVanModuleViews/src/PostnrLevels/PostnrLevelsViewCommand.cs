/*
 * Adapts optional delegates to the view-command contract, so a caller supplies only the handlers
 * it needs. Each handler left out falls back to a method group bound to a private empty
 * implementation, whose members are the interface's default bodies.
 */
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.PostnrLevels;

/// <summary>
/// Each member runs the delegate passed for it, or the contract's default body when none is passed.
/// </summary>
public class PostnrLevelsViewCommand : IPostnrLevelsViewCommand
{
    private class DefaultImplementation : IPostnrLevelsViewCommand { }
    /// <summary>
    /// Typed as the interface so the method groups below resolve to the contract's default bodies,
    /// which the empty nested class only inherits.
    /// </summary>
    private readonly IPostnrLevelsViewCommand _impl = new DefaultImplementation();

    private readonly Func<Task> _viewReadyAsync;
    private readonly Func<Task> _saveSchemaAsync;
    private readonly Func<Addition, Task> _additionChangedAsync;
    private readonly Func<Task> _refreshPostnrEditorAsync;
    private readonly Func<Guid, Task> _regenerateChaptersAsync;

    public PostnrLevelsViewCommand(
        Func<Task>? viewReadyAsync = null,
        Func<Task>? saveSchemaAsync = null,
        Func<Addition, Task>? additionChangedAsync = null,
        Func<Task>? refreshPostnrEditorAsync = null,
        Func<Guid, Task>? regenerateChaptersAsync = null)
    {
        // Each fallback is chosen once, here. The public members below only forward, so a stored
        // delegate is never null.
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        _saveSchemaAsync = saveSchemaAsync ?? _impl.SaveSchemaAsync;
        _additionChangedAsync = additionChangedAsync ?? _impl.AdditionChangedAsync;
        _refreshPostnrEditorAsync = refreshPostnrEditorAsync ?? _impl.RefreshPostnrEditorAsync;
        _regenerateChaptersAsync = regenerateChaptersAsync ?? _impl.RegenerateChaptersAsync;
    }

    public Task ViewReadyAsync() => _viewReadyAsync();
    public Task SaveSchemaAsync() => _saveSchemaAsync();
    public Task AdditionChangedAsync(Addition addition) => _additionChangedAsync(addition);
    public Task RefreshPostnrEditorAsync() => _refreshPostnrEditorAsync();
    public Task RegenerateChaptersAsync(Guid chapterId) => _regenerateChaptersAsync(chapterId);
}
