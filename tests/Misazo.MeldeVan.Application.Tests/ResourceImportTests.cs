/*
 * Tests importing a resource sheet into an existing resource group. Rows are matched to stored
 * resources by name and only the unit cost is updated. The test then checks what the group holds
 * in the database afterwards.
 */
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Application.Resource.Command;
using Misazo.MeldeVan.Application.Resource.Query;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Xunit;
using ResourceRow = Misazo.MeldeVan.Domain.Entities.Resource;

namespace Misazo.MeldeVan.Application.Tests;

public class ResourceImportTests
{
    [Fact]
    public async Task AnImportedResourceListIsInTheDatabaseAfterwards()
    {
        using var app = new AppHost(sqlite: true);
        Guid bankId = Guid.CreateVersion7(), groupId = Guid.CreateVersion7();
        await using (var db = app.Db())
        {
            db.Track(new DefaultProjectSettings { Id = Guid.CreateVersion7(), VatRate = 25m });
            db.Track(new Domain.Entities.ResourceBank { Id = bankId, Name = "Bank" });
            db.Track(new ResourceGroup { Id = groupId, Name = "Timber", IsActive = true });
            db.Track(new ResourceGroupBankRelation { Id = Guid.CreateVersion7(), ResourceBankId = bankId, ResourceGroupId = groupId });
            // Plank and Beam are the stored resources. Plank will be matched by the import, and
            // Beam is not on the sheet.
            db.Track(new ResourceRow { Id = Guid.CreateVersion7(), ResourceGroupId = groupId, Name = "Plank", UnitCost = 10m, IsActive = true });
            db.Track(new ResourceRow { Id = Guid.CreateVersion7(), ResourceGroupId = groupId, Name = "Beam", UnitCost = 30m, IsActive = true });
            await db.SaveChangesAsync();
        }

        // As the import screen hands them: the group read for importing, the sheet's rows keyed by name.
        var group = Assert.Single(Assert.Single(await app.Mediator.Send(new GetImportingResourceBanks())).ResourceGroupBankRelation).ResourceGroup;
        var plank = new ResourceRow { Id = Guid.CreateVersion7(), Name = "Plank", UnitCost = 12m };
        // Accepting changes resets Plank's change tracking, so only the property marked next
        // counts as changed.
        plank.AcceptChanges(false);
        // UnitCost is marked as the one changed property, so the match by name updates Plank from
        // 10 to 12.
        plank.ChangeTracker.AddChangedProperty(nameof(ResourceRow.UnitCost));
        var imported = new ResourceRow[] { plank, new() { Id = Guid.CreateVersion7(), Name = "Board", UnitCost = 5m } };

        // Name is the key column and UnitCost the updated column. The call is expected to report
        // success.
        Assert.True(await app.Mediator.Send(new ImportResources([nameof(ResourceRow.Name)], [nameof(ResourceRow.UnitCost)], group, imported, true, true, true)));

        await using var check = app.Db();
        // Board is added as new, Plank carries the imported cost, and Beam, absent from the sheet,
        // is no longer in the group.
        Assert.Equal([("Board", 5m), ("Plank", 12m)],
            (await check.Resource.Where(p => p.ResourceGroupId == groupId).ToListAsync()).OrderBy(p => p.Name).Select(p => (p.Name, p.UnitCost)));
    }
}
