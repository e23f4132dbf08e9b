namespace Misazo.MeldeVan.Invoicing.Views.Addition;

/// <summary>
/// Save Addition Result
/// </summary>
public record SaveAdditionResult(bool Success, bool StatusChanged);
