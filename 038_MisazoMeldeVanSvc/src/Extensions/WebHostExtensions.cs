/*
 * Configures Kestrel listeners from the stored semicolon-separated application URLs. HTTPS
 * endpoints are bound with a certificate from the certificate service, and plain HTTP endpoints
 * are bound directly, plus a fixed local HTTP stub port. Host names are resolved through DNS, and
 * each resolved address gets its own listener. Middleware redirects requests arriving on the stub
 * port to the first configured HTTPS URL, or otherwise the first URL. The UI culture is also set
 * from the stored web app language.
 */
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using Microsoft.AspNetCore.Http.Extensions;
using Microsoft.AspNetCore.Server.Kestrel.Core;
using Microsoft.AspNetCore.Server.Kestrel.Https;
using Microsoft.Extensions.FileProviders;
using Misazo.MeldeVan.Svc.Configuration;
using Misazo.MeldeVan.Svc.Services;

namespace Misazo.MeldeVan.Svc.Extensions;

using WebApplication = Microsoft.AspNetCore.Builder.WebApplication;

public static class WebHostExtensions
{
    private const string StubUrl = "http://localhost:55001/";

    public static void ConfigureUrls(this ConfigureWebHostBuilder webHost)
    {
        webHost.ConfigureKestrel(serverOptions =>
        {
            var services = serverOptions.ApplicationServices;
            var webHostSettings = services.GetService<IWebHostSettingsRepository>();
            var urls = (webHostSettings?.Single().ApplicationUrl ?? "https://localhost:5001/").Split(";").Select(c => new Uri(c)).ToList();
            var httpsUrls = urls.Where(uri => string.Equals(uri.Scheme, "https", StringComparison.OrdinalIgnoreCase)).ToList();
            var httpUrls = urls.Where(uri => !string.Equals(uri.Scheme, "https", StringComparison.OrdinalIgnoreCase)).ToList();

            // We need to add a dummy URL here as the plugins like e.g. Healthcheck does not work properly without this.
            httpUrls.Add(new Uri(StubUrl));

            if (httpsUrls.Count != 0)
            {
                var hosts = new List<string>();
                var ipEndpoints = new List<(IPAddress IpAddress, int Port)>();

                foreach (var uri in httpsUrls)
                {
                    // An explicit port of 0 is mapped to the HTTPS default 443.
                    var port = uri.Port == 0 ? 443 : uri.Port;

                    hosts.Add(uri.Host);

                    if (!IPAddress.TryParse(uri.Host, out var hostAsIp))
                    {
                        var entry = Dns.GetHostEntry(uri.Host);

                        hosts.AddRange(entry.AddressList.Select(c => c.ToString()));
                        ipEndpoints.AddRange(entry.AddressList.Select(c => (c, port)));
                    }
                    else
                    {
                        ipEndpoints.Add((hostAsIp, port));
                    }
                }

                var serverAuthenticationCertificateService = new ServerAuthenticationCertificate(services.GetService<ILoggerFactory>().CreateLogger<ServerAuthenticationCertificate>());
                // An interactive run uses the current user's certificate store, and a service run
                // uses the local machine store.
                var storeLocation = Environment.UserInteractive ? StoreLocation.CurrentUser : StoreLocation.LocalMachine;
                var cert = serverAuthenticationCertificateService.GetOrAdd(
                    "localhost",
                    hosts.ToArray(),
                    "MeldeVan.Svc",
                    storeLocation);


                // Without a certificate, no HTTPS listener is bound at all, while the HTTP
                // listeners below are still set up.
                if (cert is not null)
                {
                    foreach (var (ipAddress, port) in ipEndpoints)
                    {
                        serverOptions.Listen(ipAddress, port, listenOptions =>
                        {
                            listenOptions.UseHttps(new HttpsConnectionAdapterOptions { ServerCertificate = cert });
                        });
                    }
                }
            }

            // This includes the stub URL, so port 55001 is bound on every address localhost
            // resolves to.
            foreach (var uri in httpUrls)
            {
                if (!IPAddress.TryParse(uri.Host, out var hostAsIp))
                {
                    var entry = Dns.GetHostEntry(uri.Host);

                    foreach (var ipAddress in entry.AddressList)
                    {
                        serverOptions.Listen(ipAddress, uri.Port);
                    }
                }
                else
                {
                    serverOptions.Listen(hostAsIp, uri.Port);
                }
            }
        });
    }

    public static void SetCulture(this WebApplication app)
    {
        var config = app.Services.GetService<IWebAppSettingsRepository>();

        if (config is null)
        {
            return;
        }

        // A missing language falls back to "en". Both the default for new threads and the current
        // thread are set, since the default alone does not change the thread already running.
        var language = config.Single().Language ?? "en";
        
        CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo(language);
        CultureInfo.CurrentUICulture = new CultureInfo(language);
    }

    public static void RedirectStubUrl(this WebApplication app)
    {
        app.Use(async (context, next) =>
        {
            var url = context.Request.GetDisplayUrl();
            var uri = new Uri(url);

            if (url.StartsWith("http://localhost", StringComparison.OrdinalIgnoreCase) && uri.Port == 55001)
            {
                var config = app.Services.GetService<IWebHostSettingsRepository>()!;
                var clientReachableUrls = config.Single().ApplicationUrl?.Split(';').ToList() ?? [];
                var clientReachableUrl = GetFirstHttpsOrAny(clientReachableUrls);

                if (clientReachableUrl is not null)
                {
                    context.Response.Redirect(clientReachableUrl);
                }
            }

            await next().ConfigureAwait(false);
        });
    }

    private static string? GetFirstHttpsOrAny(List<string> urls)
    {
        // Returns the first https entry, else the first entry, or null for an empty list.
        var httpsUrl = urls.FirstOrDefault(c => c.StartsWith("https://", StringComparison.OrdinalIgnoreCase));

        return httpsUrl ?? (urls.Count > 0 ? urls[0] : null);
    }
}
