/*
 * Turns optional delegates into an IFeeCodeViewCommand. Each supplied argument handles its own
 * operation, and each null one falls back to the matching member of an empty nested class, which
 * compiles only because the interface gives those members default bodies.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Module.Views.Settings.FeeCode;

public class FeeCodeViewCommand : IFeeCodeViewCommand
{
    private readonly Func<Task> _viewReadyAsync;
    private readonly Func<Right, Task<bool>> _hasWriteRightAsync;
    private readonly Func<Domain.Entities.FeeCode, Task> _saveAsync;
    private readonly Func<List<Domain.Entities.FeeCode>, Task> _deleteAsync;
    private readonly Func<Task<HashSet<Guid>>> _deleteUnusedFeeCodesAsync;

    /// <summary>
    /// Field initializers run before the constructor body, so this instance already exists when the
    /// fallbacks below read it.
    /// </summary>
    private readonly IFeeCodeViewCommand _impl = new DefaultImplementation();

    public FeeCodeViewCommand(
        Func<Task>? viewReadyAsync = null,
        Func<Right, Task<bool>>? hasWriteRightAsync = null,
        Func<Domain.Entities.FeeCode, Task>? saveAsync = null,
        Func<List<Domain.Entities.FeeCode>, Task>? deleteAsync = null,
        Func<Task<HashSet<Guid>>>? deleteUnusedFeeCodesAsync = null)
    {
        // Fallbacks are bound once here, so each public method only invokes its stored delegate.
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        _hasWriteRightAsync = hasWriteRightAsync ?? _impl.HasWriteRightAsync;
        _saveAsync = saveAsync ?? _impl.SaveAsync;
        _deleteAsync = deleteAsync ?? _impl.DeleteAsync;
        _deleteUnusedFeeCodesAsync = deleteUnusedFeeCodesAsync ?? _impl.DeleteUnusedFeeCodesAsync;
    }

    public Task ViewReadyAsync() => _viewReadyAsync();

    public Task<bool> HasWriteRightAsync(Right right) => _hasWriteRightAsync(right);

    public Task SaveAsync(Domain.Entities.FeeCode feeCode) => _saveAsync(feeCode);

    public Task DeleteAsync(List<Domain.Entities.FeeCode> codes) => _deleteAsync(codes);

    public Task<HashSet<Guid>> DeleteUnusedFeeCodesAsync() => _deleteUnusedFeeCodesAsync();

    /// <summary>
    /// It declares no members, so every call routed here runs the interface's own default
    /// implementation.
    /// </summary>
    private class DefaultImplementation : IFeeCodeViewCommand;
}
