using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Dapper;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Reports.Query;


public class GetIncomingInvoiceReportHandler : IRequestHandler<GetIncomingInvoiceReport, IncomingInvoiceReport>
{
    private readonly IApplicationDbContext _db;
    private readonly IRequestHandler<GetCompany, Models.Company> _companyHandler;

    public GetIncomingInvoiceReportHandler(IApplicationDbContext db,
        IRequestHandler<GetCompany, Models.Company> companyHandler)
    {
        _db = db;
        _companyHandler = companyHandler;
    }
    public async Task<IncomingInvoiceReport> Handle(GetIncomingInvoiceReport request, CancellationToken cancel)
    {
        var result = new IncomingInvoiceReport
        {
            Period = request.Period,
            Company = await _companyHandler.Handle(new GetCompany(), cancel).ConfigureAwait(false)
        };

        // Items of invoices whose image has a DeletedDate are excluded, as are zero-amount items.
        var baseQuery = _db.IncomingInvoiceItem
            .AsSingleQuery().AsNoTracking()
            .Where(p => p.IncomingInvoice.InvoiceImage.DeletedDate == null && request.IncomingInvoiceIds.Contains(p.IncomingInvoiceId)
                && p.Amount != 0);

        if (request.CustomerId.HasValue)
        {
            baseQuery = baseQuery.Where(p => p.CustomerId == request.CustomerId.Value);
        }

        if (request.CostGroupId.HasValue)
        {
            // Filters by the article's cost group, not by a field on the item itself.
            baseQuery = baseQuery.Where(p => p.Article.CostGroupId == request.CostGroupId.Value);
        }

        if (request.ResourceGroupId.HasValue)
        {
            baseQuery = baseQuery.Where(p => p.ResourceGroupId == request.ResourceGroupId.Value);
        }

        if (request.ProjectId.HasValue)
        {
            baseQuery = baseQuery.Where(p => p.ProjectId == request.ProjectId);
        }

        var list = await baseQuery.Select(p => new IncomingInvoiceItem
        {
            Id = p.Id,
            InvoiceNr = p.IncomingInvoice.InvoiceNr,
            DueDate = p.IncomingInvoice.DueDate,
            Date = p.IncomingInvoice.InvoiceDate,
            PeriodFrom = p.PeriodFrom,
            PeriodTo = p.PeriodTo,
            Amount = p.Amount,
            TenderId = p.IncomingInvoice.Invoice.TenderId,
            CustomerId = p.CustomerId
        }).ToListAsync(cancel).ConfigureAwait(false);

        // Returns the header and period without Items, so Items keeps whatever the report model
        // initialises it to.
        if (list.Count == 0)
        {
            return result;
        }

        if (request.IncludeTender)
        {
            // Distinct keys, so an invoice shared by many items sends each tender id once to both
            // queries.
            var tenderKeys = list.Where(p => p.TenderId != null).Select(p => p.TenderId.Value).Distinct().ToArray();

            var winners = await (_db.Tender.AsSingleQuery().AsNoTracking()
                .Where(p => tenderKeys.Contains(p.Id) && p.Status == TenderStatus.Winner)
                .Select(p => new
                {
                    p.OrderNr,
                    p.SequenceNr,
                    p.Name,
                    TenderId = p.Id,
                    p.CustomerId
                })).ToListAsync(cancel).ConfigureAwait(false);

            // Override the item records with tender data
            if (winners.Count > 0)
            {
                // Only runs when at least one winner exists; keyed by tender id, so duplicate keys
                // from GetTenderCalculationAmount would throw.
                var calc = _db.GetTenderCalculationAmount(tenderKeys).ToDictionary(p => p.Key, p => p.PostCost);

                list.ForEach(p =>
                {
                    // A winner must match on customer as well: an item whose customer differs from
                    // the winning tender's customer gets no tender details.
                    var winner = winners.FirstOrDefault(w => w.TenderId == p.TenderId && w.CustomerId == p.CustomerId);

                    if (winner != null)
                    {
                        p.TenderOrderNr = winner.OrderNr;
                        p.TenderSequenceNr = winner.SequenceNr;
                        p.TenderName = winner.Name;

                        // Cost is only set for matched items; an item with a winner but no
                        // calculation row keeps its default CalculatedCost.
                        if (p.TenderId.HasValue && calc.TryGetValue(p.TenderId.Value, out var cost))
                        {
                            p.CalculatedCost = cost;
                        }
                    }
                    else
                    {
                        // Items without a matching winner lose their TenderId, so after this step
                        // a non-null TenderId means tender details were filled.
                        p.TenderId = null;
                    }
                });
            }
        }

        // Zero amounts are already excluded by the query, so this returns the same items as a new
        // list.
        result.Items = list.FindAll(p => p.Amount != 0);

        return result;
    }
}
