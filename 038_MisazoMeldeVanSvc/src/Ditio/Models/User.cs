namespace Misazo.MeldeVan.Svc.Ditio.Models;

/// <summary>
/// User found by employee number.
/// </summary>
public class User
{
    public string? FirstName { get; set; }

    public string? LastName { get; set; }

    public string? WorkTitle { get; set; }
}
