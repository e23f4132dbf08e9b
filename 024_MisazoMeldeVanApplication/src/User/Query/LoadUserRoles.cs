/*
 * Fills RoleIds and UserProject in place on the supplied user entities and returns nothing. When
 * Users is set it wins over User. With Roles also given, each user first gets global roles: its
 * UserRole rows plus every role flagged ApplyToAllUsers. Project rows are then grouped per
 * project, and these global roles are merged into each project's role list, so the global step
 * must run first.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.User.Query
{
    public class LoadUserRoles : IRequest
    {
        public List<Domain.Entities.User> Users { get; init; }
        public List<Role> Roles { get; init; }
        public Domain.Entities.User User { get; init; }
    }

    public class LoadUserRolesHandler : IRequestHandler<LoadUserRoles>
    {
        private IApplicationDbContext db;

        public LoadUserRolesHandler(IApplicationDbContext db)
        {
            this.db = db;
        }

        public async Task Handle(LoadUserRoles request, CancellationToken cancel)
        {
            if (request.Users != null)
            {
                if (request.Roles != null)
                {
                    // User roles that appear in all projects
                    List<UserRole> userRoles = await db.UserRole.ToListAsync(cancel).ConfigureAwait(false);
                    List<Guid> roleIds = request.Roles.Where(p => p.ApplyToAllUsers).Select(p => p.Id).ToList();
                    foreach (Domain.Entities.User user in request.Users)
                    {
                        // For example, a user with UserRole A and a flagged role B gets RoleIds
                        // {A, B}, and B is added for every user in the list.
                        user.RoleIds = userRoles.Where(q => q.UserId == user.Id).Select(q => q.RoleId).Concat(roleIds).Distinct().ToArray();
                    }
                }
                // User roles tied to a specific project
                List<UserProject> ups = await db.UserProject.ToListAsync(cancel).ConfigureAwait(false);
                foreach (Domain.Entities.User user in request.Users)
                {
                    LoadProjectRoles(user, ups.FindAll(q => q.UserId == user.Id));
                }
            }
            else if (request.User != null)
            {
                // Only this user's rows are read, and RoleIds is not recomputed, so whatever
                // RoleIds the entity already holds is merged into each project.
                List<UserProject> ups = await db.UserProject.Where(p => p.UserId == request.User.Id).ToListAsync(cancel).ConfigureAwait(false);
                LoadProjectRoles(request.User, ups);
            }
        }

        /// <summary>
        /// Replaces user.UserProject with one entry per project. For example, rows (P1, r1), (P1,
        /// no role) and (P2, r2) become P1 with {r1} and P2 with {r2}, and each list also gets the
        /// user's RoleIds when those are set.
        /// </summary>
        static void LoadProjectRoles(Domain.Entities.User user, IEnumerable<UserProject> ups)
        {
            user.UserProject = ups.GroupBy(q => q.ProjectId).Select(q =>
            {
                // The first row of each group is kept and its RoleIds overwritten; the other rows
                // for that project are dropped.
                var p = q.First();
                p.RoleIds = q.Where(w => w.RoleId.HasValue).Select(w => w.RoleId.Value).ToArray();
                if (user.RoleIds != null)
                {
                    p.RoleIds = p.RoleIds.Concat(user.RoleIds).Distinct().ToArray();
                }
                return p;
            }).ToList();
        }
    }
}
