/*
 * Makes sure the four built-in roles exist under their fixed IDs. It loads whichever of them are
 * stored and builds any missing one with an empty name and preset read and write rights. It then
 * tracks all four and saves them in one call. Rows that already exist are tracked as loaded, and
 * their names and rights are not reset here.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.User.Command
{
    public record ValidatePredefinedRoles() : IRequest { }


    public class ValidatePredefinedRolesHandler : IRequestHandler<ValidatePredefinedRoles>
    {
        private readonly IApplicationDbContext _db;

        public ValidatePredefinedRolesHandler(IApplicationDbContext db)
        {
            _db = db;
        }

        public async Task Handle(ValidatePredefinedRoles request, CancellationToken cancel)
        {
            var predefinedRoles = new Guid[] { Domain.Entities.Role.AdminRoleId, Domain.Entities.Role.ProjectRoleId,
                    Domain.Entities.Role.CreateProjectRoleId, Domain.Entities.Role.ViewAllProjectsRoleId };

            // One query fetches all four roles at once. Each FirstOrDefault below falls back to a
            // new role only when its ID was not found.
            var roles = await _db.Role.Where(c => predefinedRoles.Contains(c.Id)).ToListAsync(cancel).ConfigureAwait(false);

            var adminRole = roles.FirstOrDefault(c => c.Id == Domain.Entities.Role.AdminRoleId) ?? new Domain.Entities.Role()
                {
                    Id = Domain.Entities.Role.AdminRoleId,
                    Name = string.Empty,
                    ReadRight = Domain.Entities.Role.AdminRight,
                    WriteRight = Domain.Entities.Role.AdminRight
                };

            // Of the four, only the project role is created with IsProjectRole set.
            var projectRole = roles.FirstOrDefault(c => c.Id == Domain.Entities.Role.ProjectRoleId) ?? new Domain.Entities.Role()
                {
                    Id = Domain.Entities.Role.ProjectRoleId,
                    Name = string.Empty,
                    ReadRight = (long)Domain.Entities.Role.ProjectRight,
                    WriteRight = (long)Domain.Entities.Role.ProjectRight,
                    IsProjectRole = true
                };

            var createProjectRole = roles.FirstOrDefault(c => c.Id == Domain.Entities.Role.CreateProjectRoleId) ?? new Domain.Entities.Role()
                {
                    Id = Domain.Entities.Role.CreateProjectRoleId,
                    Name = string.Empty,
                    ReadRight = 2251799813685248L,
                    WriteRight = 2251799813685248L
                };

            var vapRole = roles.FirstOrDefault(c => c.Id == Domain.Entities.Role.ViewAllProjectsRoleId) ?? new Domain.Entities.Role()
                {
                    Id = Domain.Entities.Role.ViewAllProjectsRoleId,
                    Name = string.Empty,
                    ReadRight = 9007199254740992L,
                    WriteRight = 9007199254740992L
                };

            // Found and new roles are tracked alike, so the single SaveChangesAsync call below
            // inserts any that were missing.
            _db.Track(adminRole);
            _db.Track(projectRole);
            _db.Track(createProjectRole);
            _db.Track(vapRole);

            await _db.SaveChangesAsync(cancel).ConfigureAwait(false);
        }
    }
}
