/*
 * Routes each of four view commands to a delegate supplied at construction. Any delegate left null
 * is replaced by the matching member of an empty nested class, which therefore uses whatever
 * default bodies ITimeWorkViewCommand gives. Fallbacks are chosen once in the constructor, so each
 * call just invokes the stored delegate.
 */
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.TimeWork;

public class TimeWorkViewCommand : ITimeWorkViewCommand
{
    private readonly Func<Task> _viewReadyAsync;
    private readonly Func<Misazo.MeldeVan.Domain.Entities.Timework, Task> _saveTimeworkAsync;
    private readonly Func<Task> _filterChangedAsync;
    private readonly Func<Task> _printAsync;
    /// <summary>
    /// Field initialisers run before the constructor body, so _impl exists when the fallbacks bind
    /// to its methods.
    /// </summary>
    private readonly ITimeWorkViewCommand _impl = new DefaultImplementation();

    public TimeWorkViewCommand(
        Func<Task> viewReadyAsync = default,
        Func<Misazo.MeldeVan.Domain.Entities.Timework, Task> saveTimeworkAsync = default,
        Func<Task> filterChangedAsync = default,
        Func<Task> printAsync = default)
    {
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        _saveTimeworkAsync = saveTimeworkAsync ?? _impl.SaveTimeworkAsync;
        _filterChangedAsync = filterChangedAsync ?? _impl.FilterChangedAsync;
        _printAsync = printAsync ?? _impl.PrintAsync;
    }

    public Task ViewReadyAsync()
    {
        return _viewReadyAsync();
    }

    public Task SaveTimeworkAsync(Misazo.MeldeVan.Domain.Entities.Timework timework)
    {
        return _saveTimeworkAsync(timework);
    }

    public Task FilterChangedAsync()
    {
        return _filterChangedAsync();
    }

    public Task PrintAsync()
    {
        return _printAsync();
    }

    class DefaultImplementation : ITimeWorkViewCommand
    {
    }
}
