// Stand-in for package JsonFlatten (written from the callers). The only caller (034
// SpreadsheetInvoice.2.cs) imports the namespace beside Newtonsoft.Json.Linq; this gives the
// flatten of a JObject into path/value pairs ("a.b[0].c" -> value).
using Newtonsoft.Json.Linq;

namespace JsonFlatten;

public static class JsonFlattenExtensions
{
    public static IDictionary<string, object?> Flatten(this JObject jsonObject) =>
        jsonObject.Descendants()
            .Where(token => !token.HasValues && token is not JProperty)
            .ToDictionary(token => token.Path, token => token is JValue value ? value.Value : null);
}
