/*
 * Builds a description service for one budget and work code pair.
 */
namespace Misazo.MeldeVan.Application.Common.Interfaces;

public interface IDescriptionServiceFactory
{
    IDescriptionService Create(Domain.Entities.Budget budget, Domain.Entities.WorkCode workCode);
}
