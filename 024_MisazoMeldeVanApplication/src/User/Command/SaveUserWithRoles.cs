/*
 * Saves a user and syncs its stored role links with User.RoleIds inside one transaction. Links
 * that are no longer listed are soft-deleted and missing ones are added, followed by a single
 * save.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.User.Command
{
    public record SaveUserWithRoles(Domain.Entities.User User) : IRequest {}

    public class SaveUserWithRolesHandler : IRequestHandler<SaveUserWithRoles>
    {
        private readonly IApplicationDbContext _db;

        public SaveUserWithRolesHandler(IApplicationDbContext db)
        {
            _db = db;
        }

        public Task Handle(SaveUserWithRoles request, CancellationToken cancel)
        {
            return _db.ExecuteInTransactionAsync(async () =>
            {
                _db.Track(request.User);

                // Compares against the role IDs already stored for the user. A null RoleIds
                // soft-deletes all of them.
                var dbRoleIds = await _db.UserRole.Where(p => p.UserId == request.User.Id).Select(p => p.RoleId).ToListAsync(cancel).ConfigureAwait(false);

                var deleteRoleIds = dbRoleIds.Where(p => request.User.RoleIds is null || !request.User.RoleIds.Contains(p)).ToArray();

                if (deleteRoleIds.Length > 0)
                {
                    await _db.SoftDeleteAsync<UserRole>(p => p.UserId == request.User.Id && deleteRoleIds.Contains(p.RoleId), cancel).ConfigureAwait(false);
                }

                if (request.User.RoleIds is not null)
                {
                    var commonRoleIds = await _db.Role.Where(p => p.ApplyToAllUsers).Select(p => p.Id).ToListAsync(cancel).ConfigureAwait(false);

                    // Roles flagged ApplyToAllUsers get no link row, and IDs that are already
                    // stored are not added again. Example: with stored [A, B] and RoleIds [B, C,
                    // D], where D applies to all users, A is soft-deleted and only C is added.
                    var addRoleIds = request.User.RoleIds.Where(p => !dbRoleIds.Contains(p) && !commonRoleIds.Contains(p)).ToList();

                    addRoleIds.ForEach(p => _db.Track(new UserRole() { Id = Guid.CreateVersion7(), UserId = request.User.Id, RoleId = p }));
                }

                await _db.SaveChangesAsync(cancel).ConfigureAwait(false);
            });
        }
    }
}
