/*
 * An hours entry for either a worker or a machine; Id and Type come from whichever id is set, and
 * the worker id wins when both are set.
 */
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Domain.Custom;

public class WorkUnit
{
    public Guid? Id => WorkerId ?? MachineId;
    public Guid? WorkerId { get; set; }
    public Guid? MachineId { get; set; }
    public string? Name { get; set; }
    public string? Code { get; set; }
    public WorkUnitType Type => CheckType();
    public decimal Hours { get; set; }
    public DateTime? ActualDate { get; set; }

    private WorkUnitType CheckType()
    {
        // With neither id set, Type is None and Id is null.
        if(WorkerId != null) return WorkUnitType.Worker;
        if(MachineId != null) return WorkUnitType.Machine;

        return WorkUnitType.None;
    }
}
