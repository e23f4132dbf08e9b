namespace Misazo.MeldeVan.Xml.Models;

/// <summary>
/// A named file content the 2023 export collects for its text output.
/// </summary>
public record ZipArchiveEntry(string Name, byte[] Content);
