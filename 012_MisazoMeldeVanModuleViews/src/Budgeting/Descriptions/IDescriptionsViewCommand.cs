/*
 * Defines the panel's calls to its presenter as default interface methods. A class implementing
 * the interface picks up the default body for every member it does not define, and those bodies
 * are reachable only through the interface type.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Module.Controls2;
using Misazo.MeldeVan.Module.Views.Budgeting.SubQuantities;
using Misazo.MeldeVan.Module.Views.Chat;
using Misazo.MeldeVan.Xml.Description;

namespace Misazo.MeldeVan.Module.Views.Budgeting.Descriptions;

/// <summary>
/// What the descriptions panel asks of its presenter, in the order the presenter passes the
/// delegates. Every member has a default body: nothing is saved, no permission is granted.
/// </summary>
[DelegatingContractImplementation]
public interface IDescriptionsViewCommand : ICommand
{
    public Task ViewReadyAsync() => Task.CompletedTask;

    /// <summary>
    /// default! yields null at runtime for this reference type; the view then treats the post as
    /// absent and disables writing.
    /// </summary>
    public Budget GetBudget() => default!;

    public Task<DescriptionTemplate> GetWorkCodeTextEditAsync() => Task.FromResult<DescriptionTemplate>(default!);

    public Task PopulateBudgetAsync(DescriptionTemplate template) => Task.CompletedTask;

    public Task BudgetChangedAsync(Budget budget) => Task.CompletedTask;

    public Task SaveInternalNotesAsync(string text) => Task.CompletedTask;

    public Task SaveDescriptionAsync(string rtf, string text) => Task.CompletedTask;

    public Task SaveExternalNotesAsync(string rtf, string text) => Task.CompletedTask;

    public string GetMessagePrefix() => string.Empty;

    /// <summary>
    /// With all five flags false, the view keeps both rich editors read-only and disables
    /// sub-quantity editing.
    /// </summary>
    public (bool UnitsWritePermission, bool CodeWritePermission, bool TextWritePermission, bool CodeCheckBoxWritePermission, bool CostWritePermission) GetWritePermission()
        => (false, false, false, false, false);

    public Task GenerateDescriptionAsync(Xml.Description.Models.Text text) => Task.CompletedTask;

    public Task<bool> ShouldInstallMissingStandardAsync() => Task.FromResult(false);

    /// <summary>
    /// Returning false keeps the view's edit and regenerate buttons disabled even when texts may be
    /// written.
    /// </summary>
    public Task<bool> AllowedRegenerateDescriptionAsync() => Task.FromResult(false);

    public Task ReloadProjectAsync() => Task.CompletedTask;

    public ISubQuantitiesView GetSubQuantitiesView() => default!;

    public DescriptionEditor GetDescriptionEditor() => default!;

    public IChatView GetChatView() => default!;
}
