using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.ResourceBank.Views.AddBank;

/// <summary>
/// Commands of the resource bank dialog. Each default does nothing, so AddBankViewCommand falls back
/// to these bodies for any delegate it is not given.
/// </summary>
public interface IAddBankViewCommand : ICommand
{
    Task ViewReadyAsync() => Task.CompletedTask;

    Task SaveResourceGroupBankRelationAsync(Domain.Entities.ResourceBank resourceBank, Domain.Entities.ResourceGroup group) => Task.CompletedTask;

    void BankChanged(Domain.Entities.ResourceBank resourceBank) { }

    Task DeleteResourceBanksAsync(List<Domain.Entities.ResourceBank> resourceBanks) => Task.CompletedTask;

    bool IsDoubleName(Domain.Entities.ResourceBank resourceBank) => false;

    Task SaveResourceBankAsync(Domain.Entities.ResourceBank resourceBank) => Task.CompletedTask;
}
