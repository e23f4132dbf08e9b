/*
 * Adapts three delegates to the notes command contract, so a caller can supply only the behaviours
 * it needs. Each constructor argument left null falls back to the matching member of a private
 * default instance. That instance's class declares no members of its own, so it uses the
 * contract's default bodies. The public methods only invoke the stored delegates.
 */
namespace Misazo.MeldeVan.Module.Views.Budgeting.Notes;

public class NotesViewCommand : global::Misazo.MeldeVan.Module.Views.Budgeting.Notes.INotesViewCommand, global::Misazo.MeldeVan.CompositeUI.Presentation.ICommand
{
    private readonly global::System.Func<global::Misazo.MeldeVan.Application.Common.Interfaces.INotesConverter> _getNotesConverter;
    private readonly global::System.Func<global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Misazo.MeldeVan.Domain.Entities.BudgetNoteRecipient>>> _getMyNotesAsync;
    private readonly global::System.Func<global::Misazo.MeldeVan.Domain.Entities.BudgetNoteRecipient, global::System.Threading.Tasks.Task> _markReadAsync;
    /// <summary>
    /// Field initializers run before the constructor body, so this instance already exists when the
    /// fallbacks below bind to it.
    /// </summary>
    private readonly global::Misazo.MeldeVan.Module.Views.Budgeting.Notes.INotesViewCommand _impl = new DefaultImplementation();

    public NotesViewCommand(global::System.Func<global::Misazo.MeldeVan.Application.Common.Interfaces.INotesConverter>? getNotesConverter = null, global::System.Func<global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Misazo.MeldeVan.Domain.Entities.BudgetNoteRecipient>>>? getMyNotesAsync = null, global::System.Func<global::Misazo.MeldeVan.Domain.Entities.BudgetNoteRecipient, global::System.Threading.Tasks.Task>? markReadAsync = null)
    {
        // The method group binds to the default instance once, so later calls go straight through
        // its interface member without checking for null again.
        _getNotesConverter = getNotesConverter ?? _impl.GetNotesConverter;
        _getMyNotesAsync = getMyNotesAsync ?? _impl.GetMyNotesAsync;
        _markReadAsync = markReadAsync ?? _impl.MarkReadAsync;
    }

    public Misazo.MeldeVan.Application.Common.Interfaces.INotesConverter GetNotesConverter()
        => _getNotesConverter();

    public System.Threading.Tasks.Task<System.Collections.Generic.List<Misazo.MeldeVan.Domain.Entities.BudgetNoteRecipient>> GetMyNotesAsync()
        => _getMyNotesAsync();

    public System.Threading.Tasks.Task MarkReadAsync(Misazo.MeldeVan.Domain.Entities.BudgetNoteRecipient bnr)
        => _markReadAsync(bnr);

    private class DefaultImplementation : global::Misazo.MeldeVan.Module.Views.Budgeting.Notes.INotesViewCommand, global::Misazo.MeldeVan.CompositeUI.Presentation.ICommand
    {
    }
}
