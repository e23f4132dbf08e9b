/*
 * Adapts loose delegates to ISettingsPriceRequestViewCommand, so a presenter can supply only the
 * operations it handles. Each missing delegate is replaced once, in the constructor, by a method
 * group bound to `_impl`. That empty class compiles only because every member of the interface has
 * a default body.
 */
using System;
using MediatR;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Tender.Command;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.Settings.PriceRequest;

/// <summary>
/// Each member runs the delegate passed for it, or the contract's default body when none is passed.
/// </summary>
public class SettingsPriceRequestViewCommand : ISettingsPriceRequestViewCommand
{
    private class DefaultImplementation : ISettingsPriceRequestViewCommand { }
    /// <summary>
    /// Field initializers run before the constructor body, so `_impl` is already set when the
    /// fallbacks are bound to it.
    /// </summary>
    private readonly ISettingsPriceRequestViewCommand _impl = new DefaultImplementation();

    private readonly Func<Task> _viewReadyAsync;
    private readonly Func<PriceRequestSettings, Task> _saveAsync;
    private readonly Func<Right, bool> _hasWriteRight;

    public SettingsPriceRequestViewCommand(
        Func<Task>? viewReadyAsync = null,
        Func<PriceRequestSettings, Task>? saveAsync = null,
        Func<Right, bool>? hasWriteRight = null)
    {
        // The choice is made once and stored in readonly fields, so later calls never check for
        // null.
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        _saveAsync = saveAsync ?? _impl.SaveAsync;
        _hasWriteRight = hasWriteRight ?? _impl.HasWriteRight;
    }

    public Task ViewReadyAsync() => _viewReadyAsync();
    public Task SaveAsync(PriceRequestSettings requestSettings) => _saveAsync(requestSettings);
    public bool HasWriteRight(Right right) => _hasWriteRight(right);
}
