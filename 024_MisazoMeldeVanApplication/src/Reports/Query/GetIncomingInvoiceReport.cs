/*
 * Builds an incoming invoice report from the items of the given invoices, narrowed by optional
 * customer, cost group, resource group and project filters. The company data and the requested
 * period are set first, so they are present even when no items match. Matching items are projected
 * into report rows in one query. When IncludeTender is set and winning subcontractors exist, rows
 * tied to a tender either get that winner's order number, tender sequence number, name and
 * calculated post cost, or lose their tender id.
 */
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

/// <summary>
/// The positional ids are the filters, and a null id means that filter is skipped.
/// IncomingInvoiceIds always restricts the items.
/// </summary>
public record GetIncomingInvoiceReport(Guid[] IncomingInvoiceIds, Guid? CustomerId,
    Guid? CostGroupId, Guid? ResourceGroupId, Guid? ProjectId, string Period) : IRequest<IncomingInvoiceReport>
{
    public bool IncludeTender { get; set; }
    public bool IncludeResourceGroup { get; set; }
    public bool IncludeCostGroup { get; set; }
    public bool NonProject { get; set; }
}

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

        // Items of deleted invoices are excluded, as are zero-amount items.
        var baseQuery = _db.IncomingInvoiceItem
            .AsSingleQuery().AsNoTracking()
            .Where(p => !p.IncomingInvoice.IsDeleted && request.IncomingInvoiceIds.Contains(p.IncomingInvoiceId)
                && p.Amount != 0);

        // Each supplied filter adds another Where clause, so the filters combine with AND.
        if (request.CustomerId.HasValue)
        {
            baseQuery = baseQuery.Where(p => p.IncomingInvoice.CustomerId == request.CustomerId.Value);
        }

        if (request.CostGroupId.HasValue)
        {
            baseQuery = baseQuery.Where(p => p.CostGroupId == request.CostGroupId.Value);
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
            InvoiceDeadline = p.IncomingInvoice.InvoiceDeadline,
            InvoiceDate = p.IncomingInvoice.InvoiceDate,
            PeriodFrom = p.PeriodFrom,
            PeriodTo = p.PeriodTo,
            Amount = p.Amount,
            TenderId = p.TenderId,
            CustomerId = p.IncomingInvoice.CustomerId
        }).ToListAsync(cancel).ConfigureAwait(false);

        // With no matching items, the report is returned with only Period and Company set, and
        // Items is never assigned.
        if (list.Count == 0)
        {
            return result;
        }

        if (request.IncludeTender)
        {
            // These are the distinct tender ids of the rows. For example, rows on tenders A, A and
            // B give [A, B].
            var tenderKeys = list.Where(p => p.TenderId != null).Select(p => p.TenderId.Value).Distinct().ToArray();

            // The winner is the tender's subcontractor with the winning offer revision.
            var winners = await (_db.Subcontractor.AsSingleQuery().AsNoTracking()
                .Where(p => tenderKeys.Contains(p.TenderId) && p.Tender.TenderStatus == TenderStatus.Winner && p.OfferRevision.Any(c => c.IsWinner))
                .Select(p => new
                {
                    p.OrderNr,
                    p.Tender.SequenceNr,
                    p.Tender.Name,
                    TenderId = p.TenderId,
                    p.CustomerId
                })).ToListAsync(cancel).ConfigureAwait(false);

            // Override the item records with tender data
            if (winners.Count > 0)
            {
                // The calculation amounts are keyed by tender id. ToDictionary throws if the same
                // key comes back twice.
                var calc = _db.GetTenderCalculationAmount(tenderKeys).ToDictionary(p => p.Key, p => p.PostCost);

                list.ForEach(p =>
                {
                    // A winner must match both the tender and the invoice's customer. For example,
                    // an item on tender A from customer X takes only X's winning row on A.
                    var winner = winners.FirstOrDefault(w => w.TenderId == p.TenderId && w.CustomerId == p.CustomerId);

                    if (winner != null)
                    {
                        p.TenderOrderNr = winner.OrderNr;
                        p.TenderSequenceNr = winner.SequenceNr;
                        p.TenderName = winner.Name;

                        // The calculated cost is set only when a calculation exists for that
                        // tender. Otherwise CalculatedCost keeps its default.
                        if (p.TenderId.HasValue && calc.TryGetValue(p.TenderId.Value, out var cost))
                        {
                            p.CalculatedCost = cost;
                        }
                    }
                    else
                    {
                        // Without a matching winner, the row's tender link is dropped.
                        p.TenderId = null;
                    }
                });
            }
        }

        // FindAll copies the rows into a new list. Zero amounts were already excluded in the
        // query.
        result.Items = list.FindAll(p => p.Amount != 0);

        return result;
    }
}
/// <summary>
/// A separate request keyed by a single project id that yields the same report type.
/// </summary>
public record GetIncomingInvoiceReport2(Guid ProjectId) : IRequest<IncomingInvoiceReport>;
