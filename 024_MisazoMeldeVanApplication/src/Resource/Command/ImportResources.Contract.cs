using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Application.Resource.Command;

/// <summary>
/// Identifiers name the properties that form the match key. MappedProperties name the fields copied
/// onto matched resources. Add, Update and Delete switch the individual steps.
/// </summary>
public record ImportResources(
    string[] Identifiers,
    string[] MappedProperties,
    ResourceGroup Group,
    Domain.Entities.Resource[] Resources,
    bool Add,
    bool Update,
    bool Delete
) : IRequest<bool>;
