/*
 * Wraps the presenter's callbacks in an object that the view calls through
 * ISettingsCostGroupViewCommand. A constructor argument left null falls back to the interface's
 * default body, reached through DefaultImplementation. A command built with no arguments therefore
 * completes its tasks at once and answers false to both queries.
 */
namespace Misazo.MeldeVan.Module.Views.Settings.CostGroup;

using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Generator;

[DelegatingContractImplementation]
public interface ISettingsCostGroupViewCommand : ICommand
{
    Task ViewReadyAsync() => Task.CompletedTask;
    bool HasWriteRight(Right right) => false;
    Task SaveAsync() => Task.CompletedTask;
    Task DeleteAsync() => Task.CompletedTask;
    bool CodeExists(string code) => false;
}

public class SettingsCostGroupViewCommand : ISettingsCostGroupViewCommand
{
    private readonly Func<Task> _viewReadyAsync;
    private readonly Func<Right, bool> _hasWriteRight;
    private readonly Func<Task> _saveAsync;
    private readonly Func<Task> _deleteAsync;
    private readonly Func<string, bool> _codeExists;
    /// <summary>
    /// Field initializers run before the constructor body, so this instance already exists when the
    /// fallbacks below bind its methods.
    /// </summary>
    private readonly ISettingsCostGroupViewCommand _impl = new DefaultImplementation();

    public SettingsCostGroupViewCommand(
            Func<Task>? viewReadyAsync = null,
            Func<Right, bool>? hasWriteRight = null,
            Func<Task>? saveAsync = null,
            Func<Task>? deleteAsync = null,
            Func<string, bool>? codeExists = null)
    {
        // The null-coalescing picks either the supplied delegate or a delegate bound to the
        // default interface method.
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        _hasWriteRight = hasWriteRight ?? _impl.HasWriteRight;
        _saveAsync = saveAsync ?? _impl.SaveAsync;
        _deleteAsync = deleteAsync ?? _impl.DeleteAsync;
        _codeExists = codeExists ?? _impl.CodeExists;
    }

    public Task ViewReadyAsync() => _viewReadyAsync();
    public bool HasWriteRight(Right right) => _hasWriteRight(right);
    public Task SaveAsync() => _saveAsync();
    public Task DeleteAsync() => _deleteAsync();
    public bool CodeExists(string code) => _codeExists(code);

    /// <summary>
    /// Declares no members, so every call through the interface reaches the interface's default
    /// bodies.
    /// </summary>
    private class DefaultImplementation : ISettingsCostGroupViewCommand
    {
    }
}
