/*
 * Holds what loading an import file reports: description, error text, post count, price sum,
 * invalid codes, known standards and schema validation errors.
 */
using System.Collections.Generic;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Xml.Models;

namespace Misazo.MeldeVan.Budgeting.Views.ImportProject.Models;

public class XmlImportInfo
{
    public string Description { get; set; }
    public string ErrorMessage { get; set; }
    public int TotalPosts { get; set; }
    public decimal PriceInfoSum { get; set; }
    public List<IKode> InvalidCodes { get; set; } = [];
    public List<Standard> Standards { get; set; } = [];
    /// <summary>
    /// Unlike the two lists above, this one starts out null.
    /// </summary>
    public List<string> SchemaValidationErrors { get; set; }
}
