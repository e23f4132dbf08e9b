/*
 * MediatR request with a user id, a count and a flag, returning ProjectRecentOpen items.
 */
using MediatR;
using Misazo.MeldeVan.Domain.Entities;
using System.Collections.Generic;

namespace Misazo.MeldeVan.Application.Project.Query;

public record GetLastOpenedProjects(
    System.Guid UserId,
    int Take,
    bool CheckRight) : IRequest<List<ProjectRecentOpen>>;
