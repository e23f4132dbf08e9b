namespace Misazo.MeldeVan.Svc.Visma.Data;

/// <summary>
/// One accounting line offered for import (supplier cost per project and voucher line).
/// </summary>
public class RegnskapImportDatabase
{
    public string? Prosjekt { get; set; }

    public string? ProjectName { get; set; }

    public decimal? Bilagsnr { get; set; }

    public decimal? BilagsnrSekvnr { get; set; }

    public DateTime? Dato { get; set; }

    public string? Mottaksnr { get; set; }

    public string? PoNumber { get; set; }

    /// <summary>
    /// Import time stamp as text; it is parsed as the line's creation time.
    /// </summary>
    public string? ImportId { get; set; }

    public decimal? Belop { get; set; }

    public int? LevNr { get; set; }

    public string? LevNavn { get; set; }

    public string? OrgNr { get; set; }

    /// <summary>
    /// Address of the voucher document.
    /// </summary>
    public string? WebId { get; set; }

    public string? Prodkode { get; set; }

    public string? CostCodeName { get; set; }

    public string? CostType { get; set; }
}
