using System.Collections.Generic;
using Misazo.MeldeVan.Xml.Models;

namespace Misazo.MeldeVan.Module.Views.ExportBudgetToXml.Models;

/// <summary>
/// Represents the result of XML export operation.
/// </summary>
public class ExportResult
{
    /// <summary>
    /// Indicates whether the export was successful.
    /// </summary>
    public bool Success { get; set; }
    
    /// <summary>
    /// Error message if export failed.
    /// </summary>
    public string? Error { get; set; }
    
    /// <summary>
    /// List of individual export results from serializer.
    /// </summary>
    public List<XmlExportResult> Results { get; init; } = [];
}
