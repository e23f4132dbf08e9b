/*
 * Declares a parameterless MediatR request answered with a list of ResourceBank entities.
 */
using MediatR;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Resource.Query;

public record GetImportingResourceBanks : IRequest<List<ResourceBank>>;
