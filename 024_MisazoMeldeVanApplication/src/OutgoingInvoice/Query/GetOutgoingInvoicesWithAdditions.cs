/*
 * Declares a MediatR request with a project id and optional invoice id, answered by a list of
 * outgoing invoices.
 */
using MediatR;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.OutgoingInvoice.Query;

public record GetOutgoingInvoicesWithAdditions(Guid ProjectId, Guid? InvoiceId = null) : IRequest<List<Domain.Entities.OutgoingInvoice>>;
