/*
 * Parses a JSON string into a standalone element, returning false instead of throwing.
 */
namespace Misazo.MeldeVan.Infrastructure.Connected;

using System.Text.Json;

public static class JsonHelpers
{
    public static bool TryToJsonElement(string json, out JsonElement element)
    {
        element = default;
        if (string.IsNullOrWhiteSpace(json))
        {
            return false;
        }

        try
        {
            using var doc = JsonDocument.Parse(json);
            // The clone stays valid after the document is disposed at the end of this block.
            element = doc.RootElement.Clone();
            return true;
        }
        catch (JsonException)
        {
            return false;
        }
    }
}
