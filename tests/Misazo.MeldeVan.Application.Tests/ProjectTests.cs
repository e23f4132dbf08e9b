/*
 * Tests project creation, editing and lookup through the mediator. It covers offer numbering, the
 * creator's user link and name trimming on save, the error for an unknown id, and extending a
 * master project's subprojects. It also checks that the project statistics report lists projects
 * by their last-opened date.
 */
using Misazo.MeldeVan.Application.MasterProject.Command;
using Misazo.MeldeVan.Application.MasterProject.Query;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.Statistics.Query;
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
        // On an empty database the first offer number is "1".
        Assert.Equal(("Bridge", "P-1", "1"), (loaded.Name, loaded.Number, loaded.OfferNumber));
        Assert.Equal(ProjectStatus.Created, loaded.ProjectStatus);
        var link = Assert.Single(loaded.UserProject);
        // The creator is linked to the new project with the project role.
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
            // Only numeric offer numbers are counted: 41 leads to 42, and "A-99" does not take
            // part.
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

        // ThrowsAnyAsync also accepts exception types derived from InvalidOperationException.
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
        // The master first gets subprojects 1 and 2.
        await app.Mediator.Send(new AssembleMasterProject(ids[0], [ids[1], ids[2]]));

        // As the master's info screen does on a further pick: its current subprojects and the new one.
        var current = (await app.Mediator.Send(new GetMasterProjectById(ids[0]))).SubProjects.Select(p => p.Id);
        // The full set is sent again with the new project added, which suggests each call replaces
        // the whole list.
        await app.Mediator.Send(new AssembleMasterProject(ids[0], [.. current, ids[3]]));

        // Projects 1, 2 and 3 are all expected under the master, compared in sorted order.
        Assert.Equal(ids[1..].Order(), (await app.Mediator.Send(new GetMasterProjectById(ids[0]))).SubProjects.Select(p => p.Id).Order());
    }

    /// <summary>
    /// Three projects made in the program, two of them opened: the project list report's first request (last
    /// opened this year, in its starting statuses) lists those two with the date they were opened.
    /// </summary>
    [Fact]
    public async Task OpenedProjectsAreListedByTheProjectReportWithTheirLastOpenedDate()
    {
        using var app = new AppHost(sqlite: true);
        var ids = new List<Guid>();
        foreach (var status in new[] { ProjectStatus.Started, ProjectStatus.Finished, ProjectStatus.Offered })
        {
            var project = await app.Mediator.Send(new CreateProject(app.User.Id));
            (project.Name, project.ProjectStatus) = (status.ToString(), status);
            await app.Mediator.Send(new Save(project, true));
            ids.Add(project.Id);
        }
        // Only the first and third projects are opened, and each call returns the project id and
        // the date it was stored.
        var opened = new[] { await app.Mediator.Send(new RememberLastOpenedProject(ids[0], app.User.Id)), await app.Mediator.Send(new RememberLastOpenedProject(ids[2], app.User.Id)) };

        var year = DateTime.Now.Year;
        var result = await app.Mediator.Send(new GetProjectStatistics(null, [ProjectStatus.AwaitingOrder, ProjectStatus.Started, ProjectStatus.Finished, ProjectStatus.Closed],
            new DateTime(year, 1, 1), new DateTime(year, 12, 31, 23, 59, 59), ProjectFilterDateType.LastOpenedDate));

        // The unopened Finished project is expected to be absent. Both sides are sorted, so result
        // order does not matter.
        Assert.Equal(opened.Select(o => (o.ProjectId, (DateTime?)o.Date)).Order(), result.Items.Select(p => (p.Id, p.LastOpenedDate)).Order());
    }
}
