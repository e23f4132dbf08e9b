/*
 * Runs the API-key scheme on every request. A failure gets a 401 with the failure message as a
 * plain body and stops the pipeline. Otherwise the request's user is replaced with the
 * authenticated principal before the next component runs.
 */
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Http;
using Misazo.MeldeVan.Svc.Api;

namespace Misazo.MeldeVan.Svc.Api
{
    internal class ApiKeyAuthenticationMiddleware
    {
        private RequestDelegate _next;

        public ApiKeyAuthenticationMiddleware(RequestDelegate next)
        {
            _next = next;
        }

        public async Task InvokeAsync(HttpContext context)
        {
            var result = await context.AuthenticateAsync(ApiKeyAuthenticationHandler.ApiKeyScheme);

            if (!result.Succeeded)
            {
                context.Response.StatusCode = StatusCodes.Status401Unauthorized;

                var message = result.Failure?.Message ?? "Unauthorized";
                await context.Response.WriteAsync(message);
                return;
            }

            // Setting User here lets AddApiDbContext find the key claim later in the request.
            context.User = result.Principal!;
            await _next(context);
        }
    }
}
