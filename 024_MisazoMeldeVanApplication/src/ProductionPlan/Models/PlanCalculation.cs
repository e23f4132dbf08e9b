/*
 * Holds per-budget figures for a plan: group and resource names, resource type, and quantity and
 * cost each alongside a prognosed value, all set only at initialization.
 */
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.ProductionPlan.Models;

public class PlanCalculation
{
    public Guid BudgetId { get; init; }

    public string GroupName { get; init; } 

    public string ResourceName { get; init; }

    public ResourceType Type { get; init; }

    /// <summary>
    /// Quantity
    /// </summary>
    public decimal Quantity { get; init; }

    /// <summary>
    /// Prognosed qty
    /// </summary>
    public decimal PrognosedQuantity { get; init; }

    public decimal Cost { get; init; }

    public decimal PrognosedCost { get; init; }
}
