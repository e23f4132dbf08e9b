/*
 * Declares the request to save one incoming invoice with its items and an order-number price
 * request, plus the two flags its handler returns.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Tender.Query;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.IncomingInvoice.Command;

public class SaveIncomingInvoiceResult
{
    public bool ClearLastInsertedOrderNr { get; set; }
    public bool CustomerChanged { get; set; }
}

public record SaveIncomingInvoice(Domain.Entities.IncomingInvoice Invoice,
    List<IncomingInvoiceItem> InvoiceItems,
    TenderPriceRequest LastInsertedOrderNr) : IRequest<SaveIncomingInvoiceResult>;
