/*
 * Declares the commands a risk settings view can issue. Each default body does nothing, and
 * HasWriteRight answers false for every right unless it is overridden.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.Settings.Risk;

[DelegatingContractImplementation]
public partial interface IRiskViewCommand : ICommand
{
    public Task ViewReadyAsync() => Task.CompletedTask;

    public bool HasWriteRight(Right right) => false;

    public Task SaveAsync() => Task.CompletedTask;

    public Task DeleteAsync() => Task.CompletedTask;
}
