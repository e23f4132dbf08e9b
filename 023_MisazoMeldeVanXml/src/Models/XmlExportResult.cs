namespace Misazo.MeldeVan.Xml.Models;

/// <summary>
/// The list starts empty, so an export without validation problems reports zero errors.
/// </summary>
public class XmlExportResult
{
    #region Properties

    public string FileName { get; init; }

    public List<string> SchemaValidationErrors { get; init; } = new();

    #endregion
}
