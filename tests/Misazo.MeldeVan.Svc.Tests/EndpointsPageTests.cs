/*
 * Starts the service host over an in-memory LiteDB holding one endpoint with a SQL login, logs in,
 * and renders the Endpoints Edit view through the MVC view engine to get the form fields a browser
 * would post. Posting them back with only the name changed must leave the stored server, user and
 * password intact, although the password is never retyped.
 */
using System.Net;
using System.Text;
using LiteDB;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Abstractions;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Routing;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.DependencyInjection;
using Misazo.MeldeVan.Svc.Configuration;
using Misazo.MeldeVan.Svc.Configuration.Models;
using Misazo.MeldeVan.Svc.Models;

namespace Misazo.MeldeVan.Svc.Tests;

/// <summary>
/// The Endpoints admin page: its edit form as the service renders it, saved through HTTP after the login.
/// </summary>
[Collection(ServiceHost.LiteDb)]
public class EndpointsPageTests
{
    [Fact]
    public async Task SavingASqlLoginEndpoint_WithoutRetypingThePassword_KeepsItInTheConnectionString()
    {
        using var liteDb = new LiteDatabase(new MemoryStream());
        var repository = new EndpointSettingsRepository(liteDb);
        var endpoint = new EndpointSettings
        {
            Name = "A", Enabled = true, ApiKey1 = "key-one", ApiKey2 = "key-two",
            ConnectionString = "Data Source=sql.customer-a;Initial Catalog=CustomerA;User ID=meldevan;Password=s3cr\"et&"
        };
        repository.Upsert(endpoint);
        await using var host = await ServiceHost.StartAsync(liteDb, new TestDb());
        await host.LoginAsync();

        // The Edit action's view, rendered from the stored endpoint as the action builds its model: the action itself
        // first lists the local SQL Servers from the Windows registry, which this machine does not have.
        var form = ServiceHost.FormFields(await RenderAsync(host.Services, "Endpoints", "Edit", new Endpoint2Model(endpoint)));
        // Only the name is changed; every other field goes back as it was rendered.
        form["Name"] = "Customer A";
        var response = await host.PostFormAsync("/Endpoints/Save", form);

        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        var saved = repository.FindById(endpoint.Id);
        // Parsing with SqlConnectionStringBuilder compares the parts rather than the raw text, so
        // key order or quoting in the stored string does not matter.
        var connection = new SqlConnectionStringBuilder(saved.ConnectionString);
        Assert.Equal(("Customer A", "sql.customer-a", "meldevan", "s3cr\"et&"), (saved.Name, connection.DataSource, connection.UserID, connection.Password));
    }

    /// <summary>
    /// Renders a view outside the request pipeline: it runs as a partial view with route values
    /// naming the controller, so the view is looked up in that controller's folder, and the output
    /// is captured in a memory stream.
    /// </summary>
    private static async Task<string> RenderAsync(IServiceProvider services, string controller, string view, object model)
    {
        // A scope is created so scoped services the view needs come from it and are disposed when
        // rendering ends.
        using var scope = services.CreateScope();
        var http = new DefaultHttpContext { RequestServices = scope.ServiceProvider, Response = { Body = new MemoryStream() } };
        http.SetEndpoint(new Endpoint(null, EndpointMetadataCollection.Empty, view));
        var routeData = new RouteData { Values = { ["controller"] = controller, ["action"] = view } };
        var metadata = scope.ServiceProvider.GetRequiredService<IModelMetadataProvider>();
        var result = new PartialViewResult { ViewName = view, ViewData = new ViewDataDictionary(metadata, new ModelStateDictionary()) { Model = model } };
        await result.ExecuteResultAsync(new ActionContext(http, routeData, new ActionDescriptor()));
        // The stream is read with ToArray, so its position after writing does not matter.
        return Encoding.UTF8.GetString(((MemoryStream)http.Response.Body).ToArray());
    }
}
