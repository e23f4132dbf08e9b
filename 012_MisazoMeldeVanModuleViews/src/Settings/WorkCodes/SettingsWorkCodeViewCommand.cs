/*
 * Routes every view-command member through a stored delegate, so callers can swap individual
 * actions without writing a full implementation. Each constructor argument left null falls back to
 * the matching member of the nested, empty DefaultImplementation, which relies on the interface's
 * own default member bodies.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Module.Views.Settings.WorkCodes;

public class SettingsWorkCodeViewCommand : ISettingsWorkCodeViewCommand
{
    private readonly Func<Task> _viewReadyAsync;
    private readonly Func<Right, bool> _hasWriteRight;
    private readonly Func<User, Task> _saveUserAsync;
    private readonly Func<List<Standard>, Task> _applyChangesAsync;

    /// <summary>
    /// Field initializers run before the constructor body, so this instance already exists when the
    /// null-coalescing fallbacks below bind to it.
    /// </summary>
    private readonly ISettingsWorkCodeViewCommand _impl = new DefaultImplementation();

    public SettingsWorkCodeViewCommand(
        Func<Task> viewReadyAsync = null,
        Func<Right, bool> hasWriteRight = null,
        Func<User, Task> saveUserAsync = null,
        Func<List<Standard>, Task> applyChangesAsync = null)
    {
        // Each delegate is bound once here, so every later call reuses the same target.
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        _hasWriteRight = hasWriteRight ?? _impl.HasWriteRight;
        _saveUserAsync = saveUserAsync ?? _impl.SaveUserAsync;
        _applyChangesAsync = applyChangesAsync ?? _impl.ApplyChangesAsync;
    }

    public Task ViewReadyAsync()
    {
        return _viewReadyAsync();
    }

    public bool HasWriteRight(Right right)
    {
        return _hasWriteRight(right);
    }

    public Task SaveUserAsync(User user)
    {
        return _saveUserAsync(user);
    }

    public Task ApplyChangesAsync(List<Standard> standards)
    {
        return _applyChangesAsync(standards);
    }

    private class DefaultImplementation : ISettingsWorkCodeViewCommand
    {
    }
}
