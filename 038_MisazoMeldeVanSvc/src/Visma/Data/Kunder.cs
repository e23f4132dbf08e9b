namespace Misazo.MeldeVan.Svc.Visma.Data;

/// <summary>
/// Customer of the accounting database.
/// </summary>
public class Kunder
{
    public int KundeNr { get; set; }

    public string? OrgNr { get; set; }

    public string? Kundenavn { get; set; }
}
