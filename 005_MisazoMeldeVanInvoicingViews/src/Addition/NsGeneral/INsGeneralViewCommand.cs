/*
 * Declares a command contract whose members all have bodies that do nothing. The task members
 * complete at once, the yes/no queries answer false, and the message prefix is an empty string, so
 * an implementer overrides only the members it needs.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Invoicing.Views.Addition.NsGeneral;

using Entities = Misazo.MeldeVan.Domain.Entities;
using Text = Misazo.MeldeVan.Domain.Entities.Text;

[DelegatingContractImplementation]
public interface INsGeneralViewCommand : ICommand
{
    public Task AdditionChangedAsync(Entities.Addition addition) => Task.CompletedTask;
    public Task SaveTextAsync(Text text) => Task.CompletedTask;
    public Task SaveAdditionNsAsync() => Task.CompletedTask;
    public bool UseAdditionGroups() => false;
    public Task SaveAdditionGroupAsync(AdditionGroup additionGroup) => Task.CompletedTask;
    public Task DeleteAdditionGroupAsync(AdditionGroup additionGroup) => Task.CompletedTask;
    /// <summary>
    /// With this default, a caller checking a group name for a clash never sees one unless an
    /// implementer overrides it.
    /// </summary>
    public Task<bool> IsGroupNameInUseAsync(string name) => Task.FromResult(false);
    public Task<bool> IsGroupInUseAsync(AdditionGroup additionGroup, Entities.Addition addition) => Task.FromResult(false);
    public string GetMessagePrefix() => string.Empty;
}
