namespace Misazo.MeldeVan.Invoicing.Models;

/// <summary>
/// One row of a side-by-side check between a value read from the spreadsheet and the value already
/// stored in MeldeVan.
/// </summary>
public class DataComparison
{
    public string PropertyName { get; set; }

    public string SpreadsheetValue { get; set; }

    public string MeldeVanValue { get; set; }
}
