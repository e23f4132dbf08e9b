/*
 * Defines the request to apply one percentage to an invoice and a list of its items, answered with
 * a store result and a flag saying whether the budget changed.
 */
using MediatR;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Services;
using OutgoingInvoiceEntity = Misazo.MeldeVan.Domain.Entities.OutgoingInvoice;
using OutgoingInvoiceItemEntity = Misazo.MeldeVan.Domain.Entities.OutgoingInvoiceItem;

namespace Misazo.MeldeVan.Application.OutgoingInvoice.Command;

public record UpdateTotalPercentages(OutgoingInvoiceEntity Invoice, List<OutgoingInvoiceItemEntity> InvoiceItems, decimal Percent) : IRequest<UpdateTotalPercentagesResult>;

public record UpdateTotalPercentagesResult(InvoiceStoreResult StoreResult, bool BudgetChanged);
