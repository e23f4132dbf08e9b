/*
 * Declares a request that carries a ResourceTree, a source Resource, a project id and a CopyCalc
 * flag, and is answered with a list of resources.
 */
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Resource.Command;

public record GetOrCreateResourcesForCalculations(
	ResourceTree ResourceTree,
	Domain.Entities.Resource Source,
	Guid ProjectId,
	bool CopyCalc) : IRequest<List<Domain.Entities.Resource>>
{
}
