using System;
using System.Net.Http;

namespace Misazo.MeldeVan.Http
{
    /// <summary>
    /// Represents an HTTP Request and its response.
    /// </summary>
    public class HttpCall
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HttpCall" /> class.
        /// </summary>
        /// <param name="request">The HTTP request.</param>
        public HttpCall(HttpRequestMessage request)
        {
            // The request is stored as given and never replaced, so ToString throws if it was
            // null.
            this.HttpRequestMessage = request;
        }

        /// <summary>
        /// Gets the HTTP request.
        /// </summary>
        public HttpRequestMessage HttpRequestMessage { get; }

        /// <summary>
        /// Gets or sets the HTTP response.
        /// </summary>
        public HttpResponseMessage HttpResponseMessage { get; set; }

        /// <summary>
        /// Gets or sets the exception thrown, if call failed.
        /// </summary>
        public Exception Exception { get; set; }
        
        /// <summary>
        /// true only if <see cref="HttpResponseMessage" /> is not null.
        /// </summary>
        public bool Completed => this.HttpResponseMessage != null;

        /// <summary>
        /// Gets or sets the date/time the request was sent.
        /// </summary>
        public DateTime StartedUtc { get; set; }
        
        /// <summary>
        /// Gets or sets the date/time the response was received.
        /// </summary>
        public DateTime? EndedUtc { get; set; }

        /// <summary>
        /// Gets the <see cref="TimeSpan" /> from <see cref="StartedUtc" /> until <see cref="EndedUtc" /> (or <c>null</c> if <see cref="EndedUtc" /> is <c>null</c>).
        /// </summary>
        public TimeSpan? Duration => this.EndedUtc - this.StartedUtc;

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return $"{this.HttpRequestMessage.Method:U} {this.HttpRequestMessage.RequestUri}";
        }
    }
}
