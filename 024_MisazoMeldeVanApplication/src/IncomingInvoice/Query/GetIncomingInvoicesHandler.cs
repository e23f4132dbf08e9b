/*
 * Returns incoming invoices filtered by an optional date range and an optional project, with their
 * customer and document data attached. Every filter is added to one IQueryable, so all filtering
 * runs in the database. A single projection then loads each invoice together with its customer,
 * its documents and a flag for items without a project. Those values are copied back onto the
 * invoice entities in memory before the list is returned.
 */
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.IncomingInvoice.Query;

public class GetIncomingInvoicesHandler : IRequestHandler<GetIncomingInvoices, List<Domain.Entities.IncomingInvoice>>
{
    private readonly IApplicationDbContext _db;
    public GetIncomingInvoicesHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public async Task<List<Domain.Entities.IncomingInvoice>> Handle(GetIncomingInvoices request, CancellationToken cancel)
    {
        IQueryable<Domain.Entities.IncomingInvoice> query = _db.IncomingInvoice;
        // Both bounds are inclusive and are applied independently, so a request with only DateFrom
        // gives an open-ended range. FilterDateType picks the date column that both bounds compare
        // against.
        if (request.DateFrom != null)
        {
            // A FilterDateType not listed in these cases adds no condition, so this bound is then
            // ignored.
            switch (request.FilterDateType)
            {
                case InvoiceDateType.InvoiceCreated:
                    query = query.Where(c => c.InvoiceDate >= request.DateFrom);
                    break;
                case InvoiceDateType.InvoiceArrived:
                    query = query.Where(c => c.InvoiceArrived >= request.DateFrom);
                    break;
                case InvoiceDateType.PaymentDue:
                    query = query.Where(c => c.InvoiceDeadline >= request.DateFrom);
                    break;
            }
        }

        if (request.DateTo != null)
        {
            switch (request.FilterDateType)
            {
                case InvoiceDateType.InvoiceCreated:
                    query = query.Where(c => c.InvoiceDate <= request.DateTo);
                    break;
                case InvoiceDateType.InvoiceArrived:
                    query = query.Where(c => c.InvoiceArrived <= request.DateTo);
                    break;
                case InvoiceDateType.PaymentDue:
                    query = query.Where(c => c.InvoiceDeadline <= request.DateTo);
                    break;
            }
        }

        // Null and Guid.Empty both mean no project filter. Otherwise an invoice matches when at
        // least one of its items belongs to that project.
        if (request.ProjectId is not null && request.ProjectId != Guid.Empty)
        {
            query = query.Where(c => c.IncomingInvoiceItem.Any(e => e.ProjectId == request.ProjectId));
        }

        // The anonymous projection loads Customer and the documents alongside each invoice. It
        // computes MissingProject inside the query, which is true when any item has a null
        // ProjectId.
        var res = await query.Select(p => new
        {
            Invoice = p,
            Customer = p.Customer,
            IncomingInvoiceDocument = p.IncomingInvoiceDocument,
            MissingProject = p.IncomingInvoiceItem.Any(p => p.ProjectId == null)
        }).ToListAsync(cancel).ConfigureAwait(false);

        return res.Select(p =>
        {
            p.Invoice.MissingProject = p.MissingProject;
            p.Invoice.Customer = p.Customer;
            p.Invoice.IncomingInvoiceDocument = p.IncomingInvoiceDocument;
            // HasDocuments is worked out in memory from the loaded documents, so an invoice with
            // zero documents gets false.
            p.Invoice.HasDocuments = p.IncomingInvoiceDocument.Any();
            return p.Invoice;
        }).ToList();
    }
}
