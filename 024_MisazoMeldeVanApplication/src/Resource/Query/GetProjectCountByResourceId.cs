/*
 * Declares a parameterless MediatR request answered with Guid-to-int counts.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Resource.Query;

public record GetProjectCountByResourceId : IRequest<Dictionary<Guid, int>>;
