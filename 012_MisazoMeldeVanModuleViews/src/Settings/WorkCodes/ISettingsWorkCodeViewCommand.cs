/*
 * Declares the callbacks the work-code settings view invokes. The presenter builds a
 * SettingsWorkCodeViewCommand from four delegates given in the same order as these members.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.Settings.WorkCodes;

[DelegatingContractImplementation]
public interface ISettingsWorkCodeViewCommand : ICommand
{
    Task ViewReadyAsync() => Task.CompletedTask;

    bool HasWriteRight(Right right) => false;

    Task SaveUserAsync(User user) => Task.CompletedTask;

    Task ApplyChangesAsync(List<Standard> standards) => Task.CompletedTask;
}
