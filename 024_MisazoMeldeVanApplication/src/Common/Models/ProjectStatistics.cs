/*
 * Statistics across several projects. Per-project chart series, invoicing plans and hour
 * statistics are keyed by project Guid, alongside combined date-keyed series and totals.
 */
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Common.Models;

public class ProjectStatistics
{
	/// <summary>
	/// Only Items starts as an empty list; the dictionaries and lists below start as null.
	/// </summary>
	public List<ProjectStatisticsItem> Items { get; set; } = [];

	public Dictionary<Guid, Dictionary<DateTime, decimal>> InvoicedChartData { get; set; }

	public Dictionary<Guid, Dictionary<DateTime, decimal>> CostChartData { get; set; }

	public Dictionary<Guid, List<InvoicingPlan>> InvoicingPlanChartData { get; set; }

	public Dictionary<Guid, SummaryTimeStat[]> HoursData { get; set; }

	/// <summary>
	/// Set separately from Items, so it need not equal Items.Count.
	/// </summary>
	public int TotalCount { get; set; }

	public Dictionary<DateTime, decimal> ActualValues { get; set; }

	public Dictionary<DateTime, decimal> CostValues { get; set; }

	public List<InvoicingPlan> PlannedValues { get; set; }

	public decimal TotalCost { get; set; }

	public decimal UnspecifiedHours { get; set; }
}
