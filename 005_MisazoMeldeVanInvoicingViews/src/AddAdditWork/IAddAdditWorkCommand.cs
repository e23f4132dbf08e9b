/*
 * Command contract the view calls to fetch additions. Its default body returns a completed task
 * with an empty list, so an implementer that does not override it yields no rows.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Invoicing.Views.AddAdditWork;

[DelegatingContractImplementation]
public interface IAddAdditWorkCommand : ICommand
{
    Task<List<Domain.Entities.Addition>> GetAdditionsAsync() => Task.FromResult(new List<Domain.Entities.Addition>());
}
