using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Misazo.MeldeVan.Http
{
    /// <summary>
    /// Authentication provider that use delegate function to 
    /// authenticate request
    /// </summary>
    public class DelegatingAuthenticationProvider : IHttpRequestAuthenticationProvider
    {
        private Func<HttpRequestMessage, Task> _authProvider;

        /// <summary>
        /// Crete instance of the class.
        /// </summary>
        /// <param name="authProvider">Delegate to use to authenticate the request</param>
        public DelegatingAuthenticationProvider(Func<HttpRequestMessage, Task> authProvider)
        {
            // Stored without a null check, so construction with null succeeds.
            _authProvider = authProvider;
        }

        public Task AuthenticateRequestAsync(HttpRequestMessage request)
        {
            // The delegate is called as given; a null delegate from the constructor only fails
            // here, on the first request.
            return _authProvider(request);
        }
    }
}
