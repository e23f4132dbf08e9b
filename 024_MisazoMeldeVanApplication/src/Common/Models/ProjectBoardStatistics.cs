/*
 * Plain mutable containers for a single project's board. They hold money totals, hour statistics,
 * date-keyed chart series, the invoicing plan and the additions, split into approved and notified
 * lists. There is also a row type for each addition and a partner contact type. No collection
 * property here has an initializer, so each one stays null until it is assigned.
 */
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Common.Models;

public class ProjectBoardStatistics
{
	public decimal ContractPrice { get; set; }

	public decimal AdditionPrice { get; set; }

	public decimal InvoicedAmount { get; set; }

	public decimal DepositAmount { get; set; }

	public decimal OptionalAmount { get; set; }

	public bool ShowAdditionsStandardWarning { get; set; }

	public SummaryTimeStat[] HourStat { get; set; }

	public decimal UnspecifiedQuantity { get; set; }

	public Dictionary<DateTime, decimal> InvoicedChartData { get; set; }

	public Dictionary<DateTime, decimal> CostChartData { get; set; }

	public List<InvoicingPlan> InvoicingPlan { get; set; }

	public Dictionary<DateTime, decimal> InvoiceData { get; set; }

	public DateTime InvoiceDeadline { get; set; }

	public List<ProjectBoardAddition> ApprovedAdditions { get; set; }

	public List<ProjectBoardAddition> NotifiedAdditions { get; set; }
}

public class ProjectBoardAddition
{
	public string Number { get; set; }

	public string Name { get; set; }

	public decimal Amount { get; set; }

	public string Invoices { get; set; }

	/// <summary>
	/// Nullable, so an addition may carry no sequence number.
	/// </summary>
	public int? MinSeqNr { get; set; }

	public DateTime Date { get; set; }
}

public class ProjectPartner
{
	/// <summary>
	/// Nullable, so a partner may have no tenant id.
	/// </summary>
	public Guid? TenantId { get; set; }

	public string TenantName { get; set; }

	public string ContactPerson { get; set; }

	public string Email { get; set; }
}
