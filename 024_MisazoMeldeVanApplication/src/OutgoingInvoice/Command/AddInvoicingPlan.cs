namespace Misazo.MeldeVan.Application.OutgoingInvoice.Command;

/// <summary>
/// Closing is passed through to whatever handler builds the plan.
/// </summary>
public record AddInvoicingPlan(Guid ProjectId, bool Closing) : IRequest<InvoicingPlan>;
