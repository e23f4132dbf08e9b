/*
 * SmartDokSync and SmartDokApi are run against a minimal ASP.NET Core app that plays the SmartDok
 * API on a free local port, with project data kept in TestDb. In the theory, the mapped endpoints
 * decide the path: either the project create call returns the new id, or it fails with code 140
 * and the sync then fetches the project by number. Whichever endpoint the sync calls last cancels
 * the token the sync runs on. The paging test gives each page one line whose id equals its offset,
 * so the result shows which pages were requested.
 */
using System.Text.Json;
using Flurl.Http.Configuration;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Svc.SmartDok;
using Project = Misazo.MeldeVan.Domain.Entities.Project;

namespace Misazo.MeldeVan.Svc.Tests;

using WebApplication = Microsoft.AspNetCore.Builder.WebApplication;

/// <summary>
/// SmartDok sync pushing a project not yet in SmartDok, and the hours read from it, with SmartDok answered by a local
/// server on 127.0.0.1.
/// </summary>
public class SmartDokSyncTests
{
    [Theory]
    [InlineData(false, 4711)] // SmartDok creates the project
    [InlineData(true, 4712)]  // SmartDok answers 400 code 140 (number exists): the project is looked up by number
    public async Task Sync_LinksTheProjectToTheSmartDokProject(bool numberExists, int expectedSmartDokId)
    {
        var db = new TestDb();
        var projectId = Guid.NewGuid();
        using (var context = db.Data())
        {
            // The project is active and has a number but no SmartDok id, so the sync has to push
            // it.
            context.TrackGraph(new Project { Id = projectId, Name = "Bridge", Number = "P-100", ProjectStatus = ProjectStatus.Active });
            await context.SaveChangesAsync();
        }

        using var stop = new CancellationTokenSource();
        // Holds the body the sync sent to the create endpoint, parsed at the end to check the name
        // and number it carried.
        string? posted = null;
        await using var smartDok = await StartSmartDokAsync(app =>
        {
            app.MapPost("/Projects", async (HttpRequest request) =>
            {
                posted = await new StreamReader(request.Body).ReadToEndAsync();
                if (!numberExists)
                {
                    // The last SmartDok call of this run: the sync is stopped before the timework
                    // import, whose T-SQL only SQL Server runs.
                    stop.Cancel();
                    return Results.Text("""{"Id":4711,"ProjectNumber":"P-100","ProjectName":"Bridge"}""", "application/json");
                }
                return Results.Text("""{"Code":140,"Error":"ProjectNumberExists","Message":"Project number exists"}""", "application/json", statusCode: 400);
            });
            // Only reached when the create call failed. The number is bound from the query string
            // and echoed back under id 4712, and this is the last call of that run, so it stops
            // the sync.
            app.MapGet("/Projects", (string projectNumber, bool all) =>
            {
                stop.Cancel();
                return Results.Text($$"""{"Count":1,"TotalCount":1,"Items":[{"Id":4712,"ProjectNumber":"{{projectNumber}}"}]}""", "application/json");
            });
        });

        using var api = new SmartDokApi(smartDok.Address, builder =>
            builder.Settings.JsonSerializer = new DefaultJsonSerializer(JsonSerializerDefaultsFactory.CreateDefaultOptions()));
        var sync = new SmartDokSync(api, db.DataFactory(), NullLogger<SmartDokSync>.Instance);

        await sync.SyncAsync(7, stop.Token);

        using var check = db.Data();
        var project = await check.Project.SingleAsync(p => p.Id == projectId);
        Assert.True(project.IsInSmartDok);
        // 4711 comes from the create response and 4712 from the lookup; either one shows the link
        // came from the SmartDok answer.
        Assert.Equal(expectedSmartDokId, project.SmartDokProjectId);
        Assert.Equal("P-100", project.Number);
        using var sent = JsonDocument.Parse(posted!);
        Assert.Equal("Bridge", sent.RootElement.GetProperty("ProjectName").GetString());
        Assert.Equal("P-100", sent.RootElement.GetProperty("ProjectNumber").GetString());
    }

    [Fact]
    public async Task GetWorkHours_ReturnsTheLinesOfEveryPage()
    {
        await using var smartDok = await StartSmartDokAsync(app => app.MapGet("/WorkHours", (int? offset) => Results.Text(
            $$"""{"Count":1,"Offset":{{offset ?? 0}},"TotalCount":2,"Items":[{"WorkHourID":{{offset ?? 0}}}]}""", "application/json")));
        using var api = new SmartDokApi(smartDok.Address, builder =>
            builder.Settings.JsonSerializer = new DefaultJsonSerializer(JsonSerializerDefaultsFactory.CreateDefaultOptions()));

        // AsT0 takes the success case of the result and throws if the call returned the other
        // case.
        var hours = (await api.GetWorkHoursAsync(DateTime.Today, DateTime.Today, true, false, false, true)).AsT0;

        // Getting both ids in order shows every page was read and the pages were joined in offset
        // order.
        Assert.Equal([0, 1], hours.Select(h => h.WorkHourId));
    }

    private static async Task<LocalServer> StartSmartDokAsync(Action<WebApplication> map)
    {
        var builder = WebApplication.CreateSlimBuilder();
        // Port 0 lets the operating system pick a free port, so several runs do not collide.
        builder.WebHost.UseUrls("http://127.0.0.1:0");
        var app = builder.Build();
        map(app);
        await app.StartAsync();
        // The address actually bound, with its chosen port, is read back from the server once it
        // has started.
        var address = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()!.Addresses.First();
        return new LocalServer(app, address + "/");
    }

    /// <summary>
    /// Disposing stops and releases the local app that plays SmartDok.
    /// </summary>
    private sealed record LocalServer(WebApplication App, string Address) : IAsyncDisposable
    {
        public ValueTask DisposeAsync() => App.DisposeAsync();
    }
}
