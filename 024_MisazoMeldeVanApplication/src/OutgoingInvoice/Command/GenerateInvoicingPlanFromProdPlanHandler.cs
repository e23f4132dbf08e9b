/*
 * Builds a project's invoicing plan from its production plan by soft-deleting the project's
 * existing invoicing plan rows, spreading each production task's value evenly over its days and
 * totalling those amounts per calendar month. Each month with a total becomes one numbered
 * InvoicingPlan row, and the last row is flagged as closing. A calculator fetched through another
 * request handler then recalculates the rows before they are tracked and saved. The new rows are
 * returned.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.OutgoingInvoice.Query;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Services;
namespace Misazo.MeldeVan.Application.OutgoingInvoice.Command
{
  public class GenerateInvoicingPlanFromProdPlanHandler : IRequestHandler<GenerateInvoicingPlanFromProdPlan, List<InvoicingPlan>>
  {
    private IApplicationDbContext db;
    private IRequestHandler<GetInvoicingPlanCalculator, InvoicingPlanCalculator> getInvoicingPlanCalculator;

    public GenerateInvoicingPlanFromProdPlanHandler(IApplicationDbContext db, IRequestHandler<GetInvoicingPlanCalculator, InvoicingPlanCalculator> getInvoicingPlanCalculator)
    {
      this.db = db;
      this.getInvoicingPlanCalculator = getInvoicingPlanCalculator;
    }

    public async Task<List<InvoicingPlan>> Handle(GenerateInvoicingPlanFromProdPlan request, CancellationToken cancel)
    {
      await this.db.SoftDeleteAsync<InvoicingPlan>(c => c.ProjectId == request.ProjectId, cancel).ConfigureAwait(false);
      List<InvoicingPlan> InvoicingPlanItemsToInsert = new List<InvoicingPlan>();
      // Only items whose plan has both dates and whose budget has no AdditionId count. Task value
      // is Quantity × TaskPercent / 100 × UnitPrice, divided over inclusive days: 400 from Jan 30
      // to Feb 2 spans 4 days, so 100 per day.
      var array = (await this.db.ProductionPlanItem.Where<ProductionPlanItem>(p => p.ProductionPlan.ProjectId == request.ProjectId && p.ProductionPlan.StartDate.HasValue && p.ProductionPlan.DeadlineDate.HasValue && !p.Budget.AdditionId.HasValue).Select(p => new
      {
        Start = p.ProductionPlan.StartDate.Value,
        End = p.ProductionPlan.DeadlineDate.Value,
        OriginalTaskQuantity = p.Budget.Quantity * p.TaskPercent / 100M,
        UnitPrice = p.Budget.UnitPrice
      }).ToListAsync(cancel).ConfigureAwait(false)).Select(p => new
      {
        DailyPrice = p.OriginalTaskQuantity * p.UnitPrice / ((decimal) (p.End - p.Start).TotalDays + 1M),
        Start = p.Start,
        End = p.End
      }).ToArray();
      // With no qualifying items, nothing is built or saved and an empty list is returned.
      if (array.Length != 0)
      {
        Dictionary<DateTime, decimal> dictionary = new Dictionary<DateTime, decimal>();
        DateTime start1 = array.Min(p => p.Start);
        DateTime end = array.Max(p => p.End);
        // Walks every day from the earliest start to the latest end, so months with no active task
        // still get a zero row.
        for (DateTime start2 = start1; start2 <= end; start2 = start2.AddDays(1.0))
        {
          DateTime key = new DateTime(start2.Year, start2.Month, 1);
          if (!dictionary.ContainsKey(key))
            dictionary.Add(key, Decimal.Zero);
          // The previous example adds 200 to January and 200 to February.
          dictionary[key] += array.Where(p => p.Start <= start2 && p.End >= start2).Sum(p => p.DailyPrice);
        }
        int num = 1;
        foreach (KeyValuePair<DateTime, decimal> keyValuePair in dictionary)
        {
          InvoicingPlanItemsToInsert.Add(new InvoicingPlan()
          {
            Id = Guid.CreateVersion7(),
            SequenceNr = num,
            Date = new DateTime?(keyValuePair.Key),
            ProjectId = request.ProjectId,
            PeriodAmount = keyValuePair.Value
          });
          ++num;
        }
        // Marking the last month as closing assumes month keys were added in ascending date order,
        // which the day loop does.
        InvoicingPlanItemsToInsert.Last<InvoicingPlan>().IsClosing = true;
        InvoicingPlanCalculator planCalculator = await this.getInvoicingPlanCalculator.Handle(new GetInvoicingPlanCalculator(request.ProjectId), cancel).ConfigureAwait(false);
        // Recalculation happens before Track and SaveChangesAsync, so the saved rows carry the
        // calculator's changes.
        planCalculator.Recalculate(InvoicingPlanItemsToInsert, false);
        this.db.Track<InvoicingPlan>(InvoicingPlanItemsToInsert);
        await this.db.SaveChangesAsync(cancel).ConfigureAwait(false);
      }
      return InvoicingPlanItemsToInsert;
    }
  }
}
