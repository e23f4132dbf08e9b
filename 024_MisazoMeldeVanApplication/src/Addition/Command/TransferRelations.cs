using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using MediatR;

using Microsoft.EntityFrameworkCore;

using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Addition.Models;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Addition.Command;

public record TransferRelations(Guid ExpiredAdditionId, Guid CurrentAdditionId) : IRequest<TransferRelationsResult>;

public class TransferRelationsHandler(IApplicationDbContext db) : IRequestHandler<TransferRelations, TransferRelationsResult>
{
  private IApplicationDbContext dbContext = db;

  public async Task<TransferRelationsResult> Handle(TransferRelations request, CancellationToken cancel)
  {
    var timeworkModified = false;
    var incomingInvoicesModified = false;
    var tendersModified = false;
    var productionPlanModified = false;

    await dbContext.ExecuteInTransactionAsync(async () =>
    {
      // Budgets of both additions are grouped by post identifier; in each group the current
      // addition's budget wins, and a post only the expired addition has keeps its own budget.
      var currentBudgets = (await dbContext.Budget
        .Where(e => e.AdditionId == request.CurrentAdditionId || e.AdditionId == request.ExpiredAdditionId)
        .Select(e => new { Id = e.Id, PostId = e.PostId, Expired = e.AdditionId == request.ExpiredAdditionId }).ToListAsync().ConfigureAwait(false))
        .GroupBy(p => p.PostId)
        .ToDictionary(p => p.Key, p => p.OrderBy(e => e.Expired).First().Id);

      // Production plan items are read only for the expired addition.
      var productionPlanItems = await dbContext.ProductionPlanItem
            .Where(prod => prod.Budget.AdditionId == request.ExpiredAdditionId)
          .Select(prod => new { p = prod, PostId = prod.Budget.PostId })
          .ToListAsync().ConfigureAwait(false);

      var tenderBudgets = await dbContext.TenderBudget
        .Where(e => e.Budget.AdditionId == request.ExpiredAdditionId)
      .Select(e => new { p = e, PostId = e.PostId }).ToListAsync().ConfigureAwait(false);

      // Items whose post has no matching budget keep their old budget link and are left untracked.
      productionPlanItems.ForEach(item =>
      {
        if (currentBudgets.TryGetValue(item.PostId, out var id))
        {
          item.p.BudgetId = id;
          dbContext.Track(item.p);

          productionPlanModified = true;
        }
      });

      // Tender budgets on the expired posts get both the source and the budget link pointed at the same
      // matched budget. Unmatched ones stay unchanged.
      tenderBudgets.ForEach(tb =>
      {
        if (currentBudgets.TryGetValue(tb.PostId, out var id))
        {
          tb.p.SourceBudgetId = id;
          tb.p.BudgetId = id;
          dbContext.Track(tb.p);

          tendersModified = true;
        }
      });

      // One save inside the transaction means either all relinks persist or none do.
      await dbContext.SaveChangesAsync(cancel).ConfigureAwait(false);
    }).ConfigureAwait(false);

    // Timework and invoice flags are never set to true above, so only
    // ProductionPlanModified and TendersModified can report a change.
    return new TransferRelationsResult()
    {
      TendersModified = tendersModified,
      TimeworkModified = timeworkModified,
      IncomingInvoicesModified = incomingInvoicesModified,
      ProductionPlanModified = productionPlanModified
    };
  }
}
