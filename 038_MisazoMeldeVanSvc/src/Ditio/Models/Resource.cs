namespace Misazo.MeldeVan.Svc.Ditio.Models;

/// <summary>
/// Resource details; Type.BaseType 5 is a machine.
/// </summary>
public class Resource
{
    public string? Description { get; set; }

    public ResourceType? Type { get; set; }
}

public class ResourceType
{
    public int BaseType { get; set; }
}
