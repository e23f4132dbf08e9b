/*
 * Saves an addition group for a new project through the mediator, checks that GetAdditionGroups
 * lists it, then deletes it and checks that it is gone.
 */
using Misazo.MeldeVan.Application.Addition.Command;
using Misazo.MeldeVan.Application.Addition.Query;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Domain.Entities;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

public class AdditionGroupTests
{
    /// <summary>
    /// A group saved as the addition screens save it, then deleted there, no longer comes back with the project's groups.
    /// </summary>
    [Fact]
    public async Task DeletedGroupIsNotLoadedAgain()
    {
        var app = new AppHost(sqlite: true, register: AppHost.AddTextConverter);
        var project = await app.Mediator.Send(new CreateProject(app.User.Id));
        project.Name = "P";
        await app.Mediator.Send(new Save(project, true));
        // The id is set here, so the test can look for it among the keys GetAdditionGroups
        // returns.
        var group = new AdditionGroup { Id = Guid.CreateVersion7(), Name = "G", ProjectId = project.Id };
        await app.Mediator.Send(new Save(group, false));
        // Checked before deleting, so the last assert cannot pass just because the save stored
        // nothing.
        Assert.Contains(group.Id, (await app.Mediator.Send(new GetAdditionGroups(project.Id))).Keys);

        await app.Mediator.Send(new DeleteAdditionGroup(group.Id));

        Assert.DoesNotContain(group.Id, (await app.Mediator.Send(new GetAdditionGroups(project.Id))).Keys);
    }
}
