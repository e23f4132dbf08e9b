using System.Data.Common;
using System.Net;
using System.Text.RegularExpressions;
using FastEndpoints;
using LiteDB;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.TestHost;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.DependencyInjection;
using Misazo.MeldeVan.Database;
using Misazo.MeldeVan.Database.Interfaces;
using Misazo.MeldeVan.Svc.Api;
using Misazo.MeldeVan.Svc.Configuration;
using Misazo.MeldeVan.Svc.Interfaces;
using Misazo.MeldeVan.Svc.Services;
using Misazo.MeldeVan.WebApplication.Data;
using Misazo.MeldeVan.WebApplication.Project.Query;
namespace Misazo.MeldeVan.Svc.Tests;

using WebApplication = Microsoft.AspNetCore.Builder.WebApplication;

/// <summary>
/// The service's web host, registered and piped as Program does it, on a test server: the API with the service's own
/// endpoint configuration and API keys from the endpoint settings, and the admin pages behind the cookie login. LiteDB
/// runs in memory (the service's file is DPAPI-protected), and the API's context on EF Core in memory in place of the
/// SQL Server database an API key names. Cookies are kept between requests as a browser keeps them.
/// </summary>
internal sealed class ServiceHost : IAsyncDisposable
{
    /// <summary>
    /// The tests that store settings in LiteDB run one at a time: LiteDB's global mapper publishes a type's mapping before
    /// it has filled it in, so a test reading it meanwhile stores a document without its id.
    /// </summary>
    public const string LiteDb = "LiteDB";

    private readonly WebApplication _app;
    private readonly HttpClient _client;
    private readonly CookieContainer _cookies = new();

    private ServiceHost(WebApplication app)
    {
        _app = app;
        _client = app.GetTestClient();
    }

    public IServiceProvider Services => _app.Services;

    public static async Task<ServiceHost> StartAsync(ILiteDatabase liteDb, TestDb db)
    {
        var builder = WebApplication.CreateBuilder(new WebApplicationOptions
        {
            ApplicationName = Program.ServiceName,
            ContentRootPath = AppContext.BaseDirectory
        });
        builder.WebHost.UseTestServer();
        builder.Services.AddSingleton(liteDb);
        builder.Services.AddSingleton<IEndpointSettingsRepository, EndpointSettingsRepository>();
        builder.Services.AddSingleton<IWebAppSettingsRepository, WebAppSettingsRepository>();
        builder.Services.AddSingleton<IWebHostSettingsRepository, WebHostSettingsRepository>();
        // Topshelf gives the service's host settings only when it runs the service.
        builder.Services.AddSingleton<Topshelf.Runtime.HostSettings>(new TopshelfSettings(Program.ServiceName, Program.ServiceName, ""));
        builder.Services.AddTransient<Misazo.MeldeVan.Localization.ILanguageSet, Misazo.MeldeVan.Localization.LanguageSet>();
        builder.Services.AddSingleton(new Config.Net.ConfigurationBuilder<IProduct>().Build());
        builder.Services.AddMvc(options => options.SuppressImplicitRequiredAttributeForNonNullableReferenceTypes = true);
        builder.Services.AddRazorPages();
        builder.Services.AddAuthorization();
        builder.Services.AddAuthentication(options =>
            {
                options.DefaultScheme = CookieAuthenticationDefaults.AuthenticationScheme;
                options.DefaultChallengeScheme = CookieAuthenticationDefaults.AuthenticationScheme;
            })
            .AddCookie(options => options.LoginPath = new PathString("/Account/Login/"))
            .AddApiKeyAuth();
        builder.Services.AddSingleton<DbProviderFactory>(SqlClientFactory.Instance);
        builder.Services.AddTransient<IDatabaseFacade, DatabaseFacade>();
        builder.Services.AddTransient<IDatabaseValidator, DatabaseValidator>();
        builder.Services.AddFastEndpoints(o => { o.IncludeAbstractValidators = true; });
        builder.Services.AddApiDbContext();
        builder.Services.AddScoped<IApiDbContext>(_ => db.Api());
        builder.Services.AddMediatR(c => c.RegisterServicesFromAssemblyContaining<GetAllProjects>());

        var app = builder.Build();
        app.UseRouting();
        app.UseDefaultExceptionHandler(null, false, false)
            .UseFastEndpoints(ApiExtensions.ConfigureEndpoints);
        app.UseWhen(context => context.Request.Path.StartsWithSegments("/api"), b => { b.UseApiKeyAuth(); });
        app.UseWhen(context => !context.Request.Path.StartsWithSegments("/api"), b => { b.UseAuthentication(); });
        app.UseAuthorization();
        app.MapRazorPages();
        app.MapControllers();
        app.MapControllerRoute("default", "{controller=SmartDok}/{action=Index}/{id?}");
        await app.StartAsync();
        return new ServiceHost(app);
    }

    public async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request)
    {
        var uri = new Uri(_client.BaseAddress!, request.RequestUri!);
        if (_cookies.GetCookieHeader(uri) is { Length: > 0 } cookies)
            request.Headers.Add("Cookie", cookies);
        var response = await _client.SendAsync(request);
        foreach (var cookie in response.Headers.TryGetValues("Set-Cookie", out var set) ? set : [])
            _cookies.SetCookies(uri, cookie);
        return response;
    }

    public Task<HttpResponseMessage> PostFormAsync(string path, IEnumerable<KeyValuePair<string, string>> fields) =>
        SendAsync(new HttpRequestMessage(HttpMethod.Post, path) { Content = new FormUrlEncodedContent(fields) });

    /// <summary>
    /// Signs in on the login page with the default login, or the given password, as a user does.
    /// </summary>
    public async Task LoginAsync(string password = "admin")
    {
        var page = await (await SendAsync(new HttpRequestMessage(HttpMethod.Get, "/Account/Login/"))).Content.ReadAsStringAsync();
        var fields = FormFields(page);
        fields["Input.Username"] = "admin";
        fields["Input.Password"] = password;
        var response = await PostFormAsync("/Account/Login/", fields);
        Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
    }

    /// <summary>
    /// The values a browser submits from a page's inputs: each named input's value, a checkbox only when checked.
    /// </summary>
    public static Dictionary<string, string> FormFields(string html)
    {
        var fields = new Dictionary<string, string>();
        foreach (Match input in Regex.Matches(html, "<input\\b[^>]*>"))
        {
            var attributes = Regex.Matches(input.Value, "([\\w.-]+)=\"([^\"]*)\"")
                .ToDictionary(a => a.Groups[1].Value, a => WebUtility.HtmlDecode(a.Groups[2].Value));
            if (!attributes.TryGetValue("name", out var name) || fields.ContainsKey(name) ||
                attributes.GetValueOrDefault("type") == "checkbox" && !input.Value.Contains("checked"))
                continue;
            fields[name] = attributes.GetValueOrDefault("value") ?? "";
        }
        return fields;
    }

    private sealed record TopshelfSettings(string ServiceName, string DisplayName, string Description) : Topshelf.Runtime.HostSettings;

    public async ValueTask DisposeAsync()
    {
        _client.Dispose();
        await _app.DisposeAsync();
    }
}
