using Misazo.MeldeVan.Application.MasterProject.Command;
using Misazo.MeldeVan.Application.MasterProject.Query;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

public class ProjectTests
{
    [Fact]
    public async Task CreatedProjectIsSavedAndReadBack()
    {
        using var app = new AppHost();

        // As the create-project screen does: build it, then save it with its user link.
        var project = await app.Mediator.Send(new CreateProject(app.User.Id));
        project.Name = "Bridge";
        project.Number = "P-1";
        await app.Mediator.Send(new Save(project, true));

        var loaded = await app.Mediator.Send(new GetProjectById(project.Id) { IncludeUserProject = true });
        Assert.Equal(("Bridge", "P-1", "1"), (loaded.Name, loaded.Number, loaded.OfferNumber));
        Assert.Equal(ProjectStatus.Created, loaded.ProjectStatus);
        var link = Assert.Single(loaded.UserProject);
        Assert.Equal((app.User.Id, Role.ProjectRoleId), (link.UserId, link.RoleId));

        // Later edits go through SaveProject, which trims the name.
        loaded.Name = "  Bridge 2  ";
        await app.Mediator.Send(new SaveProject(loaded));
        Assert.Equal("Bridge 2", (await app.Mediator.Send(new GetProjectById(project.Id))).Name);
    }

    [Fact]
    public async Task NextProjectTakesTheNextNumericOfferNumber()
    {
        using var app = new AppHost();
        await using (var db = app.Db())
        {
            db.Track(new Domain.Entities.Project { Id = Guid.CreateVersion7(), Name = "A", OfferNumber = "41" });
            db.Track(new Domain.Entities.Project { Id = Guid.CreateVersion7(), Name = "B", OfferNumber = "A-99" });
            await db.SaveChangesAsync();
        }

        var project = await app.Mediator.Send(new CreateProject(app.User.Id));

        Assert.Equal("42", project.OfferNumber);
    }

    [Fact]
    public async Task UnknownProjectIdIsAnError()
    {
        using var app = new AppHost();

        await Assert.ThrowsAnyAsync<InvalidOperationException>(() => app.Mediator.Send(new GetProjectById(Guid.CreateVersion7())));
    }

    [Fact]
    public async Task ChoosingAFurtherSubprojectKeepsTheEarlierOnes()
    {
        using var app = new AppHost(sqlite: true);
        var ids = Enumerable.Range(0, 4).Select(_ => Guid.CreateVersion7()).ToArray();
        await using (var db = app.Db())
        {
            db.Track(ids.Select(id => new Domain.Entities.Project { Id = id, Name = id.ToString() }));
            await db.SaveChangesAsync();
        }
        await app.Mediator.Send(new AssembleMasterProject(ids[0], [ids[1], ids[2]]));

        // As the master's info screen does on a further pick: its current subprojects and the new one.
        var current = (await app.Mediator.Send(new GetMasterProjectById(ids[0]))).SubProjects.Select(p => p.Id);
        await app.Mediator.Send(new AssembleMasterProject(ids[0], [.. current, ids[3]]));

        Assert.Equal(ids[1..].Order(), (await app.Mediator.Send(new GetMasterProjectById(ids[0]))).SubProjects.Select(p => p.Id).Order());
    }
}
