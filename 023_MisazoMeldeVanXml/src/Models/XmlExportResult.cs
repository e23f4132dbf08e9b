namespace Misazo.MeldeVan.Xml.Models;

/// <summary>
/// The list starts empty, so an export without validation problems reports zero errors.
/// </summary>
public class XmlExportResult
{
    public XmlExportResult()
    {
    }

    /// <summary>
    /// A result built in memory: its content, its name and its extension (".xml" or ".txt"). The file name is
    /// name and extension until the content is written to a file.
    /// </summary>
    public XmlExportResult(byte[] buffer, string name, string format)
    {
        Buffer = buffer;
        Name = name;
        Format = format;
        FileName = name + format;
    }

    #region Properties

    public string FileName { get; set; }

    public List<string> SchemaValidationErrors { get; init; } = new();

    public byte[] Buffer { get; }

    public string Name { get; }

    public string Format { get; }

    public DateTime RevisjonsDato { get; init; }

    public int RevisjonsNummer { get; init; }

    #endregion
}
