/*
 * Defines a MediatR request that carries a report model, one invoice and a project id, plus
 * init-only options set in an object initializer, and expects an OutgoingInvoiceReport from its
 * handler.
 */
using MediatR;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Application.Reports.Query;

public record FillOutgoingInvoiceReport(
	OutgoingInvoiceReport Model,
	IReadonlyOutgoingInvoice Invoice,
	Guid ProjectId
) : IRequest<OutgoingInvoiceReport> {
	public bool OnlyIsPrinted { get; init; } = false;
	public bool OnlyWithQuantities { get; init; } = false;
	public bool OnlyWithNotes { get; init; } = false;
	public bool DescriptionRtf { get; init; } = false;
	public bool AdditionData { get; init; } = false;
	public bool InvoiceData { get; init; } = false;
	public bool SkipItems { get; init; } = false;
	/// <summary>
	/// No initializer here, so this and OutgoingInvoiceIds stay null unless the sender sets them.
	/// </summary>
	public List<IReadonlyOutgoingInvoice> Invoices { get; init; }
	public Guid[] OutgoingInvoiceIds { get; init; }
	public Guid? UserId { get; init; } = null;
}
