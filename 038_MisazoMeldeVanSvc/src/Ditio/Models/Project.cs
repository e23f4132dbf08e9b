namespace Misazo.MeldeVan.Svc.Ditio.Models;

/// <summary>
/// Project record of the integration API.
/// </summary>
public class Project
{
    public string? Id { get; set; }

    public string? Name { get; set; }

    public string? Number { get; set; }

    public bool Active { get; set; }
}
