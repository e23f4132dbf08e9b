/*
 * Flat row of statistics for one project. It holds stored figures for the budget, corrected post
 * values, additions, real worker, machine and invoice costs, invoicing and hours, plus read-only
 * properties derived from them. Every percentage checks its divisor and yields 0 instead of
 * dividing by zero. Extra values kept as JSON in JsonProperties are exposed as an ExpandoObject
 * through the GetDynamicProperties extension.
 */
using System.Dynamic;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Common.Interfaces;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;

namespace Misazo.MeldeVan.Application.Common.Models;

public class ProjectStatisticsItem : IJsonProperties
{
    public Guid Id { get; set; }
    public Guid? MasterProjectId { get; set; }
    public bool IsMasterProject { get; set; }
    public string Name { get; set; }
    public string Number { get; set; }
    public string LeaderName { get; set; }
    public ProjectStatus ProjectStatus { get; set; }
    public string ProjectStatusName => ProjectStatus.GetName();

    public string OfferNumber { get; set; }
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public DateTime? OfferActualDate { get; set; }
    public DateTime? OfferDeadline { get; set; }
    public DateTime Created { get; set; }
    public string Notes { get; set; }

    /// <summary>
    /// Dynamické vlastnosti
    /// </summary>
    public decimal DepositPercent { get; set; }
    public decimal MaxDepositPercent { get; set; }
    public string JsonProperties { get; set; }

    public ExpandoObject DynamicProperties => this.GetDynamicProperties();

    public string ProjectTenders { get; set; }
    public DateTime? ClosingInvoiceDate { get; set; }
    public DateTime? LastOpenedDate { get; set; }
    public string CustomerContactPerson { get; set; }

    /// <summary>
    /// Rozpočtové údaje
    /// </summary>
    public decimal PostPrice { get; set; }
    public decimal AdditionsCost { get; set; }
    public decimal AdditionPostCost { get; set; }
    public decimal CorrectedPostCost { get; set; }
    public decimal CorrectedPostPrice { get; set; }
    public decimal AdditionsPrice { get; set; }
    public decimal AdditionsOrigPrice { get; set; }
    public decimal OptionalPrice { get; set; }
    public int AdditionsCount { get; set; }

    /// <summary>
    /// Skutečné náklady
    /// </summary>
    public decimal WorkerCost { get; set; }

    public decimal MachineCost { get; set; }
    public decimal InvoiceCost { get; set; }

    /// <summary>
    /// Fakturace
    /// </summary>
    public decimal InvoicePrice { get; set; }

    public int InvoiceCount { get; set; }
    public decimal AdditionsInvoicePrice { get; set; }
    public int AdditionsInvoiceCount { get; set; }

    /// <summary>
    /// Odpracované a nacenené hodiny
    /// </summary>
    public decimal WorkerHours { get; set; }

    public decimal MachineHours { get; set; }
    public decimal ProducedPostCost { get; set; }
    public decimal CorrectedCalcHoursCost { get; set; }
    public decimal DepositAmount { get; set; }
    public decimal CalcWorkerHours { get; set; }
    public decimal CalcMachineHours { get; set; }
    public decimal CalcWorkerHoursCorrA { get; set; }
    /// <summary>
    /// Each corrected hour total is its A and B parts added together, e.g. 12 + 3 = 15 worker
    /// hours; machine hours work the same way.
    /// </summary>
    public decimal CalcWorkerHoursCorr => CalcWorkerHoursCorrA + CalcWorkerHoursCorrB;
    public decimal CalcMachineHoursCorrA { get; set; }
    public decimal CalcMachineHoursCorr => CalcMachineHoursCorrA + CalcMachineHoursCorrB;
    public decimal CalcWorkerHoursCorrB { get; set; }
    public decimal CalcMachineHoursCorrB { get; set; }
    public decimal CalcWorkerCost { get; set; }
    public decimal CalcMachineCost { get; set; }
    public decimal PostCost { get; set; }
    public decimal Risk1Amount { get; set; }
    public decimal Risk2Amount { get; set; }
    public decimal MarkupAmount { get; set; }
    /// <summary>
    /// Margin relative to cost: with a corrected price of 120 and a cost of 100, the margin is 20
    /// and the markup is 20. The check here is != 0, so unlike the percentages below, a negative
    /// cost still produces a value.
    /// </summary>
    public decimal MarkupPercent =>
        CorrectedPostCost != 0 ? CorrectedContributionMargin / CorrectedPostCost * 100 : 0;
    /// <summary>
    /// Price including additions. RealContributionMargin and its percentage measure real costs
    /// against this total, not against the corrected price alone.
    /// </summary>
    public decimal AdjustedPostPrice => CorrectedPostPrice + AdditionsPrice;
    public decimal UnspecifiedHours { get; set; }
    public decimal CorrectedContributionMargin => CorrectedPostPrice - CorrectedPostCost;
    public decimal RealCost => WorkerCost + MachineCost + InvoiceCost;
    public decimal RealContributionMargin => AdjustedPostPrice - RealCost;

    /// <summary>
    /// Share of the adjusted price left after real costs: a price of 200 and a real cost of 150
    /// give (1 - 0.75) * 100 = 25. A zero or negative price gives 0.
    /// </summary>
    public decimal RealContibutionMarginPercent =>
        AdjustedPostPrice > 0 ? (1 - RealCost / AdjustedPostPrice) * 100 : 0;

    /// <summary>
    /// Margin relative to price, so the 120/100 case above gives about 16.67 here, against a markup
    /// of 20.
    /// </summary>
    public decimal CorrectedContributionMarginPercent =>
        CorrectedPostPrice > 0 ? (1 - CorrectedPostCost / CorrectedPostPrice) * 100 : 0;

    public decimal AdditionsContributionMargin => AdditionsPrice - AdditionsCost;

    public decimal AdditionsContributionMarginPercent =>
        AdditionsPrice > 0 ? (1 - AdditionsCost / AdditionsPrice) * 100 : 0;

    public decimal RealHoursCost => WorkerCost + MachineCost;

    /// <summary>
    /// How much of the corrected cost has been produced, e.g. 40 of 100 gives 40.
    /// </summary>
    public decimal ProducedCostPercent =>
        CorrectedPostCost > 0 ? ProducedPostCost / CorrectedPostCost * 100 : 0;

    /// <summary>
    /// Invoiced base price over the corrected price only. Additions are measured separately by
    /// AdditionsInvoicedPercent, which divides AdditionsInvoicePrice by AdditionsPrice.
    /// </summary>
    public decimal InvoicedPercent => CorrectedPostPrice > 0 ? InvoicePrice / CorrectedPostPrice * 100 : 0;
    public decimal AdditionsInvoicedPercent => AdditionsPrice > 0 ? AdditionsInvoicePrice / AdditionsPrice * 100 : 0;
    public string CompanySum { get; set; }
}
