namespace Misazo.MeldeVan.Svc.Ditio.Models;

/// <summary>
/// Task (activity) of a project; a parent task groups child tasks through ParentActivityId.
/// </summary>
public class Task
{
    public string? Id { get; set; }

    public string? ProjectId { get; set; }

    public string? ExternalId { get; set; }

    public string? Name { get; set; }

    public string? ParentActivityId { get; set; }

    public bool IsParent { get; set; }

    public bool Active { get; set; }
}
