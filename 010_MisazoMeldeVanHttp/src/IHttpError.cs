using System;
using System.Net;
using System.Threading.Tasks;

namespace Misazo.MeldeVan.Http
{
    /// <summary>
    /// An HTTP call that failed, as returned by the API clients instead of an exception.
    /// </summary>
    public interface IHttpError
    {
        /// <summary>
        /// Status code of the response, 0 when there was no response.
        /// </summary>
        HttpStatusCode StatusCode { get; }

        /// <summary>
        /// Url of the request.
        /// </summary>
        string Url { get; }

        /// <summary>
        /// HTTP method of the request.
        /// </summary>
        string Method { get; }

        /// <summary>
        /// Read the response body as string.
        /// </summary>
        Task<string> GetResponseStringAsync();

        /// <summary>
        /// Read the response body as JSON.
        /// </summary>
        Task<T> GetResponseJsonAsync<T>();

        /// <summary>
        /// The exception behind the error.
        /// </summary>
        Exception GetResponseException();
    }
}
