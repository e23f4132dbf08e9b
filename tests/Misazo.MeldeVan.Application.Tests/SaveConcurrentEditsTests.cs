/*
 * Checks that two copies of one project, each loaded by its own GetProjectById request, can be
 * saved one after the other without the second save undoing the first one's change to a different
 * column.
 */
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

/// <summary>
/// Two users hold the same project, each read by its own request, and save edits of different columns.
/// </summary>
public class SaveConcurrentEditsTests
{
    [Fact]
    public async Task SavingOneUsersEditKeepsTheOtherUsersEditOfAnotherColumn()
    {
        using var app = new AppHost(sqlite: true);
        var project = await app.Mediator.Send(new CreateProject(app.User.Id));
        await app.Mediator.Send(new Save(project, true));
        var id = project.Id;
        // Both reads happen before either save, so second still holds the old Name when it is
        // saved; the final read expects Skole and Tak together.
        var first = await app.Mediator.Send(new GetProjectById(id));
        var second = await app.Mediator.Send(new GetProjectById(id));

        first.Name = "Skole";
        await app.Mediator.Send(new Save(first));
        second.Notes = "Tak";
        await app.Mediator.Send(new Save(second));

        using var db = app.Db();
        var stored = db.Project.Single(p => p.Id == id);
        Assert.Equal(("Skole", "Tak"), (stored.Name, stored.Notes));
    }
}
