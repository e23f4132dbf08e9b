/*
 * Implements the revision view's command contract by sending each member to a delegate chosen
 * once, at construction. Any handler the caller leaves null falls back to the matching member of
 * the nested DefaultImplementation. That class declares no members of its own, so the fallbacks
 * resolve to the default bodies of IRevisionViewCommand. Callers can pass only the handlers they
 * need as named arguments.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Budgeting.Revision;

public class RevisionViewCommand : IRevisionViewCommand
{
    private readonly Func<Task> _viewReadyAsync;
    private readonly Func<Domain.Entities.Revision, Task> _cancelRevisionAsync;
    private readonly Func<Addition, Task> _additionChangedAsync;
    private readonly Func<Domain.Entities.Revision, Task> _printAsync;
    private readonly Func<Task> _reloadRequiredAsync;
    private readonly Func<Domain.Entities.Revision, bool> _allowedDelete;
    private readonly Func<Guid, Task<byte[]>> _getRevisionXmlAsync;
    private readonly Func<Guid, Task<string[]>> _getRevisionXmlErrorsAsync;
    private readonly Func<Task> _eliminateRevisionsAsync;
    /// <summary>
    /// Field initializers run before the constructor body, so _impl already exists when the
    /// fallbacks below bind to it.
    /// </summary>
    private readonly IRevisionViewCommand _impl = new DefaultImplementation();

    /// <summary>
    /// Each delegate is fixed here; it cannot be swapped later because every field is readonly.
    /// </summary>
    public RevisionViewCommand(
        Func<Task>? viewReadyAsync = null,
        Func<Domain.Entities.Revision, Task>? cancelRevisionAsync = null,
        Func<Addition, Task>? additionChangedAsync = null,
        Func<Domain.Entities.Revision, Task>? printAsync = null,
        Func<Task>? reloadRequiredAsync = null,
        Func<Domain.Entities.Revision, bool>? allowedDelete = null,
        Func<Guid, Task<byte[]>>? getRevisionXmlAsync = null,
        Func<Guid, Task<string[]>>? getRevisionXmlErrorsAsync = null,
        Func<Task>? eliminateRevisionsAsync = null)
    {
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        _cancelRevisionAsync = cancelRevisionAsync ?? _impl.CancelRevisionAsync;
        _additionChangedAsync = additionChangedAsync ?? _impl.AdditionChangedAsync;
        _printAsync = printAsync ?? _impl.PrintAsync;
        _reloadRequiredAsync = reloadRequiredAsync ?? _impl.ReloadRequiredAsync;
        // AllowedDelete is the one synchronous member, so its fallback returns a plain bool from
        // the interface default.
        _allowedDelete = allowedDelete ?? _impl.AllowedDelete;
        _getRevisionXmlAsync = getRevisionXmlAsync ?? _impl.GetRevisionXmlAsync;
        _getRevisionXmlErrorsAsync = getRevisionXmlErrorsAsync ?? _impl.GetRevisionXmlErrorsAsync;
        _eliminateRevisionsAsync = eliminateRevisionsAsync ?? _impl.EliminateRevisionsAsync;
    }

    /// <summary>
    /// Each member only invokes its stored delegate, so results and exceptions from the handler
    /// reach the caller unchanged.
    /// </summary>
    public Task ViewReadyAsync() => _viewReadyAsync();

    public Task CancelRevisionAsync(Domain.Entities.Revision revision) => _cancelRevisionAsync(revision);

    public Task AdditionChangedAsync(Addition addition) => _additionChangedAsync(addition);

    public Task PrintAsync(Domain.Entities.Revision revision) => _printAsync(revision);

    public Task ReloadRequiredAsync() => _reloadRequiredAsync();

    public bool AllowedDelete(Domain.Entities.Revision revision) => _allowedDelete(revision);

    public Task<byte[]> GetRevisionXmlAsync(Guid revisionId) => _getRevisionXmlAsync(revisionId);

    public Task<string[]> GetRevisionXmlErrorsAsync(Guid revisionId) => _getRevisionXmlErrorsAsync(revisionId);

    public Task EliminateRevisionsAsync() => _eliminateRevisionsAsync();


    /// <summary>
    /// Default interface members can only be reached through the interface type, so this empty
    /// class is held as IRevisionViewCommand for the method groups above to bind to.
    /// </summary>
    private class DefaultImplementation : IRevisionViewCommand
    {
    }
}
