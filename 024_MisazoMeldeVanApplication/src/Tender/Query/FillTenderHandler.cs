/*
 * Fills an already loaded tender in place with its budget rows, subcontractors and per-offer
 * calculation figures. The budget rows and subcontractors are queried first, and the tender is
 * flagged as corrupted from its budget rows. Calculation relations are then aggregated per offer.
 * The offers are updated with these figures and linked to the budget rows they reference.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Common.Extensions;

namespace Misazo.MeldeVan.Application.Tender.Query;

public class FillTenderHandler(IApplicationDbContext db) : IRequestHandler<FillTender>
{
  IApplicationDbContext cql = db;
    public async Task Handle(FillTender request, CancellationToken cancel)
    {
      var t = request.Tender;
      t.TenderBudget = await (from c in cql.TenderBudget
                              where c.TenderId == request.Tender.Id
                              select c)
        .Include(c => c.Budget.CostGroup)
        .Include(c => c.Budget.DescriptionText)
        .Include(c => c.DescriptionText)
        .ToListAsync(cancel)
        .ConfigureAwait(false);
      request.Tender.TenderBudget.AcceptChanges();
      // An empty budget list leaves the tender not corrupted.
      request.Tender.IsCorrupted = request.Tender.TenderBudget.Any(c => c.IsCorrupted);
      
      t = request.Tender;
      t.Subcontractor = await (from c in cql.Subcontractor
                               where c.TenderId == request.Tender.Id
                               select c)
        .Include(c => c.OfferRevision)
        .Include(c => c.Offer)
        .Include(p => p.SubcontractorDocument)
        .ToListAsync(cancel)
        .ConfigureAwait(false);
      request.Tender.Subcontractor.AcceptChanges();

      // Grouping runs in memory after the query, so two relations with PostCost 10 and 5 give 15,
      // and MarkupPercent comes from the newest Created.
      var calc = (await (from c in cql.TenderCalculationRelation
                         where c.Offer.Subcontractor.TenderId == request.Tender.Id
                         select new { c.OfferId, c.Calculation.MarkupPercent, c.Calculation.PostCost, c.Created })
      .ToListAsync(cancel).ConfigureAwait(false))
        .GroupBy(c => c.OfferId)
        .ToDictionary(c => c.Key, c => new
        {
          PostCost = c.Sum(w => w.PostCost),
          MarkupPercent = c.OrderByDescending(e => e.Created).First().MarkupPercent
        });

      var offer = request.Tender.Subcontractor.SelectMany(c => c.Offer).ToList();
      foreach (var subcontractor in request.Tender.Subcontractor)
      {
        subcontractor.HasDocuments = subcontractor.SubcontractorDocument.Any();
        var nr = 1;
        // Numbering restarts at 1 for each subcontractor, oldest revision first, so three
        // revisions get 1, 2, 3.
        foreach (var p in subcontractor.OfferRevision.OrderBy(p => p.Created)) p.Nr = nr++;
      }
      
      var o = offer;
      // Offers with no calculation relation keep their existing values.
      foreach (var c in offer.Where(c => calc.ContainsKey(c.Id)))
      {
        c.MarkupPercent = calc[c.Id].MarkupPercent;
        c.CalcPostCost = calc[c.Id].PostCost;
      }

      foreach (var tb in request.Tender.TenderBudget)
      {
        // Offers whose TenderBudgetId matches no loaded budget row are attached to none.
        tb.Offer = o.Where(p => p.TenderBudgetId == tb.Id).ToList();
        tb.Offer.ForEach(p => p.TenderBudget = tb);
      }
    }
}
