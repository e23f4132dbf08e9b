/*
 * Lists the tenders an incoming invoice can be billed against. The handler first reads the
 * invoice's customer. It then takes each tender where that customer is a subcontractor with a
 * winning offer revision, and carries over that subcontractor's order number. When
 * IncludeFromItems is set, it appends tenders named on the invoice's own items for which the
 * customer is a subcontractor, even without a win, with no order number or addition. Each tender
 * comes back as a flat TenderPriceRequest row.
 */
using Microsoft.EntityFrameworkCore;

using MediatR;

using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Tender.Query;

public class TenderPriceRequest
{
    public Guid ProjectId { get; set; }
    public Guid TenderId { get; set; }
    public Guid? AdditionId { get; set; }
    public string? TenderName { get; set; }
    public int TenderNr { get; set; }
    /// <summary>
    /// Joins number and name with a space; Trim drops the trailing space when TenderName is null or
    /// empty, so 7 and null give "7".
    /// </summary>
    public string Name => (TenderNr + " " + TenderName).Trim();
    public string? OrderNr { get; set; }
    public string? ProjectNr { get; set; }
    public string? ProjectName { get; set; }
} // TenderPriceRequest


public record GetTenderPriceRequests(
    Guid IncomingInvoiceId,
    bool IncludeFromItems
) : IRequest<List<TenderPriceRequest>>;

public class GetTenderPriceRequestHandler : IRequestHandler<GetTenderPriceRequests, List<TenderPriceRequest>>
{
    private IApplicationDbContext db;

    public GetTenderPriceRequestHandler(IApplicationDbContext db) =>
        this.db = db;

    public async Task<List<TenderPriceRequest>> Handle(GetTenderPriceRequests request, CancellationToken cancel)
    {
        // The cast to Guid? lets SingleOrDefaultAsync yield null for an unknown invoice id, and
        // the method then returns an empty list without querying tenders.
        var customerId = await db.IncomingInvoice
            .Where(c => c.Id == request.IncomingInvoiceId)
            .Select(c => (Guid?)c.CustomerId)
            .SingleOrDefaultAsync(cancel)
            .ConfigureAwait(false);

        if (customerId == null)
            return [];

        //
        // Get the tenders the invoice's supplier won, with their order numbers
        //

        var result = await
        (from row in db.Subcontractor
         where row.CustomerId == customerId && row.OfferRevision.Any(c => c.IsWinner)
         orderby row.Tender!.Project!.Name, row.Tender!.Name
         select new TenderPriceRequest
         {
             TenderId = row.TenderId,
             TenderName = row.Tender!.Name,
             TenderNr = row.Tender!.SequenceNr,
             AdditionId = row.Tender!.AdditionId,
             ProjectId = row.Tender.ProjectId,
             ProjectNr = row.Tender!.Project!.Number,
             ProjectName = row.Tender!.Project!.Name,
             OrderNr = row.OrderNr
         }
        )
        .ToListAsync(cancel)
        .ConfigureAwait(false);

        if (request.IncludeFromItems)
        {
            //
            // Get from ivoice items
            //

            var resultTenderIds = result.Select(r => (Guid?)r.TenderId).ToList();
            // Tenders already found through winning offers are filtered out, so no tender is
            // listed twice across both groups. Distinct folds the rows of several items that name
            // the same tender into one.
            var fromItems = await
            (from item in db.IncomingInvoiceItem
             where item.IncomingInvoiceId == request.IncomingInvoiceId
             let entity = item
             where entity.TenderId != null &&
                   !resultTenderIds.Contains(entity.TenderId) &&
                   request.IncludeFromItems
             where entity.Tender!.Subcontractor.Any(c => c.CustomerId == customerId)
             orderby entity.Tender!.Project!.Name, entity.Tender.Name
             select new TenderPriceRequest
             {
                 // The where clause has already dropped items without a tender, so Value cannot
                 // fail here.
                 TenderId = entity.TenderId!.Value,
                 TenderName = entity.Tender!.Name,
                 TenderNr = entity.Tender!.SequenceNr,
                 AdditionId = null,
                 ProjectId = entity.Tender.ProjectId,
                 ProjectNr = entity.Tender!.Project!.Number,
                 ProjectName = entity.Tender!.Project!.Name,
                 OrderNr = null
             }
            )
            .Distinct()
            .ToListAsync(cancel)
            .ConfigureAwait(false);

            // Item-derived rows follow the winning-offer rows, and each group keeps its own sort
            // by project name, then tender name.
            result = result.Concat(fromItems).ToList();
        }


        //
        // Check if any tender ids are missing, and inform user
        //

        var tenderIds = result.Select(c => c.TenderId).ToArray();
        var missingTenderIds = tenderIds
            .Where(id => result.All(w => w.TenderId != id))
            .ToArray();

        if (missingTenderIds.Length > 0)
        {
            var missingTenders = await db.Tender
                .Where(c => missingTenderIds.Contains(c.Id))
                .Select(c => new
                {
                    c.Id,
                    ProjectNr = c.Project!.Number,
                    ProjectName = c.Project!.Name
                }
                )
                .ToListAsync(cancel)
                .ConfigureAwait(false);

            if (missingTenderIds.Length == missingTenders.Count)
            {
                SimpleWarningException.Throw(string
                    .Join(Environment.NewLine,
                    missingTenders
                        .Select(c => $"{Texts.missingTenderForBillingProject} {c.ProjectNr} {c.ProjectName}")
                    )
                );
            }
        }

        return result;
    } // Handle()
} // class GetTenderPriceRequestHandler
