/*
 * Produces selectable items for a project's outgoing invoices: the handler fetches id, sequence
 * number, type and date ordered by date, then builds in memory a ListItem per invoice with the id
 * as value.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.Application.OutgoingInvoice.Query;

public record GetOutgoingInvoiceList(Guid ProjectId) : IRequest<List<ListItem>>;

public class GetOutgoingInvoiceListHandler : IRequestHandler<GetOutgoingInvoiceList, List<ListItem>>
{
    private readonly IApplicationDbContext db;

    public GetOutgoingInvoiceListHandler(IApplicationDbContext db)
    {
        this.db = db;
    }

    public async Task<List<ListItem>> Handle(GetOutgoingInvoiceList request, CancellationToken cancel)
    {
        // An unknown project id yields an empty list, not an exception.
        var toplist = await db.OutgoingInvoice.Where(c => c.ProjectId == request.ProjectId)
            .Select(p => new
            {
                p.Id,
                p.SequenceNr,
                p.OutgoingInvoiceType,
                p.InvoiceDate
            })
            .OrderBy(p => p.InvoiceDate)
            .ToListAsync(cancel).ConfigureAwait(false);
        var result = toplist.Select(p => new ListItem
        {
            Value = p.Id,
            Text =
                $"{(p.OutgoingInvoiceType == Domain.Enums.OutgoingInvoiceType.Credit ? "T" : "A")}-nota {p.SequenceNr} {p.InvoiceDate:d}"
        }).ToList();
        return result;
    }
}
