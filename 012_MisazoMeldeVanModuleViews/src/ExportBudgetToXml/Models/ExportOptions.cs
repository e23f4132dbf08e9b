using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Xml.Models;

namespace Misazo.MeldeVan.Module.Views.ExportBudgetToXml.Models;

/// <summary>
/// Represents the options for XML export operation.
/// </summary>
public class ExportOptions
{
    /// <summary>
    /// Path where the XML files should be saved.
    /// </summary>
    public string Path { get; set; }
    
    /// <summary>
    /// Ns-3459 standard version for the export.
    /// </summary>
    public Ns3459Version Ns3459 { get; set; }
    
    /// <summary>
    /// Project type for the export.
    /// </summary>
    public ProjectType ProjectType { get; set; }
    
    /// <summary>
    /// Whether to convert post IDs to Nsr codes.
    /// </summary>
    public bool ConvertPostId { get; set; }
    
    /// <summary>
    /// Whether to combine work step files into a single file.
    /// </summary>
    public bool CombineFiles { get; set; }
    
    /// <summary>
    /// XML data format to use for export.
    /// </summary>
    public XmlDataFormat XmlDataFormat { get; set; }
    
    /// <summary>
    /// Whether to include descriptions in the export.
    /// </summary>
    public bool WithDescription { get; set; }
}
