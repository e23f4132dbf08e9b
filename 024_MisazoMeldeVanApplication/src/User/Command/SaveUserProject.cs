/*
 * Syncs one user's role rows for one project with a requested set of role keys. Existing rows are
 * loaded, rows whose role is no longer requested are marked deleted, and new rows are added for
 * keys not yet stored. The code keeps a row for the user and project even when no role is left,
 * using a role-less row for that. Deletions are soft deletes, and everything else is tracked and
 * saved in the same transaction.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.User.Command
{
    public record SaveUserProject(Domain.Entities.User User, Guid[] RoleKeys, Guid ProjectId) : IRequest {}

    public class SaveUserProjectHandler : IRequestHandler<SaveUserProject>
    {
        private readonly IApplicationDbContext _db;

        public SaveUserProjectHandler(IApplicationDbContext db)
        {
            _db = db;
        }

        public async Task Handle(SaveUserProject request, CancellationToken cancel)
        {
            var ups = await _db.UserProject.Where(p => p.UserId == request.User.Id && p.ProjectId == request.ProjectId).ToListAsync(cancel).ConfigureAwait(false);

            // A null RoleKeys deletes every row that carries a role. Rows with no RoleId are never
            // deleted here.
            foreach (var tb in ups.Where(p => p.RoleId.HasValue && (request.RoleKeys is null || !request.RoleKeys.Contains(p.RoleId.Value))))
            {
                tb.MarkAsDeleted();
            }

            if (request.RoleKeys is not null)
            {
                // Keys the user already holds through User.RoleIds get no project row. Example:
                // with stored roles A and B, RoleKeys [B, C] and RoleIds containing C, A is
                // deleted, B stays and nothing is added.
                foreach (var rk in request.RoleKeys.Where(p => ups.All(q => q.RoleId != p) && (request.User.RoleIds is null || !request.User.RoleIds.Contains(p))))
                {
                    ups.Add(new UserProject()
                    {
                        Id = Guid.CreateVersion7(),
                        UserId = request.User.Id,
                        ProjectId = request.ProjectId,
                        RoleId = rk
                    });
                }
            }

            // if none has roleId for user, add one without to know that user has access to project at least so the start dialog can show it
            if (ups.All(p => p.ChangeTracker.State == Misazo.MeldeVan.Common.ObjectState.Deleted))
            {
                var rs = ups.FirstOrDefault();
                if (rs is not null)
                {
                    // The first row is reused as the role-less access row. AcceptChanges(false) is
                    // called on it before its RoleId is cleared.
                    rs.AcceptChanges(false);
                    rs.RoleId = null;
                }
            }

            // Reached only when no row existed and no key was added. For example, RoleKeys is null
            // or empty, or every key is already held through User.RoleIds, for a user with no
            // stored rows.
            if (ups.Count == 0) // no roles for project, add one without
            {
                ups.Add(new UserProject()
                {
                    Id = Guid.CreateVersion7(),
                    UserId = request.User.Id,
                    ProjectId = request.ProjectId
                });
            }

            // Deleted IDs are collected before the transaction. Deleted rows are left out of
            // Track, so they are handled by the soft delete alone.
            var deleteKeys = ups.Where(p => p.ChangeTracker.State == Misazo.MeldeVan.Common.ObjectState.Deleted).Select(p => p.Id).ToArray();

            await _db.ExecuteInTransactionAsync(async () =>
            {
                if (deleteKeys.Length > 0)
                {
                    await _db.SoftDeleteAsync<UserProject>(p => deleteKeys.Contains(p.Id), cancel).ConfigureAwait(false);
                }
                _db.Track(ups.Where(p => p.ChangeTracker.State != Misazo.MeldeVan.Common.ObjectState.Deleted));
                await _db.SaveChangesAsync(cancel).ConfigureAwait(false);
            }).ConfigureAwait(false);
        }
    }
}
