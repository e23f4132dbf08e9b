using System;
using System.IO;
using System.Linq;
using System.Net.Http;

namespace Misazo.MeldeVan.Http.Extensions
{
    /// <summary>
    /// File information read from a response's headers.
    /// </summary>
    public static class HttpResponseMessageExtensions
    {
        /// <summary>
        /// Mime type from the <c>content-type</c> header.
        /// </summary>
        public static string GetMimeType(this HttpResponseMessage response)
        {
            return response.Content?.Headers.ContentType?.MediaType;
        }

        /// <summary>
        /// True when the <c>content-type</c> is an image type.
        /// </summary>
        public static bool IsImage(this HttpResponseMessage response)
        {
            return response.GetMimeType()?.StartsWith("image/", StringComparison.OrdinalIgnoreCase) == true;
        }

        /// <summary>
        /// File name from the <c>content-disposition</c> header, else the last segment of the request url.
        /// </summary>
        public static string GetFileName(this HttpResponseMessage response)
        {
            var disposition = response.Content?.Headers.ContentDisposition;
            var fileName = disposition?.FileNameStar ?? disposition?.FileName;
            if (!string.IsNullOrWhiteSpace(fileName))
                return fileName.Trim('"');

            var uri = response.RequestMessage?.RequestUri;
            return uri is null ? null : Uri.UnescapeDataString(uri.Segments.LastOrDefault() ?? string.Empty).TrimEnd('/');
        }

        /// <summary>
        /// Extension of <see cref="GetFileName"/>, with the leading dot.
        /// </summary>
        public static string GetFileExtension(this HttpResponseMessage response)
        {
            return Path.GetExtension(response.GetFileName());
        }
    }
}
