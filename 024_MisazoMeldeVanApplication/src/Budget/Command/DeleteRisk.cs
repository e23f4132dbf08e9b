using MediatR;

using Microsoft.EntityFrameworkCore;

using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Budget.Command;

/// <summary>
/// Deletes a Risk.
/// </summary>
/// <param name="Risk">The risk to delete.</param>
public record DeleteRisk(Risk Risk) : IRequest<bool>;

/// <summary>
/// Handler for deleting a risk.
/// </summary>
public class DeleteRiskHandler : IRequestHandler<DeleteRisk, bool>
{
    private IApplicationDbContext _dbContext;

    /// <summary>
    /// Constructor for the DeleteRiskHandler that injects the required dependency.
    /// </summary>
    /// <param name="db">The database context to inject.</param>
    public DeleteRiskHandler(IApplicationDbContext db)
    {
        _dbContext = db;
    }

    /// <inheritdoc />
    public async Task<bool> Handle(DeleteRisk request, CancellationToken cancellationToken)
    {
        // A risk referenced by any tender budget row is kept, and the method returns false.
        var hasItems = await _dbContext.Risk.Where(c => c.Id == request.Risk.Id
            && c.TenderBudget.Any())
            .AnyAsync(cancellationToken: cancellationToken).ConfigureAwait(false);

        if (hasItems)
        {
            return false;
        }

        // This is a soft delete: the flag is set on the caller's instance and persisted through
        // Track.
        request.Risk.IsDeleted = true;

        _dbContext.Track(request.Risk);

        var rows = await _dbContext.SaveChangesAsync(cancellationToken).ConfigureAwait(false);

        // False is returned both when the risk is still in use and when the save writes no rows.
        return rows > 0;
    }
}
