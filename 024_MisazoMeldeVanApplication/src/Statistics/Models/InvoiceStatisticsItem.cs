/*
 * Describes one outgoing invoice of a project for statistics, with two computed properties that
 * derive a month and a display label from the stored values.
 */
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Statistics.Models;

public class InvoiceStatisticsItem
{
    public Guid Id { get; set; }
    public string? ProjectNr { get; set; }
    public string? ProjectName { get; set; }
    public string? LeaderName { get; set; }
    public ProjectStatus ProjectStatus { get; set; }
    public OutgoingInvoiceType Type { get; set; }
    public string? Additions { get; set; }
    public DateTime Date { get; set; }
    public string? Nr { get; set; }
    public int SequenceNr { get; set; }
    public decimal PeriodAmount { get; set; }
    public decimal DepositPeriodAmount { get; set; }
    /// <summary>
    /// This is derived on every read from Date, so it is always 1 to 12 and ignores the year.
    /// </summary>
    public int Month => Date.Month;
    /// <summary>
    /// Concatenating a null string yields an empty one, so a missing number gives "Name" after Trim
    /// rather than " Name", and both missing give "".
    /// </summary>
    public string ProjectNrAndName => (ProjectNr + " " + ProjectName).Trim();
}
