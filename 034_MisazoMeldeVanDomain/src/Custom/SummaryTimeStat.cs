/*
 * Per-resource summary of planned, measured, produced and logged quantities, tagged as budget,
 * addition or side work.
 */
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Domain.Custom;

public enum SummaryTimeStatType
{
    Budget,
    Addition,
    SideWork
}

public class SummaryTimeStat
{
    public Guid ResourceId { get; set; }
    public string? ResourceName { get; set; }
    public string? ResourceGroupName { get; set; }
    public Guid? CostGroupId { get; set; }
    public string? CostGroupName { get; set; }
    public SummaryTimeStatType Type { get; set; }
    public string? TypeName { get; set; }
    public decimal ResourceQuantity { get; set; }
    public decimal MeasurementQuantity { get; set; }
    public decimal ProducedQuantity { get; set; }
    public decimal TimeworkQuantity { get; set; }

    /// <summary>
    /// Resource plus measurement quantity is the planned total, so 100 + 20 with 90 produced leaves
    /// 30 to produce.
    /// </summary>
    public decimal LeftToProduce => ResourceQuantity + MeasurementQuantity - ProducedQuantity;
    public decimal LeftHours => ResourceQuantity + MeasurementQuantity - TimeworkQuantity;
    /// <summary>
    /// Positive when more has been produced than logged as time work, negative when less.
    /// </summary>
    public decimal Prognosis => ProducedQuantity - TimeworkQuantity;
    public ResourceType ResourceType { get; set; }
}
