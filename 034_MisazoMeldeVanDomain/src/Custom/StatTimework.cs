/*
 * Weekly worker and machine hours and costs, optionally tied to a cost group, customer and
 * resource group; TotalCost adds the two costs.
 */
namespace Misazo.MeldeVan.Domain.Custom;

public class StatTimework
{
    public Guid? CostGroupId { get; set; }
    public Guid? CustomerId { get; set; }
    public Guid? ResourceGroupId { get; set; }

    public decimal MachineCost { get; set; }
    public decimal MachineHours { get; set; }
    public decimal WorkerCost { get; set; }
    public decimal WorkerHours { get; set; }

    public int Year { get; set; }
    public int Week { get; set; }

    public decimal TotalCost => WorkerCost + MachineCost;
}
