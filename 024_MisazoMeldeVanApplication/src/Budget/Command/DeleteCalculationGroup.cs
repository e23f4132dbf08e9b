using MediatR;

using Microsoft.EntityFrameworkCore;

using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Budget.Command;

/// <summary>
/// Deletes a calculation group.
/// </summary>
/// <param name="Group">The group to delete.</param>
public record DeleteCalculationGroup(CalculationGroup Group) : IRequest<bool>;

/// <summary>
/// Handler for deleting a calculation group.
/// </summary>
public class DeleteCalculationGroupHandler : IRequestHandler<DeleteCalculationGroup, bool>
{
    private IApplicationDbContext _dbContext;

    /// <summary>
    /// Constructor for the DeleteCalculationGroupHandler that injects the required dependency.
    /// </summary>
    /// <param name="db">The database context to inject.</param>
    public DeleteCalculationGroupHandler(IApplicationDbContext db)
    {
        _dbContext = db;
    }

    /// <summary>
    /// Deletes a calculation group. If the group is referenced by a calculation, it is not deleted.
    /// </summary>
    public async Task<bool> Handle(DeleteCalculationGroup request, CancellationToken cancel)
    {
        // Any calculation pointing at this group blocks the delete, so a group is only
        // soft-deleted once nothing references it.
        var hasItems = await _dbContext.Calculation.Where(c => c.CalculationGroupId == request.Group.Id)
            .AnyAsync(cancellationToken: cancel).ConfigureAwait(false);

        if (!hasItems)
        {
            request.Group.IsDeleted = true;

            // The group comes in from the caller and may not be tracked by this context; Track
            // lets SaveChanges persist the IsDeleted flag.
            _dbContext.Track(request.Group);

            var rows = await _dbContext.SaveChangesAsync(cancel).ConfigureAwait(false);
            // A save that writes no rows is reported as failure, just like the referenced case
            // below.
            return rows > 0;
        }

        return false;
    }
}
