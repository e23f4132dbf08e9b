/*
 * Declares a request carrying a ResourcePackage that returns a bool.
 */
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Resource.Command;

public record SavePackage(ResourcePackage Package) : IRequest<bool>
{
}
