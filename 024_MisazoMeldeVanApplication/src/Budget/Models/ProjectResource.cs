/*
 * Plain mutable data carrier for one resource line of a budget, with no logic, holding its
 * quantities, unit, pricing and markup.
 */
using System;

namespace Misazo.MeldeVan.Application.Budget.Models;

public class ProjectResource
{
    public Guid Id { get; set; }
    /// <summary>
    /// Not initialized, so it is null until assigned.
    /// </summary>
    public Guid[] MainResourceIds { get; set; }
    public Guid BudgetId { get; set; }
    public Guid ResourceGroupId { get; set; }
    public decimal CalculatedQuantity { get; set; }
    public decimal CorrectedQuantity { get; set; }
    public string Name { get; set; }
    public string UnitName { get; set; }
    public string PriceRequest { get; set; }
    public decimal MarkupPercent { get; set; }
    public decimal UnitCost { get; set; }
    public bool IsCalculated { get; set; }
}
