namespace Misazo.MeldeVan.Xml.Models;

/// <summary>
/// Minimal priced item passed to the shared import: ID, unit, quantity and unit price.
/// </summary>
public class PlainPost
{
    #region Properties

    public string Id { get; set; }

    public decimal UnitPrice { get; set; }

    public string Unit { get; set; }

    public decimal Quantity { get; set; }

    #endregion
}
