using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Domain.Custom;

/// <summary>
/// A construction-day resource relation with its day's date and hours, as the time statistics sum it.
/// </summary>
public class ConstructionRelation
{
    public Guid Id { get; set; }
    public ResourceType ResourceType { get; set; }
    public Guid ResourceId { get; set; }
    public Guid? CostGroupId { get; set; }
    public DateTime? ConstructionDay { get; set; }
    public decimal? ConstructionHours { get; set; }
    public decimal ConstructionHoursUnspecified { get; set; }
    public decimal? ConstructionHoursUnspecifiedRatio { get; set; }
    public decimal ResourceQuantity { get; set; }
    public decimal ProducedQuantity { get; set; }
    public decimal MeasurementQuantity { get; set; }
    public decimal TimeworkQuantity { get; set; }
}

/// <summary>
/// A construction day: its date and hours.
/// </summary>
public class ConstructionView
{
    public Guid Id { get; set; }
    public DateTime? Day { get; set; }
    public decimal? Hours { get; set; }
}
