/*
 * Defines the commands the company view can send, each with a default: ViewReadyAsync and
 * SaveAsync complete at once, and HasWriteRight returns false. CompanyViewCommand calls the
 * delegates it was given and falls back to these defaults for any left null.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.Settings.Company;

/// <summary>
/// CompanyViewPresenter --> ICompanyViewCommand --> CompanyView
/// </summary>
[DelegatingContractImplementation]
public interface ICompanyViewCommand : ICommand
{
    Task ViewReadyAsync() => Task.CompletedTask;

    bool HasWriteRight(Right right) => false;

    Task SaveAsync() => Task.CompletedTask;
}

public class CompanyViewCommand : ICompanyViewCommand
{
    private readonly Func<Task> _viewReadyAsync;
    private readonly Func<Right, bool> _hasWriteRight;
    private readonly Func<Task> _saveAsync;

    public CompanyViewCommand(
        Func<Task>? viewReadyAsync = null,
        Func<Right, bool>? hasWriteRight = null,
        Func<Task>? saveAsync = null)
    {
        // _impl is set by a field initializer, which runs before this constructor body, so it is
        // already assigned here.
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        _hasWriteRight = hasWriteRight ?? _impl.HasWriteRight;
        _saveAsync = saveAsync ?? _impl.SaveAsync;
    }

    public Task ViewReadyAsync() => _viewReadyAsync();

    public bool HasWriteRight(Right right) => _hasWriteRight(right);

    public Task SaveAsync() => _saveAsync();

    private readonly ICompanyViewCommand _impl = new DefaultImplementation();

    /// <summary>
    /// Empty class that only inherits the interface's default members.
    /// </summary>
    private class DefaultImplementation : ICompanyViewCommand;
}
