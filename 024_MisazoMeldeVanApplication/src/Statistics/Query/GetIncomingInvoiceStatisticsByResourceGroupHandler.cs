/*
 * Totals a project's incoming invoice item amounts into one StatIncomingInvoice row per distinct
 * key. The key combines tender, invoice number, invoice date, customer id, customer name and the
 * customer's resource group. Because TenderId is part of the key, one invoice whose items span
 * several tenders gives one row per tender.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.Application.Statistics.Query;

public record GetIncomingInvoiceStatisticsByResourceGroup(Guid ProjectId) : IRequest<List<StatIncomingInvoice>>;

public class
    GetIncomingInvoiceStatisticsByResourceGroupHandler : IRequestHandler<GetIncomingInvoiceStatisticsByResourceGroup,
        List<StatIncomingInvoice>>
{
    private readonly IApplicationDbContext _db;

    public GetIncomingInvoiceStatisticsByResourceGroupHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public Task<List<StatIncomingInvoice>> Handle(GetIncomingInvoiceStatisticsByResourceGroup request,
        CancellationToken cancel)
    {
        // EF Core turns the navigation properties in the key, the grouping and the Sum into a
        // single database query, with no filtering done in memory.
        var result = _db.IncomingInvoiceItem
            .Where(p => p.ProjectId == request.ProjectId)
            .GroupBy(p =>
                new
                {
                    p.TenderId,
                    p.IncomingInvoice.InvoiceNr,
                    p.IncomingInvoice.InvoiceDate,
                    p.IncomingInvoice.CustomerId,
                    CustomerName = p.IncomingInvoice.Customer.Name,
                    p.IncomingInvoice.Customer.ResourceGroupId
                })
            .Select(p => new StatIncomingInvoice
            {
                CustomerName = p.Key.CustomerName,
                CustomerId = p.Key.CustomerId,
                InvoiceDate = p.Key.InvoiceDate,
                InvoiceNr = p.Key.InvoiceNr,
                TenderId = p.Key.TenderId,
                ResourceGroupId = p.Key.ResourceGroupId,
                Amount = p.Sum(w => w.Amount)
            }).ToListAsync(cancel);

        // The task is returned without awaiting it, so the caller's await sees the query finish
        // and receives any database exception.
        return result;
    }
}
