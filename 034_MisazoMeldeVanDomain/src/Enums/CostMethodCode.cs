namespace Misazo.MeldeVan.Domain.Enums;

/// <summary>
/// How a resource's cost is given; a new resource takes its unit cost.
/// </summary>
public enum CostMethodCode : byte
{
    UnitCost = 0
}
