/*
 * Declares a MediatR query returning a resource list, taking an optional project Id.
 */
namespace Misazo.MeldeVan.Application.Resource.Query;

using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Abstractions.Data;
using MediatR;
using Microsoft.EntityFrameworkCore;

public record GetOfferResources(Guid? ProjectId) : IRequest<List<Resource>>;
