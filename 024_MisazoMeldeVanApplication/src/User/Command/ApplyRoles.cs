/*
 * Rewrites a user's role assignments in one project as one UserProject row per role. Existing rows
 * are reused in order, and new rows are appended when more roles are requested than rows exist.
 * Every row is then written inside a single transaction: rows marked Deleted are removed and the
 * rest are saved.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.Threading.Tasks;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Common.Extensions;

namespace Misazo.MeldeVan.Application.User.Command
{
    public record ApplyRoles(Guid UserId, Guid ProjectId, Guid[] RoleIds) : IRequest { }

    public class ApplyRolesHandler : IRequestHandler<ApplyRoles>
    {
        IApplicationDbContext _db;

        public ApplyRolesHandler(IApplicationDbContext db)
        {
            _db = db;
        }

        public async Task Handle(ApplyRoles request, CancellationToken cancel)
        {
            var ups = await _db.UserProject
                .Where(p => p.UserId == request.UserId && p.ProjectId == request.ProjectId)
                .ToListAsync(cancel).ConfigureAwait(false);

            ups.AcceptChanges(false);
            // When no roles are requested, the first existing row is kept but its role is cleared,
            // so the user stays attached to the project without a role.
            if (request.RoleIds.Length == 0 && ups.Count > 0)
            {
                ups[0].RoleId = null;
                ups[0].ChangeTracker.State = ObjectState.Modified;
            }
            for (int i = 0; i < request.RoleIds.Length; i++)
            {
                // Example: with two existing rows and three role ids, rows 0 and 1 are reused and
                // a new row is appended for the third id.
                if (ups.Count == i)
                {
                    ups.Add(new UserProject { Id = Guid.CreateVersion7(), UserId = request.UserId, ProjectId = request.ProjectId });
                }
                else
                {
                    ups[i].ChangeTracker.State = ObjectState.Modified;
                }
                ups[i].RoleId = request.RoleIds[i];
            }
            await _db.ExecuteInTransactionAsync(async () =>
            {
                foreach (UserProject item in ups)
                {
                    // The loop above does not change rows at or past RoleIds.Length, and only a
                    // Deleted state removes a row here.
                    if (item.ChangeTracker.State == ObjectState.Deleted)
                    {
                        await _db.UserProject.Where(w => w.Id == item.Id).ExecuteDeleteAsync(cancel).ConfigureAwait(false);
                    }
                    else
                    {
                        // SaveChanges runs once per row, all inside the same transaction.
                        _db.Track(item);
                        await _db.SaveChangesAsync(cancel).ConfigureAwait(false);
                    }
                }
            }).ConfigureAwait(false);
        }
    }
}
