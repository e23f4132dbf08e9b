using System;
using System.Net;
using System.Threading.Tasks;
using Flurl.Http;
using Flurl.Util;

namespace Misazo.MeldeVan.Http
{
    /// <summary>
    /// Implementation of the  <see cref="IHttpError" /> interface, that wrap
    /// and exposes Flurl's <see cref="FlurlHttpException" /> class.
    /// </summary>
    public class FlurlHttpError : IHttpError
    {
        private FlurlHttpException _exception;

        /// <summary>
        /// Crete instance of the class
        /// </summary>
        /// <param name="ex">Flurl exception to be exposed</param>
        public FlurlHttpError(FlurlHttpException ex)
        {
            _exception = ex;
            // With no response, as on a timeout or connection failure, the status code is 0, which
            // no real HTTP status uses.
            this.StatusCode = _exception.Call?.HttpResponseMessage?.StatusCode ?? 0;
            // Url and Method stay null when the exception carries no call or request.
            this.Url = _exception.Call?.Request?.Url.ToString();
            this.Method = _exception.Call?.Request?.Verb.ToString();
        }

        /// <inheritdoc />
        public HttpStatusCode StatusCode { get; }

        /// <inheritdoc />
        public string Url { get; }

        /// <inheritdoc />
        public string Method { get; }

        /// <inheritdoc />
        public async Task<string> GetResponseStringAsync()
        {
            // A null body falls back to the exception message, so callers always get text;
            // surrounding quotes are stripped from a JSON string body.
            return (await _exception.GetResponseStringAsync().ConfigureAwait(false))?.StripQuotes()
                ?? _exception.Message; 
        }

        /// <inheritdoc />
        public Task<T> GetResponseJsonAsync<T>()
        {
            return _exception.GetResponseJsonAsync<T>();
        }

        /// <inheritdoc />
        public Exception GetResponseException()
        {
            // The original exception is returned, not a copy, keeping its stack trace and inner
            // exceptions.
            return _exception; 
        }
    }
}
