using System.Text.Json;
using System.Text.Json.Serialization;

namespace Misazo.MeldeVan.Json;

/// <summary>
/// Ensures that boolean values in JSON are always read and written as proper JSON booleans,
/// regardless of whether they are represented as 0/1 numbers in the input.
/// </summary>
public class BoolAsNumberConverter : JsonConverter<bool>
{
    /// <summary>
    /// Only a number that fits in an Int32 is accepted, and only 1 reads as true, so 0, 2 and -1
    /// all read as false; 1.5 or a string token throws a JsonException.
    /// </summary>
    public override bool Read(ref Utf8JsonReader reader, Type typeToConvert,
        JsonSerializerOptions options) =>
        reader.TokenType switch
        {
            JsonTokenType.Number when reader.TryGetInt32(out var num) => num == 1,
            JsonTokenType.True => true,
            JsonTokenType.False => false,
            _ => throw new JsonException("Invalid token for boolean value."),
        };

    /// <summary>
    /// Writing always emits a JSON boolean, so values read from 0/1 round-trip as true/false rather
    /// than as numbers.
    /// </summary>
    public override void Write(Utf8JsonWriter writer, bool value, JsonSerializerOptions options) =>
        writer.WriteBooleanValue(value);
}
