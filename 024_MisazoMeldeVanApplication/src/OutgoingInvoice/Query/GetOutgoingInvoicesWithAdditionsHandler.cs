using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.OutgoingInvoice.Query;

public class GetOutgoingInvoicesWithAdditionsHandler : IRequestHandler<GetOutgoingInvoicesWithAdditions, List<Domain.Entities.OutgoingInvoice>>
{
    IApplicationDbContext db;

    public GetOutgoingInvoicesWithAdditionsHandler(IApplicationDbContext db)
    {
        this.db = db;
    }

    public async Task<List<Domain.Entities.OutgoingInvoice>> Handle(GetOutgoingInvoicesWithAdditions request, CancellationToken cancel)
    {
        // Loads every invoice of the project (or the one asked for); only those flagged IsAddition get addition lines,
        // the rest end up with an empty AdditionArray.
        var invoices = await db.OutgoingInvoice.Where(c => c.ProjectId == request.ProjectId && (request.InvoiceId == null || c.Id == request.InvoiceId)).ToListAsync(cancel).ConfigureAwait(false);

        var invoiceIds = invoices.Where(p => p.IsAddition).Select(p => p.Id).ToArray();

        // Items whose budget has no AdditionId are skipped. Grouping also by AdditionInfo means
        // one addition with two different infos on an invoice yields two entries, e.g. prices 100
        // and 50 under "A" and 30 under "B" give 150 and 30.
        var additions = await db.OutgoingInvoiceItem
            .Where(p => invoiceIds.Contains(p.OutgoingInvoiceId) && p.Budget.AdditionId.HasValue)
            .Select(p => new { p.OutgoingInvoiceId, AdditionId = p.Budget.AdditionId.Value, p.AdditionInfo, p.Budget.PostPrice, p.PeriodPostPrice, p.PreviousPostPrice })
            .GroupBy(p => new { p.OutgoingInvoiceId, p.AdditionId, p.AdditionInfo })
            .Select(p => new { p.Key.OutgoingInvoiceId, p.Key.AdditionId, p.Key.AdditionInfo, Sum = p.Sum(w => w.PostPrice), Period = p.Sum(w => w.PeriodPostPrice), Previous = p.Sum(w => w.PreviousPostPrice) })
            .ToListAsync(cancel).ConfigureAwait(false);

        foreach (var invoice in invoices)
        {
            // Filters the in-memory list per invoice, so cost grows with invoices times grouped
            // rows.
            invoice.AdditionArray = additions
                .Where(p => p.OutgoingInvoiceId == invoice.Id)
                .Select(w => new Domain.Entities.OutgoingInvoice.AdditionInfo(w.AdditionId, w.AdditionInfo, w.Sum)).ToArray();
            invoice.AdditionIds = invoice.AdditionArray.Select(p => p.AdditionId).Distinct().ToArray();
            invoice.Additions = invoice.AdditionArray.Select(p => p.Info).ToArray();
            // The addition detail grid's rows: one per addition, named as its lines, with their amounts.
            invoice.AdditionList = additions.Where(p => p.OutgoingInvoiceId == invoice.Id).GroupBy(p => p.AdditionId)
                .Select(g => new InvoiceAddition { AdditionId = g.Key, Name = g.First().AdditionInfo, PeriodAmount = g.Sum(w => w.Period), PreviousAmount = g.Sum(w => w.Previous), AdditionPrice = g.Sum(w => w.Sum) }).ToList();
        }

        return invoices;
    }
}

public static class GetOutgoingInvoicesWithAdditionsExtensions
{
    /// <summary>
    /// After a change to an addition invoice's amounts, fills its detail rows again as the invoice list fills them.
    /// </summary>
    public static async Task RefillAdditionListAsync(this IRequestHandler<GetOutgoingInvoicesWithAdditions, List<Domain.Entities.OutgoingInvoice>> getInvoices, Domain.Entities.OutgoingInvoice invoice, CancellationToken cancel)
    {
        if (invoice.IsAddition)
        {
            invoice.AdditionList = (await getInvoices.Handle(new(invoice.ProjectId, invoice.Id), cancel).ConfigureAwait(false)).Single().AdditionList;
        }
    }
}
