/*
 * Declares what a prognosis view can ask for: loading prognoses, printing a list of them, saving
 * one, and getting a budget comparer. Each member has a default body that returns an empty result
 * or a completed task.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Invoicing.Views.Prognosis;

[DelegatingContractImplementation]
public interface IPrognosisViewCommand : ICommand
{
    public Task<List<Domain.Custom.Prognosis>> GetPrognosisAsync()
    {
        return Task.FromResult(new List<Domain.Custom.Prognosis>());
    }

    public Task PrintPrognosisAsync(List<Domain.Custom.Prognosis> list)
    {
        return Task.CompletedTask;
    }

    public Task SavePrognosisAsync(Domain.Custom.Prognosis prognosis)
    {
        return Task.CompletedTask;
    }

    public Task<BudgetComparer> GetBudgetComparerAsync()
    {
        // The default comparer is built over an empty PostNrSchema list, so callers get an
        // instance and not null.
        return Task.FromResult(new BudgetComparer(new List<PostNrSchema>()));
    }
}
