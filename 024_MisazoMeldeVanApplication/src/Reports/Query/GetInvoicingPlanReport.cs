/*
 * Bundles the inputs for an InvoicingPlanReport into a MediatR request, so sending it through
 * MediatR yields that report type.
 */
using MediatR;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Application.Reports.Query;
public class GetInvoicingPlanReport : IRequest<InvoicingPlanReport>
{
    public IReadonlyProject Project { get; init; }
    public IReadonlyInvoicingPlan Plan { get; init; }
    /// <summary>
    /// Only the reference is init-only, so items can still be added to or removed from this list
    /// after it is set.
    /// </summary>
    public List<IReadonlyInvoicingPlan> Plans { get; init; }
    public bool WithProduced { get; init; }
    public DateTime? Date { get; init; }
    public decimal BudgetSum { get; init; }
    public decimal Difference { get; init; }
}
