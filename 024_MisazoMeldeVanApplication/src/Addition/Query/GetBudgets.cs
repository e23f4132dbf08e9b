using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Addition.Query;

using Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// Requests a project's budgets as a list: its current budget lines, those not tied to an
/// addition and not expired by a revision.
/// </summary>
public record GetBudgets(Guid ProjectId)
    : IRequest<List<Budget>>;

public class GetBudgetsHandler(IApplicationDbContext db)
    : IRequestHandler<GetBudgets, List<Budget>>
{
    public async Task<List<Budget>> Handle(GetBudgets request, CancellationToken cancel)
    {
        var query = db.Budget
            .Where(p =>
                p.ProjectId == request.ProjectId &&
                p.AdditionId == null &&
                p.ExpiredRevNr == null)
            .Select(p => new
            {
                p,
                p.DescriptionText.Plain,
                p.CostGroup,
            });

        var results = await query.ToListAsync(cancel).ConfigureAwait(false);

        // transform back to original type
        return results.Select(p => { p.p.CostGroup = p.CostGroup; p.p.DescriptionText = new Text { Plain = p.Plain }; return p.p; }).ToList();
    }
}
