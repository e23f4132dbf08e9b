/*
 * Turns a batch of parsed incoming-invoice rows into invoice entities and saves them. Only rows
 * marked valid and not already existing are used. The request mode picks between one invoice per
 * row and grouping rows into invoices with line items, where items are matched to winning tenders
 * by customer, project and order number. After saving, the used rows are flagged as existing and
 * the date range of the stored invoices is returned.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Json;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.Application.IncomingInvoice.Command;

public class ImportIncomingInvoicesHandler(IApplicationDbContext db, IJsonSerializer jsonSerializer) : IRequestHandler<ImportIncomingInvoices, IncomingInvoiceImportResult>
{
    public async Task<IncomingInvoiceImportResult> Handle(ImportIncomingInvoices request, CancellationToken cancel)
    {
        var invoiceList = new List<Domain.Entities.IncomingInvoice>();
        // ToArray fixes the set, so the flagging loop after the save touches exactly the rows that
        // were imported.
        var newInvoices = request.Invoices.Where(c => c.Valid && !c.Existing).ToArray();
        // Any other mode leaves invoiceList empty, so the save adds nothing and an empty result
        // comes back.
        switch (request.Mode)
        {
            case InvoiceImportMode.SaveAsIs:
                // Each row becomes one invoice with no items; a missing amount is stored as zero,
                // and CustomerCode stands in for a missing CustomerName.
                foreach (var invoice in newInvoices)
                {
                    var newInvoice = new Domain.Entities.IncomingInvoice
                    {
                        Id = Guid.CreateVersion7(),
                        InvoiceNr = invoice.InvoiceNr,
                        InvoiceDate = invoice.InvoiceDate,
                        InvoiceDeadline = invoice.InvoiceDeadline,
                        InvoiceArrived = invoice.InvoiceArrived,
                        OrderNr = invoice.OrderNr,
                        Amount = invoice.Amount.GetValueOrDefault(),
                        VoucherNr = invoice.VoucherNr,
                        ImportId = invoice.ImportId,
                        CustomerName = invoice.CustomerName ?? invoice.CustomerCode,
                        CustomerId = invoice.CustomerId
                    };
                    newInvoice.AddJsonProperties(invoice.DynamicProperties);
                    invoiceList.Add(newInvoice);
                }
                break;
            case InvoiceImportMode.AggregateItems:
                // Rows that agree on every header field fold into one invoice, for example two
                // rows with the same invoice number and customer but different projects. Dynamic
                // properties are serialized to a string so they compare by value.
                var invoices = newInvoices.GroupBy(c => new { c.CustomerName, c.CustomerCode, c.CustomerId, c.InvoiceNr, c.InvoiceDate, c.VoucherNr, c.OrderNr, c.ImportId, c.InvoiceArrived, c.InvoiceDeadline, JsonProperties = jsonSerializer.Serialize(c.DynamicProperties) });
                // The winner query runs at most once per call, and only if some item has an order
                // number, customer and project.
                var tenderWinners = new Lazy<Task<List<TenderWinner>>>(GetTenderWinners);
                foreach (var v in invoices)
                {
                    var invoice = new Domain.Entities.IncomingInvoice
                    {
                        Id = Guid.CreateVersion7(),
                        InvoiceNr = v.Key.InvoiceNr,
                        InvoiceDate = v.Key.InvoiceDate,
                        VoucherNr = v.Key.VoucherNr,
                        OrderNr = v.Key.OrderNr,
                        ImportId = v.Key.ImportId,
                        InvoiceArrived = v.Key.InvoiceArrived,
                        InvoiceDeadline = v.Key.InvoiceDeadline,
                        CustomerName = v.Key.CustomerName ?? v.Key.CustomerCode,
                        CustomerId = v.Key.CustomerId,
                        JsonProperties = v.Key.JsonProperties
                    };
                    invoiceList.Add(invoice);

                    foreach (var i in v)
                    {
                        var invoiceItem = new Domain.Entities.IncomingInvoiceItem
                        {
                            Id = Guid.CreateVersion7(),
                            IncomingInvoiceId = invoice.Id,
                            Amount = i.Amount.GetValueOrDefault(),
                            ProjectId = i.ProjectId,
                            AdditionId = i.AdditionId,
                            CostGroupId = i.CostGroupId,
                            ImportedCostGroup = i.CostGroupCode
                        };
                        invoiceItem.AddJsonProperties(i.DynamicProperties);
                        
                        // Items missing any of the three keys keep the imported AdditionId and get
                        // no TenderId.
                        if (!string.IsNullOrEmpty(invoice.OrderNr) && invoice.CustomerId != null && invoiceItem.ProjectId != null)
                        {
                            var tender = (await tenderWinners.Value.ConfigureAwait(false)).FirstOrDefault(c => c.CustomerId == invoice.CustomerId && c.ProjectId == invoiceItem.ProjectId &&
                                                                         c.OrderNr == invoice.OrderNr);
                            if (tender != null)
                            {
                                invoiceItem.TenderId = tender.TenderId;
                                // A match replaces the imported AdditionId with the tender's, even
                                // a null one; the first matching winner in query order is used.
                                invoiceItem.AdditionId = tender.AdditionId;
                            }
                        }

                        invoice.IncomingInvoiceItem.Add(invoiceItem);
                    }

                    // Items of 30 and 70 give a total of 100 and proportions of 30 and 70 percent.
                    // A zero total, as from 50 and -50, sets every item to 100 percent.
                    invoice.Amount = invoice.IncomingInvoiceItem.Sum(c => c.Amount);
                    foreach (var item in invoice.IncomingInvoiceItem)
                    {
                        item.ProportionPercent = invoice.Amount != 0
                            ? item.Amount / invoice.Amount * 100
                            : 100;
                    }
                }

                break;
        }

        db.Track(invoiceList);
        db.Track( invoiceList.SelectMany(c => c.IncomingInvoiceItem));
        await db.SaveChangesAsync(cancel).ConfigureAwait(false);
        
        // This runs only after the save succeeds, so a failed save leaves the rows unflagged.
        foreach (var invoice in newInvoices)
            invoice.Existing = true;

        // Keeps Min and Max off an empty list; the empty result carries default From and To.
        if(invoiceList.Count != 0)
            return new IncomingInvoiceImportResult
            {
                From = invoiceList.Min(c => c.InvoiceDate),
                To = invoiceList.Max(c => c.InvoiceDate)
            };
        
        return new IncomingInvoiceImportResult();
    }

    private Task<List<TenderWinner>> GetTenderWinners()
    {
        // Only subcontractors with a winning offer revision and both customer id and order number
        // set are read, which the projection relies on for CustomerId.Value and OrderNr!.
        return db.Subcontractor.Where(c => c.OfferRevision.Any(p => p.IsWinner) && c.CustomerId.HasValue && c.OrderNr != null)
            .Select(c => new TenderWinner
            {
                CustomerId = c.CustomerId.Value, OrderNr = c.OrderNr!, TenderId = c.TenderId, AdditionId = c.Tender.AdditionId, ProjectId = c.Tender.ProjectId
            }).ToListAsync();
    }

    private class TenderWinner
    {
        public Guid CustomerId { get; init; }
        public Guid ProjectId { get; init; }
        public Guid TenderId { get; init; }
        public Guid? AdditionId { get; init; }
        public string OrderNr { get; init; } = null!;
    }
}
