/*
 * Authenticates a request by its x-api-key header and accepts the key only if the resolver can
 * produce a database context factory for it. Endpoints marked AllowAnonymous, and requests with no
 * matched endpoint, succeed without a key. On success the principal gets a fixed name claim and,
 * when a key was checked, an x-api-key claim that AddApiDbContext later reads. A failure carries
 * the resolver's message, which the middleware writes to the response.
 */
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Options;
using System.Net.Http;
using System.Security.Claims;
using System.Text.Encodings.Web;
using Misazo.MeldeVan.Svc.Api;

namespace Misazo.MeldeVan.Svc.Api
{


    public class ApiKeyAuthenticationHandler : AuthenticationHandler<AuthenticationSchemeOptions>
    {
        public const string ApiKeyScheme = "ApiKeyScheme";

        private IApiDbContextFactoryResolver _apiContextFactoryResolver;

        public ApiKeyAuthenticationHandler(
            IOptionsMonitor<AuthenticationSchemeOptions> options,
            ILoggerFactory logger,
            UrlEncoder encoder,
            IApiDbContextFactoryResolver factoryResolver)
            : base(options, logger, encoder)
        {
            _apiContextFactoryResolver = factoryResolver;
        }

        protected override Task<AuthenticateResult> HandleAuthenticateAsync()
        {
            if (IsPublicEndpoint())
            {
                return Task.FromResult(Success());
            }
            if (!Request.Headers.TryGetValue("x-api-key", out var apiKeyHeader))
            {
                return Task.FromResult(AuthenticateResult.Fail("ApiKey was not provided"));
            }

            // StringValues.ToString joins repeated header values with commas, so such a request
            // resolves the combined string.
            var apiKey = apiKeyHeader.ToString();

            var dbContextFactoryResult = _apiContextFactoryResolver.Resolve(apiKey);

            return dbContextFactoryResult.Match(
                _ => Task.FromResult(Success(apiKey)),
                error => Task.FromResult(AuthenticateResult.Fail(error.ErrorMessage))
            );

        }
        private bool IsPublicEndpoint()
        {
            var endpoint = Context.GetEndpoint();
            // A null endpoint yields null, which is not false, so requests without a routed
            // endpoint count as public.
            return endpoint?.Metadata.OfType<AllowAnonymousAttribute>().Any() != false;
        }
        /// <summary>
        /// Public requests pass null here, so they get no key claim and cannot resolve
        /// IApiDbContext.
        /// </summary>
        private static AuthenticateResult Success(string apiKey = null)
        {
            var claims = new List<Claim>() {
                            new(ClaimTypes.Name, "ApiUser")
                        };
            if (apiKey != null)
            {
                claims.Add(new Claim("x-api-key", apiKey));
            }
            var claimsPrincipal = new ClaimsPrincipal(new ClaimsIdentity(claims, "apiKey"));

            return AuthenticateResult.Success(new AuthenticationTicket(claimsPrincipal, ApiKeyScheme));
        }
    }
}
