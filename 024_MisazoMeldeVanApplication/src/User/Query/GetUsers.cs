/*
 * Loads user lists from the database. GetUsers limits results to the tenant of the injected IUser,
 * applies an optional caller predicate, can include role assignments, and sorts by username.
 * GetUsersByPermission takes the tenant explicitly. It returns users who hold the admin role,
 * users with any role whose read rights overlap a fixed mask, and users with a role on the given
 * project whose read rights share a bit with the requested ReadRight.
 */
using System.Linq.Expressions;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Expressions;

namespace Misazo.MeldeVan.Application.User.Query;

/// <summary>
/// Get users from the account services.
/// </summary>
/// <param name="Predicate">Filter query result.</param>
public record GetUsers(Expression<Func<Domain.Entities.User, bool>>? Predicate = null) : IRequest<List<Domain.Entities.User>>
{
    /// <summary>
    /// Filter query result with predicate.
    /// </summary>
    public Expression<Func<Domain.Entities.User, bool>>? Predicate { get; init; } = Predicate;
    /// <summary>
    /// Include user role in query result.
    /// </summary>
    public bool IncludeUserRole { get; init; }
}

public class GetUsersHandler : IRequestHandler<GetUsers, List<Domain.Entities.User>>
{
    private readonly IApplicationDbContext db;
    private readonly IUser user;

    public GetUsersHandler(IApplicationDbContext db, IUser user)
    {
        this.db = db;
        this.user = user;
    }

    public async Task<List<Domain.Entities.User>> Handle(GetUsers request, CancellationToken cancel)
    {
        // The tenant filter is always applied. A null Predicate falls back to
        // PredicateBuilder.True so the second Where never receives null.
        IQueryable<Domain.Entities.User> q = db.User.Where(c => c.TenantId == user.TenantId)
                                                    .Where(request.Predicate ?? PredicateBuilder.True<Domain.Entities.User>());

        if (request.IncludeUserRole is true)
        {
            q = q.Include(c => c.UserRole);
        }

        // Sorting by username runs in the database query, after the optional Include.
        return await q.OrderBy(c => c.Username)
                      .ToListAsync(cancel)
                      .ConfigureAwait(false);
    }
}

/// <summary>
/// ReadRight is treated as a bit set: a project role qualifies if it shares at least one bit with
/// it.
/// </summary>
public record GetUsersByPermission(
    Guid TenantId,
    Guid ProjectId,
    long ReadRight): IRequest<List<Domain.Entities.User>>;

public class GetUsersByPermissionHandler : IRequestHandler<GetUsersByPermission, List<Domain.Entities.User>>
{
    private readonly IApplicationDbContext db;
    public GetUsersByPermissionHandler(IApplicationDbContext db) => this.db = db;

    public Task<List<Domain.Entities.User>> Handle(GetUsersByPermission request,
                                                          CancellationToken cancel)
    {
        // Mask tested against every role assigned to the user, with any overlap qualifying the
        // user regardless of ProjectId.
        long allProjects = 9007199254740992;
        // Both checks use bitwise AND. For example, a request ReadRight of 6 matches a project
        // role with ReadRight 2 (6 & 2 = 2) but not one with ReadRight 1 (6 & 1 = 0). Results are
        // unordered, and the query task is returned without awaiting.
        return db.User.Where(p => p.TenantId == request.TenantId && (
                                        p.UserRole.Any(p => p.RoleId == Role.AdminRoleId || 
                                                          (p.Role.ReadRight & allProjects) != 0) ||
                                        p.UserProject.Any(w => w.ProjectId == request.ProjectId &&
                                                             (w.Role.ReadRight & request.ReadRight) != 0)))
                                  .ToListAsync(cancel);
    }
}
