/*
 * Adapts three delegates to the time-registration view contract, so a presenter can supply only
 * the handlers it needs. The delegates are chosen once, in the constructor, and never change
 * afterwards.
 */
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.Settings.TimeRegistration;

/// <summary>
/// Each member runs the delegate passed for it, or the contract's default body when none is passed.
/// </summary>
public class TimeRegistrationViewCommand : ITimeRegistrationViewCommand
{
    /// <summary>
    /// This class can stay empty only because every contract member has a default interface body,
    /// and calls made through _impl reach those bodies.
    /// </summary>
    private class DefaultImplementation : ITimeRegistrationViewCommand { }
    private readonly ITimeRegistrationViewCommand _impl = new DefaultImplementation();

    private readonly Func<Task> _viewReadyAsync;
    private readonly Func<Right, bool> _hasWriteRight;
    private readonly Func<Task> _saveAsync;

    public TimeRegistrationViewCommand(
        Func<Task>? viewReadyAsync = null,
        Func<Right, bool>? hasWriteRight = null,
        Func<Task>? saveAsync = null)
    {
        // _impl is set by its field initializer before this body runs, so the fallback method
        // groups bind to a live instance.
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        _hasWriteRight = hasWriteRight ?? _impl.HasWriteRight;
        _saveAsync = saveAsync ?? _impl.SaveAsync;
    }

    public Task ViewReadyAsync() => _viewReadyAsync();
    public bool HasWriteRight(Right right) => _hasWriteRight(right);
    public Task SaveAsync() => _saveAsync();
}
