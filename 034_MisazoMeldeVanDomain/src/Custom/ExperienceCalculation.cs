/*
 * A flat record that puts a resource's name, self cost and work code next to a calculation's
 * formulas, loss percent, unit quantity, group and ordering data in one object.
 */
namespace Misazo.MeldeVan.Domain.Custom;

public class ExperienceCalculation
{
    public Guid Id { get; set; }
    public Guid ResourceId { get; set; }
    /// <summary>
    /// ParentId and CalculationParentId are separate nullable links, so either can be absent on its
    /// own.
    /// </summary>
    public Guid? ParentId { get; set; }
    public string Frequency { get; set; }
    public string Formula { get; set; }
    public string Formula2 { get; set; }
    public decimal LossPercent { get; set; }
    public decimal UnitQuantity { get; set; }
    public string Notes { get; set; }
    public Guid? CalculationGroupId { get; set; }
    public string CalculationGroupName { get; set; }
    public bool IsCalculated { get; set; }
    public bool FromTender { get; set; }
    public decimal ResourceSelfCost { get; set; }
    public string ResourceName { get; set; }
    public string WorkCode { get; set; }
    /// <summary>
    /// CalculationId, CalculationCreated and CalculationSeqNr describe the calculation row, as
    /// distinct from Id.
    /// </summary>
    public Guid CalculationId { get; set; }
    public Guid? CalculationParentId { get; set; }
    public DateTime CalculationCreated { get; set; }
    public int CalculationSeqNr { get; set; }
}
