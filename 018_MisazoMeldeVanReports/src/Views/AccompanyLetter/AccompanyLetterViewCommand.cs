/*
 * Implements the view command by delegating each member to a function given to the constructor.
 * Every argument is optional, and a null argument falls back to the interface's default method
 * through DefaultImplementation. By default the methods do nothing, HasWriteRight is false, and
 * GetCustomReportsAsync returns an empty list. A caller can therefore replace only the behaviours
 * it needs.
 */
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Reporting;
using AccompanyLetterEntity = Misazo.MeldeVan.Domain.Entities.AccompanyLetter;

namespace Misazo.MeldeVan.Reports.Views.AccompanyLetter;

/// <summary>
///     Presentation logic for the corresponding view
/// </summary>
public class AccompanyLetterViewCommand : IAccompanyLetterViewCommand
{
    private readonly Func<Task> _viewReadyAsync;
    private readonly Func<Right, bool> _hasWriteRight;
    private readonly Func<Task> _showPrintPreviewAsync;
    private readonly Func<AccompanyLetterEntity, Task> _saveAccompanyLetterAsync;
    private readonly Action<HelpChapters> _showHelp;
    private readonly Func<Task<List<ICustomReportSource>>> _getCustomReportsAsync;

    private readonly IAccompanyLetterViewCommand _impl = new DefaultImplementation();

    public AccompanyLetterViewCommand(
        Func<Task>? viewReadyAsync = null,
        Func<Right, bool>? hasWriteRight = null,
        Func<Task>? showPrintPreviewAsync = null,
        Func<AccompanyLetterEntity, Task>? saveAccompanyLetterAsync = null,
        Action<HelpChapters>? showHelp = null,
        Func<Task<List<ICustomReportSource>>>? getCustomReportsAsync = null)
    {
        // Binding through _impl, which is typed as the interface, is what makes the interface's
        // default bodies reachable, since a class does not inherit them as members.
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        _hasWriteRight = hasWriteRight ?? _impl.HasWriteRight;
        _showPrintPreviewAsync = showPrintPreviewAsync ?? _impl.ShowPrintPreviewAsync;
        _saveAccompanyLetterAsync = saveAccompanyLetterAsync ?? _impl.SaveAccompanyLetterAsync;
        _showHelp = showHelp ?? _impl.ShowHelp;
        _getCustomReportsAsync = getCustomReportsAsync ?? _impl.GetCustomReportsAsync;
    }

    public Task ViewReadyAsync() => _viewReadyAsync();

    /// <summary>
    ///     Check whether the current user has write rights for a given right
    /// </summary>
    public bool HasWriteRight(Right right) => _hasWriteRight(right);

    public Task ShowPrintPreviewAsync() => _showPrintPreviewAsync();

    public Task SaveAccompanyLetterAsync(AccompanyLetterEntity letter) => _saveAccompanyLetterAsync(letter);

    public void ShowHelp(HelpChapters chapter) => _showHelp(chapter);

    public Task<List<ICustomReportSource>> GetCustomReportsAsync() => _getCustomReportsAsync();

    /// <summary>
    /// It declares no members of its own, so every call falls through to the interface defaults.
    /// </summary>
    private class DefaultImplementation : IAccompanyLetterViewCommand
    {
    }
}
