/*
 * Flatten walks a parsed document recursively through FlattenElement, writing each leaf into one
 * dictionary under its dotted path. JsonPrettify re-indents text, and JsonHasValues tests for a
 * non-empty object or array. Both string methods treat a parse failure as an ordinary result.
 */
using System.Collections;
using System.Text.Json;

namespace Misazo.MeldeVan.Json;

public static class JsonExtensions
{
    private static readonly JsonSerializerOptions PrettifyOptions = new() { WriteIndented = true };

    public static IDictionary<string, object?> Flatten(this JsonDocument doc)
    {
        var dict = new Dictionary<string, object?>();
        // An empty prefix keeps top-level keys bare, so a scalar root lands under the key "".
        FlattenElement(dict, doc.RootElement, "");
        return dict;
    }

    private static void FlattenElement(IDictionary<string, object?> dict, JsonElement element, string prefix)
    {
        switch (element.ValueKind)
        {
            case JsonValueKind.Object:
                foreach (var prop in element.EnumerateObject())
                {
                    // Example: {"a":{"b":[1,2]}} yields keys a.b[0]=1 and a.b[1]=2; empty objects
                    // and arrays add no key.
                    var newPrefix = string.IsNullOrEmpty(prefix) ? prop.Name : $"{prefix}.{prop.Name}";
                    FlattenElement(dict, prop.Value, newPrefix);
                }

                break;

            case JsonValueKind.Array:
                var index = 0;
                foreach (var item in element.EnumerateArray())
                {
                    var indexedPrefix = $"{prefix}[{index}]";
                    FlattenElement(dict, item, indexedPrefix);
                    index++;
                }

                break;

            case JsonValueKind.String:
                // Indexer assignment means a repeated path, such as a duplicated property name,
                // keeps the last value.
                dict[prefix] = element.GetString();
                break;

            case JsonValueKind.Number:
                // Every number becomes a decimal; GetDecimal throws for values outside decimal
                // range.
                dict[prefix] = element.GetDecimal();
                break;

            case JsonValueKind.True:
            case JsonValueKind.False:
                dict[prefix] = element.GetBoolean();
                break;

            case JsonValueKind.Null:
                dict[prefix] = null;
                break;

            default:
                dict[prefix] = element.ToString();
                break;
        }
    }

    public static string JsonPrettify(this string json)
    {
        // Null, empty or whitespace input comes back unchanged, as does text that fails to parse.
        if (string.IsNullOrWhiteSpace(json))
            return json;

        try
        {
            using var doc = JsonDocument.Parse(json);
            return JsonSerializer.Serialize(doc.RootElement, PrettifyOptions);
        }
        catch
        {
            // swallow exceptions because not valid JSON..
        }

        return json;
    }

    public static bool JsonHasValues(this string json)
    {
        try
        {
            using var doc = JsonDocument.Parse(json);
            // Scalars and empty containers give false; parse failures, including null input, also
            // give false.
            return doc.RootElement.ValueKind switch
            {
                JsonValueKind.Object => doc.RootElement.EnumerateObject().Any(),
                JsonValueKind.Array => doc.RootElement.EnumerateArray().Any(),
                _ => false
            };
        }
        catch
        {
            return false;
        }
    }
}
