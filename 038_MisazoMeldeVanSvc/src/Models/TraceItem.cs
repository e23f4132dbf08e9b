/*
 * Captures an HTTP call for tracing as a flat record of strings: the method, the URI, headers
 * serialized as JSON objects, bodies read as text, and the status code with its reason phrase.
 * CreateAsync is the only way to build one. It fills the request and response parts only when they
 * exist, so a missing part leaves nulls and a status code of zero.
 */
using System.Net.Http;
using System.Text.Json;
using Misazo.MeldeVan.Http;

namespace Misazo.MeldeVan.Svc.Models;

public class TraceItem
{
    public string Method { get; set; }

    public string RequestContent { get; set; }

    public string RequestHeaders { get; set; }

    public string RequestUri { get; set; }

    public string ResponseContent { get; set; }

    public string ResponseHeaders { get; set; }

    /// <summary>
    /// The name representation of the http status code.
    /// </summary>
    public string StatusName { get; set; }

    /// <summary>
    /// The integer representation of the http status code.
    /// </summary>
    public int StatusCode { get; set; }

    private TraceItem() { }

    public static async Task<TraceItem> CreateAsync(HttpCall httpCall)
    {
        var trace = new TraceItem();

        var request = httpCall.HttpRequestMessage;
        var response = httpCall.HttpResponseMessage;

        if (request is not null)
        {
            trace.Method = request.Method.Method;
            trace.RequestUri = request.RequestUri?.ToString();
            trace.RequestHeaders = JsonSerializer.Serialize(request.Headers.ToDictionary(c => c.Key, c => c.Value));
            if (request.Content is not null)
                trace.RequestContent = await request.Content.ReadAsStringAsync().ConfigureAwait(false);
        }

        // A failed Flurl call may have no response on the HttpCall itself. The exception's call
        // can still hold the server's reply, so that status and body are recorded too.
        if (response is null && httpCall.Exception is Flurl.Http.FlurlHttpException flurlEx)
        {
            response = flurlEx.Call?.Response?.ResponseMessage;
        }

        if (response is not null)
        {
            trace.StatusCode = (int)response.StatusCode;
            trace.StatusName = response.ReasonPhrase;
            trace.ResponseHeaders = JsonSerializer.Serialize(response.Headers.ToDictionary(c => c.Key, c => c.Value));
            trace.ResponseContent = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
        }

        return trace;
    }
}
