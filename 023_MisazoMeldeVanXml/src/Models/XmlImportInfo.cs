/*
 * Summary of an import. InvalidCodes and CorrectingStandards default to empty lists, but
 * SchemaValidationErrors has no default and can be null.
 */
using Misazo.MeldeVan.Domain.Entities;


namespace Misazo.MeldeVan.Xml.Models;

public class XmlImportInfo
{
    #region Properties

    public string HtmlDescription { get; init; }

    public int TotalPosts { get; init; }

    public decimal PriceInfoSum { get; init; }

    public List<string> SchemaValidationErrors { get; init; }

    public List<IKode> InvalidCodes { get; init; } = new();

    public List<Standard> CorrectingStandards { get; init; } = new();

    #endregion
}
