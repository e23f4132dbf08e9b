/*
 * Declares the CreateInvoice request (project, invoice type, addition ids) and its result: the
 * invoice plus three change flags.
 */
using MediatR;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.OutgoingInvoice.Command;

using Domain.Entities;

public record CreateInvoice(Guid ProjectId, OutgoingInvoiceType InvoiceType, Guid[] AdditionIds) : IRequest<CreateInvoiceResult>;

public record CreateInvoiceResult(OutgoingInvoice Invoice, bool ProjectChanged, bool BudgetChanged, bool AdditionsChanged);
