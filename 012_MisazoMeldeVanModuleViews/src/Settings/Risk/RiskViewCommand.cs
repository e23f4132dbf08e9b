/*
 * Turns optional delegates into an IRiskViewCommand, so a presenter can hand over only the
 * operations it implements. Each member left null falls back to the interface's default body,
 * reached through the empty nested class. The fallback is chosen once in the constructor, so every
 * call afterwards is a plain delegate invocation.
 */
using System;
using Misazo.MeldeVan.Application.Budget.Command;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.Common.Interfaces;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.Settings.Risk;

/// <summary>
/// Each member runs the delegate passed for it, or the contract's default body when none is passed.
/// </summary>
public class RiskViewCommand : IRiskViewCommand
{
    /// <summary>
    /// An empty class that implements the interface, which works only because every member has a
    /// default body. It exists only to give the constructor those bodies as method groups.
    /// </summary>
    private class DefaultImplementation : IRiskViewCommand { }
    private readonly IRiskViewCommand _impl = new DefaultImplementation();

    private readonly Func<Task> _viewReadyAsync;
    private readonly Func<Right, bool> _hasWriteRight;
    private readonly Func<Task> _saveAsync;
    private readonly Func<Task> _deleteAsync;

    public RiskViewCommand(
        Func<Task>? viewReadyAsync = null,
        Func<Right, bool>? hasWriteRight = null,
        Func<Task>? saveAsync = null,
        Func<Task>? deleteAsync = null)
    {
        // `_impl` is already assigned here, because field initializers run before the constructor
        // body.
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        _hasWriteRight = hasWriteRight ?? _impl.HasWriteRight;
        _saveAsync = saveAsync ?? _impl.SaveAsync;
        _deleteAsync = deleteAsync ?? _impl.DeleteAsync;
    }

    public Task ViewReadyAsync() => _viewReadyAsync();
    public bool HasWriteRight(Right right) => _hasWriteRight(right);
    /// <summary>
    /// Save and delete take no arguments, so the delegates behind them must reach the data through
    /// their own closures.
    /// </summary>
    public Task SaveAsync() => _saveAsync();
    public Task DeleteAsync() => _deleteAsync();
}
