/*
 * Saves a batch of roles in one transaction. Roles marked deleted are soft-deleted, and the rest
 * get IDs if they are new and are then saved. The handler returns the rows affected by the soft
 * delete plus those from SaveChangesAsync.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.User.Command
{
    public record SaveRoles(List<Role> Roles) : IRequest<int> { }


    public class SaveRolesHandler : IRequestHandler<SaveRoles, int>
    {
        private IApplicationDbContext _db;

        public SaveRolesHandler(IApplicationDbContext db)
        {
            _db = db;
        }

        public async Task<int> Handle(SaveRoles request, CancellationToken cancel)
        {
            var updated = 0;
            await _db.ExecuteInTransactionAsync(async () =>
            {
                var deleteKeys = request.Roles.Where(p => p.ChangeTracker.State == Misazo.MeldeVan.Common.ObjectState.Deleted).Select(p => p.Id).ToArray();
                if (deleteKeys.Length > 0)
                {
                    // Only roles that no user-project or user-role row still references are
                    // soft-deleted. A deleted role that is still in use is left as it is and adds
                    // nothing to the count.
                    updated += await _db.SoftDeleteAsync<Role>(p => deleteKeys.Contains(p.Id) && !p.UserProject.Any() && !p.UserRole.Any(), cancel).ConfigureAwait(false);
                }

                foreach (var r in request.Roles)
                {
                    if (r.Id == Guid.Empty)
                    {
                        // New roles arrive with an empty Id and get a time-ordered one before they
                        // are tracked.
                        r.Id = Guid.CreateVersion7();
                    }
                }
                _db.Track(request.Roles.Where(p => p.ChangeTracker.State != Misazo.MeldeVan.Common.ObjectState.Deleted));
                updated += await _db.SaveChangesAsync(cancel).ConfigureAwait(false);
            }).ConfigureAwait(false);

            return updated;
        }

    }
}
