using System.Net.Http;
using System.Threading.Tasks;

namespace Misazo.MeldeVan.Http
{
    /// <summary>
    /// Authenticates an outgoing request, e.g. by setting its authorization header.
    /// </summary>
    public interface IHttpRequestAuthenticationProvider
    {
        /// <summary>
        /// Authenticate the request before it is sent.
        /// </summary>
        Task AuthenticateRequestAsync(HttpRequestMessage request);
    }
}
