using System.Collections.Concurrent;
using System.Globalization;
using System.Reflection;
using Microsoft.OpenApi;
using Microsoft.OpenApi.Reader;

namespace Misazo.MeldeVan.Json;

/// <summary>
/// Represents a JSON-formatted string that conforms to a JSON Schema definition.
/// </summary>
public readonly struct JsonSchemaString
{
    public JsonSchemaString(string value)
    {
        Value = value;
    }

    /// <summary>
    /// JSON schema definition
    /// </summary>
    public string Value { get; }
}

/// <summary>
/// Provides extension methods for converting and serializing OpenAPI schemas to and from JSON format.
/// </summary>
public static class OpenApiSchemaExtensions
{
    private static readonly ConcurrentDictionary<Type, MethodInfo> TryGetValueMethodCache = new();

    /// <summary>
    /// Converts a JSON schema string to an equivalent OpenAPI schema document.
    /// </summary>
    /// <remarks>This method is typically used to transform JSON-based schema definitions into an object model
    /// that can be used programmatically or serialized to OpenAPI format.</remarks>
    /// <param name="jsonSchema">The JSON schema string to convert. Must be a valid, non-empty schema definition in JSON format.</param>
    /// <returns>An <see cref="IOpenApiSchema"/> instance representing the schema described by the provided JSON string.</returns>
    public static IOpenApiSchema ToOpenApiSchema(this JsonSchemaString jsonSchema)
    {
        // Empty or whitespace text yields an untyped object schema (the default placeholder) instead
        // of an error. Other text is parsed as OpenAPI 3.1 JSON; diagnostics are discarded, so parse
        // problems are not reported here.
        var schema = string.IsNullOrWhiteSpace(jsonSchema.Value)
            ? new OpenApiSchema { Type = JsonSchemaType.Object }
            : OpenApiModelFactory.Parse<OpenApiSchema>(jsonSchema.Value, OpenApiSpecVersion.OpenApi3_1, new(), out _, "json");

        // A schema without fields is read as one with no properties and no required list (Microsoft.OpenApi leaves them null).
        schema?.Properties ??= new Dictionary<string, IOpenApiSchema>();
        schema?.Required ??= new HashSet<string>();
        return schema;
    }

    /// <summary>
    /// Serializes the specified OpenAPI schema to its JSON representation.
    /// </summary>
    /// <param name="schema">The OpenAPI schema instance to serialize to JSON.</param>
    /// <returns>A string containing the JSON representation of the OpenAPI schema.</returns>
    public static string ToJson(this IOpenApiSchema schema)
    {
        using var writer = new StringWriter(CultureInfo.InvariantCulture);
        // Always written in the 3.1 form, matching the version used when parsing.
        schema.SerializeAsV31(new OpenApiJsonWriter(writer));
        return writer.ToString();
    }

    /// <summary>
    /// Retrieves the default value specified in the OpenAPI schema, if available.
    /// </summary>
    /// <remarks>The returned value may be null if the schema does not specify a default value.</remarks>
    /// <param name="schema">The OpenAPI schema instance from which to obtain the default value.</param>
    /// <returns>An <see cref="OpenApiDefaultValue"/> structure containing:<br/>
    /// Value - The default value as an object, or null if no default is specified;<br/>
    /// Type - The CLR type corresponding to the OpenAPI default value, or typeof(object) if unknown.</returns>
    public static OpenApiDefaultValue GetDefaultValue(this IOpenApiSchema schema)
    {
        // Only the concrete OpenApiSchema can be mapped to a CLR type; other implementations, such
        // as references, get a null value typed as object.
        if (schema is not OpenApiSchema oas || schema.Default == null)
        {
            return new OpenApiDefaultValue(null, typeof(object));
        }

        // The mapped CLR type selects which generic TryGetValue overload is called.
        var simpleType = OpenApiTypeMapper.MapOpenApiPrimitiveTypeToSimpleType(oas);
        // AsValue throws when the default is a JSON object or array, so only scalar defaults are
        // supported.
        var defaultValue = schema.Default.AsValue();
        // Generic MethodInfo instances are cached per target type because MakeGenericMethod is
        // costly.
        var method = TryGetValueMethodCache.GetOrAdd(simpleType,
            static type => typeof(System.Text.Json.Nodes.JsonValue).GetMethod(nameof(defaultValue.TryGetValue))!
                .MakeGenericMethod(type));

        // Reflection writes the out argument back into this array slot, so parameters[0] holds the
        // converted value after the call.
        var parameters = new object?[] { null };
        // When conversion to the mapped type fails, Value becomes null while Type still reports
        // the mapped type.
        return new OpenApiDefaultValue(
            (bool)method.Invoke(defaultValue, parameters)! ? parameters[0] : null,
            simpleType);
    }
}
