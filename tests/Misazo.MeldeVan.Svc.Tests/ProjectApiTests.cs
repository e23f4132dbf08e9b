using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.WebApplication.Data;
using Misazo.MeldeVan.WebApplication.Project.Command;
using Misazo.MeldeVan.WebApplication.Project.Query;
using Project = Misazo.MeldeVan.Domain.Entities.Project;
using User = Misazo.MeldeVan.Domain.Entities.User;

namespace Misazo.MeldeVan.Svc.Tests;

/// <summary>
/// The REST API's project handlers, sent through MediatR as the endpoints send them, over the API's context.
/// </summary>
public class ProjectApiTests
{
    private readonly TestDb _db = new();
    private readonly Guid _activeUser = Guid.NewGuid();
    private readonly Guid _disabledUser = Guid.NewGuid();

    public ProjectApiTests()
    {
        using var db = _db.Api();
        db.TrackGraph(new User { Id = _activeUser, Username = "ola", IsActive = true });
        db.TrackGraph(new User { Id = _disabledUser, Username = "kari", IsActive = false });
        db.SaveChanges();
    }

    private ISender Sender()
    {
        var services = new ServiceCollection();
        services.AddMediatR(c => c.RegisterServicesFromAssemblyContaining<GetAllProjects>());
        services.AddScoped<IApiDbContext>(_ => _db.Api());
        return services.BuildServiceProvider().CreateScope().ServiceProvider.GetRequiredService<ISender>();
    }

    private async Task<Project> CreateAsync(string name, string number)
    {
        var result = await Sender().Send(new CreateProject(_activeUser, p => { p.Name = name; p.Number = number; }));
        return result.AsT0;
    }

    [Fact]
    public async Task CreateProject_GivesTheNextOfferNumber_AndLinksTheUser()
    {
        var first = await CreateAsync("Bridge", "P-1");
        var second = await CreateAsync("Tunnel", "P-2");

        Assert.Equal("1", first.OfferNumber);
        Assert.Equal("2", second.OfferNumber);
        Assert.Equal(ProjectStatus.Calculation, second.ProjectStatus);
        using var db = _db.Api();
        var stored = await db.Project.Include(p => p.UserProject).SingleAsync(p => p.Id == second.Id);
        Assert.Equal("Tunnel", stored.Name);
        Assert.Equal(_activeUser, Assert.Single(stored.UserProject).UserId);
    }

    [Fact]
    public async Task CreateProject_RefusesUnknownAndDisabledUsers()
    {
        var unknown = await Sender().Send(new CreateProject(Guid.NewGuid(), _ => { }));
        var disabled = await Sender().Send(new CreateProject(_disabledUser, _ => { }));

        Assert.True(unknown.IsT1);
        Assert.Equal(_disabledUser, disabled.AsT2.UserId);
        using var db = _db.Api();
        Assert.Empty(db.Project);
    }

    [Fact]
    public async Task GetProjects_ListsAll_OrOnlyThoseModifiedLater_AndFindsOneById()
    {
        var old = await CreateAsync("Old", "P-1");
        await Task.Delay(20);
        var since = DateTime.UtcNow;
        await Task.Delay(20);
        var recent = await CreateAsync("Recent", "P-2");

        var all = await Sender().Send(new GetAllProjects(null));
        var modified = await Sender().Send(new GetAllProjects(since));

        Assert.Equal(2, all.Count);
        Assert.Equal(recent.Id, Assert.Single(modified).Id);
        Assert.Equal("Old", (await Sender().Send(new GetProjectById(old.Id))).Name);
        Assert.Null(await Sender().Send(new GetProjectById(Guid.NewGuid())));
    }

    [Fact]
    public async Task UpdateProject_SavesTheMappedChange_OrYieldsNullForAnUnknownId()
    {
        var project = await CreateAsync("Bridge", "P-1");

        var updated = await Sender().Send(new UpdateProject(project.Id, p => { p.Name = "Bridge 2"; p.ProjectStatus = ProjectStatus.Ordered; }));
        var missing = await Sender().Send(new UpdateProject(Guid.NewGuid(), _ => throw new InvalidOperationException("not called")));

        Assert.Equal("Bridge 2", updated.Name);
        Assert.Null(missing);
        using var db = _db.Api();
        var stored = await db.Project.SingleAsync(p => p.Id == project.Id);
        Assert.Equal("Bridge 2", stored.Name);
        Assert.Equal(ProjectStatus.Ordered, stored.ProjectStatus);
        Assert.Equal(1, await db.Project.CountAsync());
    }
}
