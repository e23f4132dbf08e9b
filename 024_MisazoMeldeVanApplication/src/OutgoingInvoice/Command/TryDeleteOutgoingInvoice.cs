using MediatR;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Application.OutgoingInvoice.Command;

/// <summary>
/// Command for try deleting <see cref="Domain.Entities.OutgoingInvoice" />
/// </summary>
/// <param name="Invoice">Invoice whose deletion we want</param>
public record TryDeleteOutgoingInvoice(IReadonlyOutgoingInvoice Invoice) : IRequest<DeleteOutgoingInvoiceResult>;

/// <summary>
/// Result of <see cref="TryDeleteOutgoingInvoice"/> operation.
/// </summary>
/// <param name="DeleteResult">DeleteResult code of try delete operation.</param>
/// <param name="ProjectChanged">Bool value of project change while deleting <see cref="Domain.Entities.OutgoingInvoice"/>.</param>
public record DeleteOutgoingInvoiceResult(InvoiceDeleteResult DeleteResult, bool ProjectChanged);
