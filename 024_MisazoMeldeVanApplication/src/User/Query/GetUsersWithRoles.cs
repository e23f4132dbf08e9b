/*
 * Loads active users with their global roles through the GetUsers handler, then reads the
 * UserProject rows of one project. For each user it sets Selected and RoleIds in place on the
 * returned entities.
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
    public record GetUsersWithRoles(Guid ProjectId) : IRequest<List<Domain.Entities.User>>;

    public class GetUsersWithRolesHandler : IRequestHandler<GetUsersWithRoles, List<Domain.Entities.User>>
    {
        private IApplicationDbContext db;
        private IRequestHandler<GetUsers, List<Domain.Entities.User>> getUsersHandler;

        public GetUsersWithRolesHandler(IApplicationDbContext db, IRequestHandler<GetUsers, List<Domain.Entities.User>> getUsersHandler)
        {
            this.db = db;
            this.getUsersHandler = getUsersHandler;
        }

        public async Task<List<Domain.Entities.User>> Handle(GetUsersWithRoles request, CancellationToken cancel)
        {
            List<Domain.Entities.User> users = await getUsersHandler.Handle(new GetUsers(c => c.IsActive) { IncludeUserRole = true }, cancel).ConfigureAwait(false);
            List<UserProject> ups = await db.UserProject.Where(p => p.ProjectId == request.ProjectId).ToListAsync(cancel).ConfigureAwait(false);
            foreach (Domain.Entities.User user in users)
            {
                var userProjects = ups.FindAll(w => w.UserId == user.Id);
                // A user counts as selected for the project when they are a MeldeVan admin or have
                // at least one UserProject row in it, even a row without a role.
                user.Selected = user.IsMeldeVanAdmin || userProjects.Count != 0;
                // Global roles and project roles are merged without duplicates; for example, user
                // roles {A, B} plus project rows with roles B and null give {A, B}.
                user.RoleIds = user.UserRole.Select(w => w.RoleId)
                    .Concat(userProjects.Where(w => w.RoleId.HasValue).Select(w => w.RoleId.Value)).Distinct().ToArray();
            }
            return users;
        }
    }

}
