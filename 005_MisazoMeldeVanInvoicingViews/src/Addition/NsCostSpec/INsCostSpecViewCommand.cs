/*
 * Declares the command contract for the cost-spec addition view; both operations default to
 * returning an already completed task, so an implementer may supply either, both or neither.
 */
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Invoicing.Views.Addition.NsCostSpec
{
    using Text = Misazo.MeldeVan.Domain.Entities.Text;
    [DelegatingContractImplementation]
    public partial interface INsCostSpecViewCommand: ICommand
    {
        public Task AdditionChangedAsync(Misazo.MeldeVan.Domain.Entities.Addition? addition)
        {
            return Task.CompletedTask;
        }

        public Task SaveTextAsync(Text text)
        {
            return Task.CompletedTask;
        }
    }
}
