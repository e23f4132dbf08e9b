/*
 * Wraps a list of spreadsheet invoices and an import mode as a MediatR request that returns no
 * result.
 */
using MediatR;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.IncomingInvoice.Query;

public record EvaluateImportingInvoices
(
    List<SpreadsheetInvoice> Invoices,
    InvoiceImportMode Mode
) : IRequest;
