/*
 * Wires API-key authentication and per-request database access into the host. AddApiKeyAuth
 * registers ApiKeyAuthenticationHandler under "ApiKeyScheme", and UseApiKeyAuth adds middleware
 * that runs that scheme on each request. AddApiDbContext builds the scoped IApiDbContext from the
 * x-api-key claim that the handler puts on the user. ConfigureEndpoints holds the FastEndpoints
 * routing, JSON and error settings. The claim lookup only finds a key after authentication has
 * placed the handler's principal on the request.
 */
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Misazo.MeldeVan.Svc.Data;
using Misazo.MeldeVan.Database;
using Misazo.MeldeVan.Data.Extensions;
using Misazo.MeldeVan.WebApplication;
using Misazo.MeldeVan.Svc.Configuration;
using Misazo.MeldeVan.WebApplication.Data;

namespace Misazo.MeldeVan.Svc.Api
{
    public static class ApiExtensions
    {
        public static AuthenticationBuilder AddApiKeyAuth(this AuthenticationBuilder builder)
        {
            // This literal must equal ApiKeyAuthenticationHandler.ApiKeyScheme, because the
            // middleware authenticates by that constant.
            return builder.AddScheme<AuthenticationSchemeOptions, ApiKeyAuthenticationHandler>("ApiKeyScheme", null);
        }

        public static IApplicationBuilder UseApiKeyAuth(this IApplicationBuilder app)
        {
            return app.UseMiddleware<ApiKeyAuthenticationMiddleware>();
        }

        /// <summary>
        /// The API's FastEndpoints settings: versioned routes under api, camel-case JSON with enum
        /// names, and problem details for errors.
        /// </summary>
        public static void ConfigureEndpoints(FastEndpoints.Config c)
        {
            c.Versioning.Prefix = "v";
            c.Versioning.DefaultVersion = 0;
            c.Endpoints.RoutePrefix = "api";
            c.Serializer.Options.PropertyNamingPolicy = JsonNamingPolicy.CamelCase;
            c.Serializer.Options.Converters.Add(new JsonStringEnumConverter());
            c.Errors.UseProblemDetails(x =>
            {
                x.AllowDuplicateErrors = true;
                x.IndicateErrorCode = true;
                x.IndicateErrorSeverity = true;
                x.TypeValue = "https://www.rfc-editor.org/rfc/rfc7231#section-6.5.1";
                x.TitleValue = "One or more validation errors occurred.";
                // Replaces the fixed TitleValue per response status: 400 gives "Validation Error",
                // 404 gives "Not Found", and any other status gives the generic text.
                x.TitleTransformer = pd => pd.Status switch
                {
                    400 => "Validation Error",
                    404 => "Not Found",
                    _ => "One or more errors occurred!"
                };
            });
        }



        public static void AddApiDbContext(this IServiceCollection services)
        {
            services.AddHttpContextAccessor(); // Ensure this is registered
            // Each resolution creates a new resolver, but all of them share its static factory
            // cache.
            services.AddTransient<IApiDbContextFactoryResolver, ApiDbContextFactoryResolver>();
            services.AddScoped<IApiDbContext>(provider =>
            {
                var httpContextAccessor = provider.GetRequiredService<IHttpContextAccessor>();
                var httpContext = httpContextAccessor.HttpContext;

                if (httpContext == null)
                {
                    // Return a default (non-functional) DbContext when there is no HTTP context
                    var builder = new Microsoft.EntityFrameworkCore.DbContextOptionsBuilder<ApiDbContext>();
                    // The placeholder data source produces a well-formed connection string;
                    // nothing connects until the context is first used.
                    builder.UseSqlServer(new SqlConnectionStringBuilder { DataSource = "_" }.ToString());
                    return builder.Options.GetDbContextFactory().CreateDbContext();
                }

                // The key comes from the claim that the handler adds on success, not from the
                // header, so an unauthenticated request lands in the exception below.
                var apikey = httpContext.User.Claims.FirstOrDefault(c => c.Type == "x-api-key")?.Value;
                if (string.IsNullOrEmpty(apikey))
                {
                    throw new InvalidOperationException("ApiKey was not provided");
                }
                var contextFactoryResolver = provider.GetRequiredService<IApiDbContextFactoryResolver>();
                // This usually hits the cache that authentication filled for the same key.
                var resolveResult = contextFactoryResolver.Resolve(apikey);

                // A ResolveError becomes an InvalidOperationException when the service is
                // resolved, so the consuming endpoint fails instead of receiving a null context.
                return resolveResult.Match(
                    factory => factory.CreateDbContext(),
                    error => throw new InvalidOperationException(error.ErrorMessage)
                    );
            });
        }
    }
}
