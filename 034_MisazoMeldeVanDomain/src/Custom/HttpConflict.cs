/*
 * Describes a failed HTTP call by status code, error message, URL and method, and can be rebuilt
 * from JSON. ToString renders a header line followed by the error detail. FlattenedErrorMessage is
 * tried first for that detail, and the raw message is used when it yields nothing.
 */
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using Mapster;
using Microsoft.AspNetCore.WebUtilities;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Domain.Custom;

public class HttpConflict
{
    public HttpStatusCode StatusCode { get; set; }
    public string ErrorMessage { get; set; }
    public string Url { get; set; }
    public string Method { get; set; }

    public HttpConflict()
    {}

    /// <summary>
    /// Deserializes into a temporary instance and copies its values onto this one with Mapster. Any
    /// exception is swallowed, so bad JSON leaves the properties at their defaults.
    /// </summary>
    public HttpConflict(string json)
    {
        if (string.IsNullOrEmpty(json))
            return;

        try
        {
            JsonSerializer.Deserialize<HttpConflict>(json).Adapt(this);
            // Surrounding quotes are removed from the message after mapping.
            ErrorMessage = ErrorMessage?.StripQuotes();
        }
        catch
        {
        }
    }

    public string GetReasonPhrase()
    {
        try
        {
            // Returns null if the lookup throws.
            return ReasonPhrases.GetReasonPhrase((int)StatusCode);
        }
        catch
        {
            return null;
        }
    }

    public override string ToString()
    {
        var sb = new StringBuilder();

        // The StatusCode enum prints its name, e.g. "POST Conflict Conflict: /api/x" for 409.
        var method = $"{Method} {StatusCode} {GetReasonPhrase()}: {Url}"; 
        // Collapses the doubled spaces left when Method or the reason phrase is empty.
        var cleanMethod = Regex.Replace(method, @"\s+", " ");
        sb.AppendLine(cleanMethod);

        var messages = FlattenedErrorMessage();
        if (messages.Any())
            foreach (var (key, value) in messages)
                sb.AppendLine($"{key}: {value}");
        else if (!string.IsNullOrEmpty(ErrorMessage))
            sb.AppendLine(ErrorMessage);

        return sb.ToString();
    }

    public IDictionary<string, object> FlattenedErrorMessage()
    {
        if (string.IsNullOrEmpty(ErrorMessage))
            return new Dictionary<string, object>();

        var text = ErrorMessage.Trim();
        // Only text that looks like a JSON object or array is parsed; anything else yields an
        // empty dictionary.
        if (!((text.StartsWith("{") && text.EndsWith("}")) || (text.StartsWith("[") && text.EndsWith("]"))))
            return new Dictionary<string, object>();

        try
        {
            // Parse failures also fall back to an empty dictionary.
            return JsonDocument.Parse(ErrorMessage).Flatten();
        }
        catch
        {
            return new Dictionary<string, object>();
        }
    }
}
