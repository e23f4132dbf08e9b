/*
 * Converts lists of domain entities into lists typed as their read-only interfaces, with one
 * overload per entity type. Each overload passes the list to LINQ's ToList with the interface as
 * the type argument, which copies the elements into a fresh List. Adding or removing items in the
 * result therefore leaves the source list alone. A null list makes ToList throw
 * ArgumentNullException. The overload is chosen by the static list type, and List is invariant, so
 * a list declared with another element type does not bind to these methods.
 */
using System.Collections.Generic;
using System.Linq;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Extensions;

public static class EntityExtensions
{
	/// <summary>
	/// The argument binds through IEnumerable covariance, which allows only reference conversions,
	/// so the new list holds the same element references, not copies.
	/// </summary>
	public static List<IReadonlyProject> AsReadonly(this List<Project> list) => list.ToList<IReadonlyProject>();
	public static List<IReadonlyAddition> AsReadonly(this List<Addition> list) => list.ToList<IReadonlyAddition>();
	public static List<IReadonlyBudget> AsReadonly(this List<Budget> list) => list.ToList<IReadonlyBudget>();
	public static List<IReadonlyPostnrChapter> AsReadonly(this List<PostnrChapter> list) => list.ToList<IReadonlyPostnrChapter>();
	public static List<IReadonlyResource> AsReadonly(this List<Resource> list) => list.ToList<IReadonlyResource>();
	public static List<IReadonlyRevision> AsReadonly(this List<Revision> list) => list.ToList<IReadonlyRevision>();
	public static List<IReadonlyCalculation> AsReadonly(this List<Calculation> list) => list.ToList<IReadonlyCalculation>();
	public static List<IReadonlyCalculationGroup> AsReadonly(this List<CalculationGroup> list) => list.ToList<IReadonlyCalculationGroup>();
	public static List<IReadonlyIncomingInvoice> AsReadonly(this List<IncomingInvoice> list) => list.ToList<IReadonlyIncomingInvoice>();
	public static List<IReadonlyOutgoingInvoice> AsReadonly(this List<OutgoingInvoice> list) => list.ToList<IReadonlyOutgoingInvoice>();
	public static List<IReadonlyOutgoingInvoiceItem> AsReadonly(this List<OutgoingInvoiceItem> list) => list.ToList<IReadonlyOutgoingInvoiceItem>();
	public static List<IReadonlyAccompanyLetter> AsReadonly(this List<AccompanyLetter> list) => list.ToList<IReadonlyAccompanyLetter>();
	public static List<IReadonlyInvoicingPlan> AsReadonly(this List<InvoicingPlan> list) => list.ToList<IReadonlyInvoicingPlan>();
	public static List<IReadonlyProductionPlan> AsReadonly(this List<ProductionPlan> list) => list.ToList<IReadonlyProductionPlan>();
	public static List<IReadonlySubcontractor> AsReadonly(this List<Subcontractor> list) => list.ToList<IReadonlySubcontractor>();
	public static List<IReadonlyTender> AsReadonly(this List<Tender> list) => list.ToList<IReadonlyTender>();
}
