using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Extensions;

namespace Misazo.MeldeVan.Application.Tender.Command;


public class AcceptTenderBudgetHandler : IRequestHandler<AcceptTenderBudget>
{
    private IApplicationDbContext _db;

    public AcceptTenderBudgetHandler(IApplicationDbContext db)
        => _db = db;

    /// <summary>
    /// All budgets are applied in one transaction, so either every tender is updated or none is.
    /// </summary>
    public Task Handle(AcceptTenderBudget request, CancellationToken cancel)
        => _db.ExecuteInTransactionAsync(async () =>
        {
            foreach (var tenderBudget in request.TenderBudgets)
            {
                var tenderBudgetId = tenderBudget.TenderLocalize.TenderId;

                // FirstAsync throws when no tender matches, which aborts the transaction and
                // discards updates already made to earlier budgets in the list.
                var tender = await _db.Tenders.FirstAsync(t => t.Id == tenderBudgetId);

                tender.Quantity = tenderBudget.Quantity;
                tender.Cost = tenderBudget.Cost;
                tender.Region = tenderBudget.Region;
                tender.Period = tenderBudget.Period;

                var withPostUpdate = request.WithPostUpdate;

                // Recalculation runs after the four fields are copied, so it sees the submitted
                // values.
                await tender.RecalculateBundleToCommitAsync(_db, withPostUpdate, cancel);
            }
        });

}
