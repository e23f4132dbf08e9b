/*
 * Declares the commands a time-work view can send; each defaults to an already completed task, so
 * an implementation overrides only the ones it needs.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.TimeWork;

[DelegatingContractImplementation]
public interface ITimeWorkViewCommand : ICommand
{
    Task ViewReadyAsync() => Task.CompletedTask;

    Task SaveTimeworkAsync(Timework timework) => Task.CompletedTask;

    Task FilterChangedAsync() => Task.CompletedTask;

    Task PrintAsync() => Task.CompletedTask;
}
