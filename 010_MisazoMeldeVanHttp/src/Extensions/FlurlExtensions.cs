using System.Net.Http;
using FluentValidation;
using Flurl.Http;
using Flurl.Http.Configuration;

namespace Misazo.MeldeVan.Http.Extensions
{
    /// <summary>
    /// Flurl helpers.
    /// </summary>
    public static class FlurlExtensions
    {
        /// <summary>
        /// Add a handler, or a whole chain built with <see cref="DelegatingHandlerExtensions.With"/>,
        /// as middleware: each handler of the chain is added in order, so the chain is kept.
        /// </summary>
        public static IFlurlClientBuilder AddMiddlewareEx(this IFlurlClientBuilder builder, DelegatingHandler handler)
        {
            for (var current = handler; current is not null; current = current.InnerHandler as DelegatingHandler)
            {
                var middleware = current;
                builder.AddMiddleware(() => middleware);
            }

            return builder;
        }

        /// <summary>
        /// Name the calling application and its version in the <c>X-App</c> header.
        /// </summary>
        public static IFlurlRequest WithClientAppHeader(this IFlurlRequest request, string clientApp)
        {
            return request.WithHeader("X-App", clientApp);
        }

        /// <summary>
        /// Validate <paramref name="value"/> before the request is sent.
        /// </summary>
        /// <exception cref="ValidationException">The value is not valid</exception>
        public static IFlurlRequest WithValidation<T>(this IFlurlRequest request, IValidator<T> validator, T value)
        {
            validator.ValidateAndThrow(value);
            return request;
        }
    }
}
