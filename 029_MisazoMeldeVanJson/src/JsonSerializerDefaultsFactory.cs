using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Misazo.MeldeVan.Json;

/// <summary>
/// Provides factory methods for creating preconfigured instances of <see cref="JsonSerializerOptions"/> with
/// commonly used converters and deserialization settings.
/// </summary>
/// <remarks>Use the methods of this class to obtain <see cref="JsonSerializerOptions"/> that include support for
/// string-based enum serialization, booleans read from 0/1 numbers, and conditional property serialization through
/// ShouldSerialize methods. These options are suitable for both serialization and deserialization scenarios where schema flexibility and
/// backward compatibility are required. The returned options are read-only and thread-safe for concurrent
/// access.</remarks>
public static class JsonSerializerDefaultsFactory
{
    /// <summary>
    /// Each call builds a fresh instance, frozen by MakeReadOnly, so callers cannot alter shared
    /// settings and must copy it to change anything.
    /// </summary>
    public static JsonSerializerOptions CreateDefaultOptions()
    {
        // Enums are written as their names and null properties are omitted; cycles write null
        // instead of throwing.
        var options = new JsonSerializerOptions(JsonSerializerDefaults.General)
        {
            WriteIndented = false,
            Converters =
            {
                new JsonStringEnumConverter(),
                new BoolAsNumberConverter()
            },
            DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
            ReferenceHandler = ReferenceHandler.IgnoreCycles
        };
        var resolver = new DefaultJsonTypeInfoResolver();
        // The modifier must be added before the resolver joins the chain and before MakeReadOnly,
        // after which options and resolver are locked.
        resolver.Modifiers.Add(ContractModifiers.ShouldSerialize);
        options.TypeInfoResolverChain.Add(resolver);
        options.MakeReadOnly();
        return options;
    }
}
