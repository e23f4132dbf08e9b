/*
 * Lists the invoice items booked against one addition, oldest invoice first, and marks each item
 * that belongs to a tender with that tender's calculated cost and the cost still open before it.
 * The handler runs two queries. The first projects each item with its invoice, cost group and
 * tender details. The second sums calculation post costs per tender. A running total per tender
 * then walks the date-ordered list.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.IncomingInvoice.Query;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.IncomingInvoice.Query;

public record GetAdditionInvoices(Guid AdditionId) : IRequest<List<AdditionInvoice>>;

public class GetAdditionInvoicesHandler : IRequestHandler<GetAdditionInvoices, List<AdditionInvoice>>
{
    private readonly IApplicationDbContext _db;
    public GetAdditionInvoicesHandler(IApplicationDbContext db)
    {
        _db = db;
    }
    public async Task<List<AdditionInvoice>> Handle(GetAdditionInvoices request, CancellationToken cancel)
    {
        // The ordering by invoice date matters, because the running total below is built in this
        // order and so decides which invoices count as earlier.
        var served = await _db.IncomingInvoiceItem
            .Where(p => p.AdditionId == request.AdditionId)
            .Select(p => new AdditionInvoice
            {
                InvoiceId = p.IncomingInvoiceId,
                InvoiceAmount = p.Amount,
                CostGroupName = p.CostGroup.Code,
                CustomerName = p.IncomingInvoice.CustomerName,
                InvoiceDate = p.IncomingInvoice.InvoiceDate,
                InvoiceNr = p.IncomingInvoice.InvoiceNr,
                OrderNr = p.IncomingInvoice.OrderNr,
                TenderId = p.TenderId,
                PriceRequest = $"{p.Tender.SequenceNr} {p.Tender.Name}",
                HasDocuments = p.IncomingInvoice.IncomingInvoiceDocument.Any()
            })
            .OrderBy(p => p.InvoiceDate)
            .ToListAsync(cancel).ConfigureAwait(false);
        var tenderIds = served.Where(p => p.TenderId.HasValue)
                            .Select(p => p.TenderId!.Value)
                            .Distinct()
                            .ToArray();
        var calcTotal = new Dictionary<Guid, decimal>();
        // The second query is skipped when no item has a tender. Such items keep CalculatedCost
        // and RemainedCost at zero, as do items whose tender has no calculation relation.
        if (tenderIds.Length != 0)
        {
            // Sums PostCost over all calculations linked to each tender, giving one total per
            // tender id.
            var costTotal = await _db.TenderCalculationRelation
                .Where(p => tenderIds.Contains(p.TenderId))
                .Select(p => new { p.Calculation.PostCost, p.TenderId })
                .GroupBy(p => p.TenderId)
                .Select(p => new { Key = p.Key, PostCost = p.Sum(w => w.PostCost) })
                .ToDictionaryAsync(p => p.Key, p => p.PostCost, cancel).ConfigureAwait(false);
            foreach (var l in served)
            {
                if (l.TenderId.HasValue)
                {
                    if (costTotal.TryGetValue(l.TenderId.Value, out var c))
                    {
                        // Starts the tender's running total at zero on its first item; TryAdd
                        // leaves it unchanged for later items.
                        calcTotal.TryAdd(l.TenderId.Value, 0);
                        l.CalculatedCost = c;
                        // RemainedCost is taken before this item's own amount is added. Example: a
                        // tender total of 100 with items of 30 then 50 gives RemainedCost 100,
                        // then 70.
                        l.RemainedCost = l.CalculatedCost - calcTotal[l.TenderId.Value];
                        calcTotal[l.TenderId.Value] += l.InvoiceAmount;
                    }
                }
            }
        }
        return served;
    }
}

public class AdditionInvoice
{
    public Guid InvoiceId { get; set; }
    public Guid? TenderId { get; set; }
    public string? CustomerName { get; set; }
    public DateTime? InvoiceDate { get; set; }
    public string? InvoiceNr { get; set; }
    public string? OrderNr { get; set; }
    public decimal InvoiceAmount { get; set; }
    public string? CostGroupName { get; set; }
    public decimal CalculatedCost { get; set; }
    public decimal RemainedCost { get; set; }
    public string? PriceRequest {get; set;}
    public bool HasDocuments {get; set;}
}
