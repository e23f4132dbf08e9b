namespace Misazo.MeldeVan.Application.Docs;

/// <summary>
/// The row a request names does not exist.
/// </summary>
public class NotFoundException(string message) : Exception(message);
