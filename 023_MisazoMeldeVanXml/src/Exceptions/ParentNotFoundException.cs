namespace Misazo.MeldeVan.Xml.Exceptions;

/// <summary>
/// Thrown by an export when a record it starts from (project, user, company, parent post) is not found.
/// </summary>
public class ParentNotFoundException(string message) : Exception(message);
