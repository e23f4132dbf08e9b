using System.Net.Http;

namespace Misazo.MeldeVan.Http.Extensions
{
    /// <summary>
    /// Helpers to build chains of <see cref="DelegatingHandler"/>s.
    /// </summary>
    public static class DelegatingHandlerExtensions
    {
        /// <summary>
        /// Append <paramref name="next"/> at the end of the chain started by <paramref name="handler"/>.
        /// </summary>
        /// <returns>The first handler of the chain</returns>
        public static DelegatingHandler With(this DelegatingHandler handler, DelegatingHandler next)
        {
            handler.Innermost().InnerHandler = next;
            return handler;
        }

        /// <summary>
        /// Append an <see cref="AuthenticationHandler"/> using <paramref name="authenticationProvider"/> to the chain.
        /// </summary>
        public static DelegatingHandler WithAuthentication(this DelegatingHandler handler, IHttpRequestAuthenticationProvider authenticationProvider)
        {
            return handler.With(authenticationProvider.AsDelegatingHandler());
        }

        /// <summary>
        /// Wrap the provider in an <see cref="AuthenticationHandler"/>.
        /// </summary>
        public static DelegatingHandler AsDelegatingHandler(this IHttpRequestAuthenticationProvider authenticationProvider)
        {
            return new AuthenticationHandler(authenticationProvider);
        }

        /// <summary>
        /// End the chain with a <see cref="HttpClientHandler"/>, so it can be given to a <see cref="HttpClient"/>.
        /// </summary>
        public static DelegatingHandler WithDefaultInnerHandler(this DelegatingHandler handler)
        {
            var innermost = handler.Innermost();
            innermost.InnerHandler ??= new HttpClientHandler();
            return handler;
        }

        internal static DelegatingHandler Innermost(this DelegatingHandler handler)
        {
            var current = handler;
            while (current.InnerHandler is DelegatingHandler inner)
                current = inner;
            return current;
        }
    }
}
