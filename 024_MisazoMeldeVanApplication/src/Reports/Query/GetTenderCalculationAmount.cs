using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Reports.Query;

/// <summary>
/// A tender's calculated cost: the post cost of the calculations linked to it.
/// </summary>
public record TenderCalculationAmount(Guid Key, decimal PostCost);

public static class TenderCalculationAmountExtensions
{
    /// <summary>
    /// One row per given tender that has calculations, with their post costs summed (as
    /// GetIncomingInvoiceReport2 sums them).
    /// </summary>
    public static IQueryable<TenderCalculationAmount> GetTenderCalculationAmount(this IApplicationDbContext db, Guid[] tenderIds)
        => db.TenderCalculationRelation
            .Where(p => tenderIds.Contains(p.TenderId))
            .GroupBy(p => p.TenderId)
            .Select(p => new TenderCalculationAmount(p.Key, p.Sum(c => c.Calculation.PostCost)));
}
