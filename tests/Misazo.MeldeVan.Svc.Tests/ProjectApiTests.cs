/*
 * Runs the project REST endpoints end to end through the service's test host. InitializeAsync
 * seeds an active and an inactive user into the test database and stores one enabled endpoint
 * whose first API key goes with every request. SendAsync wraps each call and returns the status,
 * the parsed JSON body and the raw response, while Errors reads problem-details reasons. xUnit
 * makes a new instance per test and calls InitializeAsync before and DisposeAsync after it, so
 * each test has its own host, database and key.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using LiteDB;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Svc.Configuration;
using Misazo.MeldeVan.Svc.Configuration.Models;
using User = Misazo.MeldeVan.Domain.Entities.User;

namespace Misazo.MeldeVan.Svc.Tests;

/// <summary>
/// The REST API's project endpoints through HTTP on the service's host, with an endpoint's API key.
/// </summary>
[Collection(ServiceHost.LiteDb)]
public class ProjectApiTests : IAsyncLifetime
{
    private readonly TestDb _db = new();
    private readonly LiteDatabase _liteDb = new(new MemoryStream());
    /// <summary>
    /// The N format gives 32 hex digits without hyphens, a new key for each test.
    /// </summary>
    private readonly string _apiKey = Guid.NewGuid().ToString("N");
    private readonly Guid _activeUser = Guid.NewGuid();
    private readonly Guid _disabledUser = Guid.NewGuid();
    /// <summary>
    /// Assigned in InitializeAsync, which xUnit runs before each test, so the tests never read it
    /// while null.
    /// </summary>
    private ServiceHost _host = null!;

    public async Task InitializeAsync()
    {
        // The users are saved and the context disposed before the host starts, so requests see the
        // committed rows.
        using (var db = _db.Api())
        {
            db.TrackGraph(new User { Id = _activeUser, Username = "ola", IsActive = true });
            db.TrackGraph(new User { Id = _disabledUser, Username = "kari", IsActive = false });
            db.SaveChanges();
        }
        new EndpointSettingsRepository(_liteDb).Upsert(new EndpointSettings
        {
            Name = "A", Enabled = true, ApiKey1 = _apiKey, ApiKey2 = Guid.NewGuid().ToString("N"),
            ConnectionString = "Data Source=sql.customer-a;Initial Catalog=CustomerA;Integrated Security=True"
        });
        // The host is started last, after both stores it is given have been filled.
        _host = await ServiceHost.StartAsync(_liteDb, _db);
    }

    public async Task DisposeAsync()
    {
        // The host is disposed before the LiteDB it reads from.
        await _host.DisposeAsync();
        _liteDb.Dispose();
    }

    /// <summary>
    /// Sends one request carrying the endpoint's key; a body, when given, is serialized as JSON.
    /// </summary>
    private async Task<(HttpStatusCode Status, JsonElement Body, HttpResponseMessage Response)> SendAsync(HttpMethod method, string path, object? body = null)
    {
        var request = new HttpRequestMessage(method, path) { Content = body is null ? null : JsonContent.Create(body) };
        request.Headers.Add("x-api-key", _apiKey);
        var response = await _host.SendAsync(request);
        var text = await response.Content.ReadAsStringAsync();
        // An empty body, as from a response without content, becomes a default JsonElement instead
        // of a parse error.
        return (response.StatusCode, text.Length == 0 ? default : JsonDocument.Parse(text).RootElement, response);
    }

    /// <summary>
    /// Creates a project for the active user and fails the test unless the API answers 201 Created;
    /// returns the created project's JSON.
    /// </summary>
    private async Task<JsonElement> CreateAsync(string name, string number)
    {
        var (status, body, _) = await SendAsync(HttpMethod.Post, "/api/projects", new { userId = _activeUser, name, number });
        Assert.Equal(HttpStatusCode.Created, status);
        return body;
    }

    /// <summary>
    /// Joins the reason of each entry in the errors array with spaces; for example, reasons "a" and
    /// "b" give "a b".
    /// </summary>
    private static string Errors(JsonElement problem) =>
        string.Join(" ", problem.GetProperty("errors").EnumerateArray().Select(e => e.GetProperty("reason").GetString()));

    [Fact]
    public async Task CreateProject_AnswersCreatedWithItsLocation_GivesTheNextOfferNumber_AndLinksTheUser()
    {
        var first = await CreateAsync("Bridge", "P-1");
        // The name is sent padded with spaces, and the assertions below expect it stored and
        // returned trimmed.
        var (status, second, response) = await SendAsync(HttpMethod.Post, "/api/projects", new { userId = _activeUser, name = " Tunnel ", number = "P-2" });

        var id = second.GetProperty("id").GetGuid();
        Assert.Equal(HttpStatusCode.Created, status);
        Assert.Equal($"/api/projects/{id}", response.Headers.Location!.OriginalString);
        // The first created project gets offer number "1" and the second "2", and a new project
        // starts in the Calculation status.
        Assert.Equal(("1", "2", "Tunnel", "Calculation"), (first.GetProperty("offerNumber").GetString(),
            second.GetProperty("offerNumber").GetString(), second.GetProperty("name").GetString(), second.GetProperty("status").GetString()));
        using var db = _db.Api();
        // Include loads the user links, so the check below sees that the creating user was linked
        // to the project.
        var stored = await db.Project.Include(p => p.UserProject).SingleAsync(p => p.Id == id);
        Assert.Equal("Tunnel", stored.Name);
        Assert.Equal(_activeUser, Assert.Single(stored.UserProject).UserId);
    }

    [Fact]
    public async Task CreateProject_AnswersProblemDetails_ForAnUnknownOrDisabledUser_AndAnInvalidRequest()
    {
        var unknown = await SendAsync(HttpMethod.Post, "/api/projects", new { userId = Guid.NewGuid(), name = "Bridge" });
        var disabled = await SendAsync(HttpMethod.Post, "/api/projects", new { userId = _disabledUser, name = "Bridge" });
        // A one-letter name fails request validation before any user or project work.
        var invalid = await SendAsync(HttpMethod.Post, "/api/projects", new { userId = _activeUser, name = "B" });

        Assert.Equal((HttpStatusCode.NotFound, 404), (unknown.Status, unknown.Body.GetProperty("status").GetInt32()));
        Assert.Contains("is not found", Errors(unknown.Body));
        Assert.Equal((HttpStatusCode.BadRequest, 400), (disabled.Status, disabled.Body.GetProperty("status").GetInt32()));
        Assert.Contains($"'{_disabledUser}' is inactive", Errors(disabled.Body));
        Assert.Equal((HttpStatusCode.BadRequest, "Validation Error"), (invalid.Status, invalid.Body.GetProperty("title").GetString()));
        Assert.Equal("Name is too short.", Errors(invalid.Body));
        // Validation failures are sent as problem details, with the application/problem+json media
        // type.
        Assert.Equal("application/problem+json", invalid.Response.Content.Headers.ContentType!.MediaType);
        using var db = _db.Api();
        // None of the three rejected requests may leave a project behind.
        Assert.Empty(db.Project);
    }

    [Fact]
    public async Task GetProjects_ListsAll_OrOnlyThoseModifiedSince_FindsOneById_AndAnswersNotFoundForAnUnknownId()
    {
        var old = await CreateAsync("Old", "P-1");
        // The delays put the cut-off time strictly between the two creations, so only the second
        // project counts as modified after it, even with a coarse clock.
        await Task.Delay(20);
        var since = DateTime.UtcNow;
        await Task.Delay(20);
        var recent = await CreateAsync("Recent", "P-2");

        var all = await SendAsync(HttpMethod.Get, "/api/projects");
        // The O round-trip format writes the UTC time with a Z suffix, so the server reads the
        // same instant.
        var modified = await SendAsync(HttpMethod.Get, $"/api/projects?modifiedSince={since:O}");
        var found = await SendAsync(HttpMethod.Get, $"/api/projects/{old.GetProperty("id")}");
        var unknownId = Guid.NewGuid();
        var missing = await SendAsync(HttpMethod.Get, $"/api/projects/{unknownId}");

        Assert.Equal((HttpStatusCode.OK, 2), (all.Status, all.Body.GetArrayLength()));
        Assert.Equal(HttpStatusCode.OK, modified.Status);
        Assert.Equal(recent.GetProperty("id").GetGuid(), Assert.Single(modified.Body.EnumerateArray()).GetProperty("id").GetGuid());
        Assert.Equal((HttpStatusCode.OK, "Old"), (found.Status, found.Body.GetProperty("name").GetString()));
        Assert.Equal(HttpStatusCode.NotFound, missing.Status);
        Assert.Equal($"The project with id '{unknownId}' is not found.", Errors(missing.Body));
    }

    [Fact]
    public async Task UpdateProject_SavesTheChange_OrAnswersNotFoundForAnUnknownId()
    {
        var id = (await CreateAsync("Bridge", "P-1")).GetProperty("id").GetGuid();
        // The status is sent as the enum name, and the offer number is set by hand here.
        var change = new { name = "Bridge 2", number = "P-1", offerNumber = "7", status = "Ordered" };

        var updated = await SendAsync(HttpMethod.Put, $"/api/projects/{id}", change);
        // The same change for an unknown id must answer 404 and create nothing.
        var missing = await SendAsync(HttpMethod.Put, $"/api/projects/{Guid.NewGuid()}", change);

        Assert.Equal((HttpStatusCode.OK, "Bridge 2", "Ordered"),
            (updated.Status, updated.Body.GetProperty("name").GetString(), updated.Body.GetProperty("status").GetString()));
        Assert.Equal(HttpStatusCode.NotFound, missing.Status);
        using var db = _db.Api();
        // SingleAsync also proves that the PUT to the unknown id left no second project.
        var stored = await db.Project.SingleAsync();
        Assert.Equal(("Bridge 2", "7", Domain.Enums.ProjectStatus.Ordered), (stored.Name, stored.OfferNumber, stored.ProjectStatus));
    }
}
