/*
 * Adapts the cost group view's five operations to delegates chosen at construction, so a caller
 * can supply only the callbacks it needs. Any delegate left null falls back to the matching member
 * of an empty nested class, which therefore uses the default bodies from ICostGroupViewCommand
 * itself, and each public method just invokes its stored delegate.
 */
using System;
using System.Threading.Tasks;

using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Module.Views.Budgeting.CostGroups;

public class CostGroupViewCommand :
    ICostGroupViewCommand
{
    private readonly Func<Task> _viewReadyAsync;
    private readonly Func<CostGroup, Task> _saveGroupAsync;
    private readonly Func<CostGroup, Task<bool>> _tryDeleteGroupAsync;
    private readonly Func<Guid?> _getProjectId;
    private readonly Func<Right, bool> _hasWriteRight;
    /// <summary>
    /// Set by an initializer so it exists before the constructor body reads it, and typed as the
    /// interface because default interface members can only be called through that type.
    /// </summary>
    private readonly ICostGroupViewCommand _impl = new DefaultImplementation();

    public CostGroupViewCommand(
        Func<Task>? viewReadyAsync = null,
        Func<CostGroup, Task>? saveGroupAsync = null,
        Func<CostGroup, Task<bool>>? tryDeleteGroupAsync = null,
        Func<Guid?>? getProjectId = null,
        Func<Right, bool>? hasWriteRight = null)
    {
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        _saveGroupAsync = saveGroupAsync ?? _impl.SaveGroupAsync;
        _tryDeleteGroupAsync = tryDeleteGroupAsync ?? _impl.TryDeleteGroupAsync;
        _getProjectId = getProjectId ?? _impl.GetProjectId;
        _hasWriteRight = hasWriteRight ?? _impl.HasWriteRight;
    }

    public Task ViewReadyAsync() => _viewReadyAsync();

    public Task SaveGroupAsync(CostGroup costGroup) => _saveGroupAsync(costGroup);

    public Task<bool> TryDeleteGroupAsync(CostGroup costGroup) => _tryDeleteGroupAsync(costGroup);

    public Guid? GetProjectId() => _getProjectId();

    public bool HasWriteRight(Right right) => _hasWriteRight(right);

    private class DefaultImplementation : ICostGroupViewCommand
    {
    }
}
