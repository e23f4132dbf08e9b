/*
 * Import outcome, where Success has the value 0 and Failed has the value 1.
 */
namespace Misazo.MeldeVan.Xml.Models;

public enum XmlImportStatus : int
{
    Success, 
    Failed
}
