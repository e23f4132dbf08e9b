/*
 * Turns one recorded HttpCall into a flat log record. It captures the method, the URL-decoded URI,
 * the headers serialized by the given IJsonSerializer, and the request and response bodies, plus
 * timing, completion and any exception. Project, contract and post ids come from the URI path
 * segment after "projects", "contracts" or "posts". The post number is read from a top-level
 * "postNumber" JSON property. Parsing helpers return null instead of throwing on input they cannot
 * read.
 */
using Microsoft.AspNetCore.WebUtilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Text;
using Misazo.MeldeVan.Common;
using System.Text.Json;
using Misazo.MeldeVan.Http;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Module.Views.GeminiConnected.Trace.Models
{
    public class GeminiApiLogging
    {
        public string? Method { get; set; }
        public string? RequestContent { get; set; }
        public string? RequestHeaders { get; set; }
        public string? RequestUri { get; set; }
        public string? ResponseContent { get; set; }
        public string? ResponseHeaders { get; set; }
        public int? StatusCode { get; set; }
        public Guid? ProjectId { get; set; }
        public string? ProjectName { get; set; }
        public Guid? ContractId { get; set; }
        public string? ContractName { get; set; }
        public Guid? PostId { get; set; }
        public string? PostNr { get; set; }
        public Exception? Exception { get; set; }
        public bool Completed { get; set; }
        public TimeSpan? Duration { get; set; }

        public static async Task<GeminiApiLogging> CreateAsync(HttpCall call, IJsonSerializer jsonSerializer)
        {
            var req = call.HttpRequestMessage;
            // A null RequestUri gives an empty segment array, so all three ids end up null; each
            // segment is trimmed of '/' so that keyword comparisons see "projects" rather than
            // "projects/".
            var segments = req.RequestUri?.Segments.Select(c => c.Trim('/')).ToArray() ?? [];
            var log = new GeminiApiLogging
            {
                Method = req.Method.Method,
                RequestUri = WebUtility.UrlDecode(req.RequestUri?.ToString()),
                RequestHeaders = jsonSerializer.Serialize(req.Headers.ToDictionary(c => c.Key, c => c.Value)),
                RequestContent = await ReadContentAsync(req.Content).ConfigureAwait(false)
            };

            log.ProjectId = GetProjectId(segments);
            log.ContractId = GetContractId(segments);
            log.PostId = GetPostId(segments);
            log.Exception = call.Exception;
            log.Completed = call.Completed;
            log.Duration = call.Duration;
            // The request body is checked for a post number first, so calls that fail before any
            // response still carry one when the body has it.
            if (log.PostNr is null)
            {
                log.PostNr = GetPostNr(log.RequestContent);
            }

            if (call.HttpResponseMessage is { } resp)
            {
                log.StatusCode = (int)resp.StatusCode;
                log.ResponseHeaders = jsonSerializer.Serialize(resp.Headers.ToDictionary(c => c.Key, c => c.Value));
                log.ResponseContent = await ReadContentAsync(resp.Content).ConfigureAwait(false);
                // When a response exists, its body replaces the request-derived number, including
                // with null when the response has no "postNumber".
                log.PostNr = GetPostNr(log.ResponseContent);
            }

            return log;
        }

        public string? GetReasonPhrase()
        {
            try
            {
                // The catch keeps this method from throwing for any status code; without a status
                // code the result is null.
                return StatusCode is { } code ? ReasonPhrases.GetReasonPhrase(code) : null;
            }
            catch
            {
                // Ignore.
            }

            return null;
        }

        private static Guid? GetProjectId(IEnumerable<string> segments)
        {
            // For segments "api", "projects", "{guid}", SkipWhile stops at "projects"
            // (case-insensitive), Skip(1) drops it and FirstOrDefault yields the guid; a missing
            // keyword or non-Guid successor gives null.
            return Guid.TryParse(segments.SkipWhile(c => !string.Equals(c, "projects", StringComparison.OrdinalIgnoreCase)).Skip(1).FirstOrDefault(), out var id) ? id : default(Guid?);
        }

        private static Guid? GetContractId(IEnumerable<string> segments)
        {
            return Guid.TryParse(segments.SkipWhile(c => !string.Equals(c, "contracts", StringComparison.OrdinalIgnoreCase)).Skip(1).FirstOrDefault(), out var id) ? id : default(Guid?);
        }

        private static Guid? GetPostId(IEnumerable<string> segments)
        {
            return Guid.TryParse(segments.SkipWhile(c => !string.Equals(c, "posts", StringComparison.OrdinalIgnoreCase)).Skip(1).FirstOrDefault(), out var id) ? id : default(Guid?);
        }

        private static string? GetPostNr(string? content)
        {
            if (!string.IsNullOrWhiteSpace(content))
            {
                try
                {
                    // Non-JSON text, a non-object root or a non-string "postNumber" all throw and
                    // land in the catch, giving null; the document is disposed either way.
                    using var resp = JsonDocument.Parse(content);

                    if (resp.RootElement.TryGetProperty("postNumber", out var val))
                    {
                        return val.GetString();
                    }
                }
                catch
                {
                    // Ignore.
                }
            }

            return null;
        }

        private static async Task<string?> ReadContentAsync(HttpContent? content)
        {
            if (content is null)
            {
                return null;
            }

            // Bytes are decoded with Encoding.Default and passed through Truncate with 16 * 1024 =
            // 16384 so large bodies stay bounded in the log.
            var bytes = await content.ReadAsByteArrayAsync().ConfigureAwait(false);
            return Encoding.Default.GetString(bytes)
                .Truncate(16 * 1024);
        }

    }
}
