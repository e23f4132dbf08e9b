namespace Misazo.MeldeVan.Svc.Ditio.Models;

/// <summary>
/// The signed-in integration user and its company.
/// </summary>
public class CurrentUser
{
    public string? CompanyId { get; set; }

    public string? CompanyName { get; set; }

    public string? UserId { get; set; }
}
