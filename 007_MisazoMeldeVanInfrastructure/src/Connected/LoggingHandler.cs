/*
 * Logs each failed HTTP call in the handler pipeline, including its status, reason, method and
 * URI. The response itself is returned unchanged.
 */
namespace Misazo.MeldeVan.Infrastructure.Connected;

using Microsoft.Extensions.Logging;

public class LoggingHandler : DelegatingHandler
{
    private ILogger logger;

    public LoggingHandler(ILogger logger)
    {
        this.logger = logger;
    }

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
        // Only status codes outside 200–299 are logged, and nothing here throws for them.
        if (!response.IsSuccessStatusCode)
        {
            string message = $"Call failed with status code {response.StatusCode} ({response.ReasonPhrase}): {request.Method:U} {request.RequestUri}";
            logger.LogError(message);
        }
        return response;
    }
}
