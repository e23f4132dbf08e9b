/*
 * Adapts four optional delegates to the accompany letter command contract. Any constructor
 * argument left null falls back to the matching default member of the interface. That default is
 * reached through a private empty class implementing it, so callers override only what they need.
 * Each public method just invokes its stored delegate.
 */
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Module.Views.Documents.AccompanyLetter;

namespace Misazo.MeldeVan.Module.Views.Settings.AccompanyLetter;

public class AccompanyLetterViewCommand : IAccompanyLetterViewCommand
{
    private readonly Func<Task> _viewReadyAsync;
    private readonly Func<Task> _saveAccompanyLetterAsync;
    private readonly Func<Right, bool> _hasWriteRight;
    private readonly Func<IAccompanyLetterDocView> _getDocumentsView;
    /// <summary>
    /// An empty class is enough because every interface member has a default body; field
    /// initialisers run before the constructor body reads this field.
    /// </summary>
    private readonly IAccompanyLetterViewCommand _impl = new DefaultImplementation();

    public AccompanyLetterViewCommand(
        Func<Task> viewReadyAsync = null,
        Func<Task> saveAccompanyLetterAsync = null,
        Func<Right, bool> hasWriteRight = null,
        Func<IAccompanyLetterDocView> getDocumentsView = null
    )
    {
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        _saveAccompanyLetterAsync = saveAccompanyLetterAsync ?? _impl.SaveAccompanyLetterAsync;
        _hasWriteRight = hasWriteRight ?? _impl.HasWriteRight;
        _getDocumentsView = getDocumentsView ?? _impl.GetDocumentsView;
    }

    public Task ViewReadyAsync() => _viewReadyAsync();

    public Task SaveAccompanyLetterAsync() => _saveAccompanyLetterAsync();

    public bool HasWriteRight(Right right) => _hasWriteRight(right);

    public IAccompanyLetterDocView GetDocumentsView() => _getDocumentsView();

    private class DefaultImplementation : IAccompanyLetterViewCommand { }
}
