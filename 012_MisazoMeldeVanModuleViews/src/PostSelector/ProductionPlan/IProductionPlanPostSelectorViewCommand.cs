/*
 * Extends the post selector command with a view-ready hook whose default completes at once without
 * doing anything.
 */
using System.Threading.Tasks;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.PostSelector.ProductionPlan;

[DelegatingContractImplementation]
public interface IProductionPlanPostSelectorViewCommand : IPostSelectorViewCommand
{
    public Task ViewReadyAsync() => Task.CompletedTask;
}
