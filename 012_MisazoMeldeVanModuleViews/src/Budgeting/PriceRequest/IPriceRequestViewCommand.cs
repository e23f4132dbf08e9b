/*
 * Contract a price request view calls to ask for its data; by default ViewReadyAsync completes at
 * once.
 */
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.Budgeting.PriceRequest
{
    [DelegatingContractImplementation]
    public interface IPriceRequestViewCommand : ICommand
    {
        Task ViewReadyAsync() => Task.CompletedTask;
    }
}
