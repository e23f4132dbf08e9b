using System.Reflection;
using System.Runtime.CompilerServices;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.MasterProject.Command;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Module.Views.OpenProject;
using Misazo.MeldeVan.Module.Views.ProjectsSelector;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

/// <summary>
/// A master project made by the linker passes the project filter's status check, so the open-project list in
/// master mode and the user-rights page's project selector offer it.
/// </summary>
public class MasterProjectFilterTests
{
    [Fact]
    public async Task MasterProjectPassesTheFilterAndMasterModeListsItWithItsSubprojects()
    {
        using var app = new AppHost(sqlite: true);
        var (b, c) = (await app.Mediator.Send(new CreateProject(app.User.Id)), await app.Mediator.Send(new CreateProject(app.User.Id)));
        await app.Mediator.Send(new Save(b, true));
        await app.Mediator.Send(new Save(c, true));
        var master = await app.Mediator.Send(new CreateMasterProject(app.User.Id, "A", "1", [b.Id, c.Id]));

        // The statuses the filter offers; all start checked but Abandoned, Archived, Offered and Rejected.
        var offered = ProjectStatus.None.ToProjectStatusList(skipEmpty: true).Select(i => (ProjectStatus)i.Value).ToArray();
        Assert.Contains(master.ProjectStatus, offered);

        // The open-project list's request as its presenter makes it once the view is ready (the presenter's
        // constructor needs its WinForms view, so it is made without it and given the mediator and user it keeps).
        var presenter = (OpenProjectPresenter)RuntimeHelpers.GetUninitializedObject(typeof(OpenProjectPresenter));
        typeof(OpenProjectPresenter).GetField("_mediator", BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(presenter, app.Mediator);
        typeof(OpenProjectPresenter).GetField("_user", BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(presenter, (IUser)app.User);
        await (Task)typeof(OpenProjectPresenter).GetMethod("ViewReadyAsync", BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(presenter, null)!;
        var openRequest = (GetProjects)typeof(OpenProjectPresenter).GetMethod("GetProjectRequest", BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(presenter, null)!;

        // Master mode: the filtered masters at the top, each over the filtered projects naming it as MasterProjectId.
        var listed = (await app.Mediator.Send(openRequest)).Where(p => offered.Contains(p.ProjectStatus)).ToList();
        Assert.Equal([master.Id], listed.Where(p => p.IsMaster).Select(p => p.Id));
        Assert.Equal(new[] { b.Id, c.Id }.Order(), listed.Where(p => p.MasterProjectId == master.Id).Select(p => p.Id).Order());

        // The user-rights page's selector asks for master projects, its subprojects shown.
        var selectorRequest = (GetProjects)typeof(ProjectsSelectorPresenter).GetMethod("GetProjectRequest", BindingFlags.NonPublic | BindingFlags.Static)!
            .Invoke(null, [null, true, true, null])!;
        Assert.Contains(master.Id, (await app.Mediator.Send(selectorRequest)).Where(p => offered.Contains(p.ProjectStatus)).Select(p => p.Id));
    }
}
