/*
 * Sets IsCorrupted on tenders the caller already holds, using one query for the ids of the
 * project's tenders whose budgets match TenderBudget's corruption rule.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Tender.Query;
public record MarkCorruptedTenders(List<Domain.Entities.Tender> Tenders, Guid ProjectId) : IRequest;

public class MarkCorruptedTendersHandler(IApplicationDbContext db) : IRequestHandler<MarkCorruptedTenders>
{
    public async Task Handle(MarkCorruptedTenders request, CancellationToken cancel)
    {
        var corrupted = await db.TenderBudget
            .Where(c => c.Tender.ProjectId == request.ProjectId)
            .Where(TenderBudget.IsCorruptedExpr)
            .Select(c => c.TenderId)
            .Distinct()
            .ToListAsync(cancel).ConfigureAwait(false);

        // Each passed tender is overwritten, so a tender outside the project or without a
        // corrupted budget gets false; nothing is saved here.
        foreach (var tender in request.Tenders)
        {
            tender.IsCorrupted = corrupted.Contains(tender.Id);
        }
    }
}
