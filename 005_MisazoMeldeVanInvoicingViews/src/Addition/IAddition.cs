/*
 * Contract for a component that takes an Addition entity asynchronously.
 */
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Invoicing.Views.Addition;

public interface IAddition
{
    Task SetAdditionAsync(Domain.Entities.Addition addition);
}
