/*
 * Builds a role filter from the request, loads the read and write rights of the matching roles in
 * one query, and merges them into a single UserPermission. When ProjectPermission is set, only
 * roles linked to the user through a project assignment count. Otherwise, roles that apply to all
 * users or that are assigned to the user count. If a ProjectId is also given, the user's roles on
 * that project count too. Both totals start at zero, so a user with no matching roles gets zero
 * read and zero write rights.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using OneOf;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Expressions;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.User.Query;

/// <summary>
/// Get the accumulated user permissions for the specified project.
/// </summary>
public class GetUserPermissionHandler : IRequestHandler<GetUserPermission, UserPermission>
{
    private readonly IApplicationDbContext db;
    public GetUserPermissionHandler(IApplicationDbContext db) => this.db = db;

    public async Task<UserPermission> Handle(GetUserPermission request,
                                                             CancellationToken cancel)
    {
        long readRight = 0;
        long writeRight = 0;

        var predicate = PredicateBuilder.New<Role>();

        if (request.ProjectPermission)
        {
            predicate = predicate.And(p => p.UserProject.Any(w => w.UserId == request.UserId));
        }
        else
        {
            predicate = predicate.And(p => p.ApplyToAllUsers || p.UserRole.Any(w => w.UserId == request.UserId));

            if (request.ProjectId is not null)
            {
                // Or is applied after the And, so a role on the given project widens the matched
                // set rather than narrowing it.
                predicate = predicate.Or(p=> p.UserProject.Any(w => w.UserId == request.UserId &&
                                                                    w.ProjectId == request.ProjectId));
            }
        }

        // Only the two right columns are selected, so whole Role rows are not loaded.
        var roles = await db.Role.Where(predicate)
                                 .Select(c => new
                                 {
                                     c.ReadRight,
                                     c.WriteRight
                                 })
                                 .ToListAsync(cancel)
                                 .ConfigureAwait(false);

        // The rights of every matched role are folded into the running totals through AddFlag.
        foreach (var role in roles)
        {
            readRight = readRight.AddFlag(role.ReadRight);
            writeRight = writeRight.AddFlag(role.WriteRight);
        }
        return new UserPermission(readRight, writeRight);
    }
}
