/*
 * Declares the command surface the regular-addition view calls to load contract standards, react
 * to a new addition, save texts, groups and standards, and run in-use checks. Each member has a
 * default body that does nothing, returns an empty list or false, or returns an empty prefix.
 * RegularPresenter builds a RegularViewCommand from its own private methods in this member order.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Invoicing.Views.Addition.Regular;

using Text = Misazo.MeldeVan.Domain.Entities.Text;

[DelegatingContractImplementation]
public interface IRegularViewCommand : ICommand
{
    Task<List<ContractStandard>> GetContractStandardsAsync() => Task.FromResult(new List<ContractStandard>());

    Task AdditionChangedAsync(Domain.Entities.Addition addition) => Task.CompletedTask;

    Task SaveTextAsync(Text text) => Task.CompletedTask;

    /// <summary>
    /// The default false means a view given no other implementation behaves as if addition groups
    /// are switched off.
    /// </summary>
    bool UseAdditionGroups() => false;

    Task SaveAdditionRegularAsync() => Task.CompletedTask;

    Task SaveAdditionGroupAsync(AdditionGroup group) => Task.CompletedTask;

    Task DeleteAdditionGroupAsync(AdditionGroup group) => Task.CompletedTask;

    Task<bool> IsGroupNameInUseAsync(string name) => Task.FromResult(false);

    Task<bool> IsGroupInUseAsync(AdditionGroup group, Domain.Entities.Addition addition) => Task.FromResult(false);

    Task SaveContractStandardAsync(ContractStandard contractStandard) => Task.CompletedTask;

    Task DeleteContractStandardAsync(ContractStandard contractStandard) => Task.CompletedTask;

    Task<bool> IsContractStandardInUseAsync(ContractStandard contractStandard, AdditionRegular additionRegular) => Task.FromResult(false);

    /// <summary>
    /// The default returns an empty string, so messages built from the prefix still have text after
    /// it.
    /// </summary>
    string GetMessagePrefix() => string.Empty;
}
