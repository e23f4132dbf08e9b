namespace Misazo.MeldeVan.Json;

/// <summary>
/// Represents a default value and its associated type as defined in an OpenAPI schema.
/// </summary>
/// <remarks>Use this record to encapsulate the default value and its type for OpenAPI parameters, properties, or
/// schema fields. This is useful when generating or consuming OpenAPI documents that specify default values and require
/// type information for code generation or documentation purposes.</remarks>
/// <param name="Value">The default value assigned to the OpenAPI schema element.</param>
/// <param name="Type">The type of the default value, as defined in the OpenAPI schema.</param>
public record OpenApiDefaultValue(object? Value, Type Type);
