namespace Misazo.MeldeVan.Domain.EntityTypeConfigurations;

/// <summary>
/// Table names for raw SQL. StandardFlow and StandardFavourite are base tables that no migration creates (as WorkCode and Standard);
/// their names are taken from the callers.
/// </summary>
public static class Tables
{
    public const string StandardFlow = nameof(StandardFlow);
    public const string StandardFavourite = nameof(StandardFavourite);
    public const string WorkCode = nameof(WorkCode);
    public const string WorkCodeDocument = nameof(WorkCodeDocument);
}

/// <summary>
/// Column names for raw SQL.
/// </summary>
public static class Column
{
    public const string Id = nameof(Id);
    public const string StandardId = nameof(StandardId);
    public const string WorkCodeId = nameof(WorkCodeId);
}
