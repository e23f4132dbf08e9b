/*
 * Request with no parameters for the full list of roles.
 */
using OneOf;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.User.Query;

public record GetRoles : IRequest<List<Role>>;
