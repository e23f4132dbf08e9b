/*
 * Runs the master-project query handler and the subproject-removal handler against ModuleDb. A
 * master with two linked subprojects is seeded, and the subproject list is checked before and
 * after one link is removed.
 */
using Misazo.MeldeVan.Application.MasterProject.Command;
using Misazo.MeldeVan.Application.MasterProject.Query;
using Misazo.MeldeVan.Domain.Entities;
using Xunit;

namespace Misazo.MeldeVan.Modules.Tests;

/// <summary>
/// The master project's info tab (ProjectInfoPresenter): it lists the linked subprojects and
/// unlinks one.
/// </summary>
public sealed class MasterProjectTests : IDisposable
{
    /// <summary>
    /// One database per test instance, released through IDisposable when the test ends.
    /// </summary>
    private readonly ModuleDb _db = new();

    public void Dispose() => _db.Dispose();

    private static Project NewProject(string number) => new() { Id = Guid.NewGuid(), Name = "Project " + number, Number = number };

    [Fact]
    public async Task ProjectInfo_ListsTheSubprojectsAndUnlinksOneOnce()
    {
        var master = NewProject("M1");
        var sub1 = NewProject("S1");
        var sub2 = NewProject("S2");
        // Projects and link rows are seeded together, and each link ties the master to one
        // subproject by id.
        await _db.AddAsync(master, sub1, sub2,
            new LinkedProject { Id = Guid.NewGuid(), MasterProjectId = master.Id, SubprojectId = sub1.Id },
            new LinkedProject { Id = Guid.NewGuid(), MasterProjectId = master.Id, SubprojectId = sub2.Id });

        // Both handlers in this block share one context.
        await using (var db = _db.NewContext())
        {
            var info = await new GetMasterProjectByIdHandler(db).Handle(new GetMasterProjectById(master.Id), default);
            Assert.Equal("M1", info.Project.Number);
            // Order makes the check independent of the order in which the query returns the
            // subprojects.
            Assert.Equal(new[] { "S1", "S2" }, info.SubProjects.Select(p => p.Number).Order());

            // The second removal of the same link finds nothing, so the view does not reload.
            Assert.True(await new RemoveSubProjectHandler(db).Handle(new RemoveSubProject(master.Id, sub1.Id), default));
            Assert.False(await new RemoveSubProjectHandler(db).Handle(new RemoveSubProject(master.Id, sub1.Id), default));
        }

        // A fresh context reads only what was saved, so the removal has to have been persisted,
        // not just tracked.
        await using (var db = _db.NewContext())
        {
            var info = await new GetMasterProjectByIdHandler(db).Handle(new GetMasterProjectById(master.Id), default);
            // Only S2 remains, so the first removal deleted exactly the S1 link.
            Assert.Equal("S2", Assert.Single(info.SubProjects).Number);
        }
    }
}
