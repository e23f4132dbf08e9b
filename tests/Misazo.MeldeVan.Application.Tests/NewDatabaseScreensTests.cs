/*
 * Tests two commands against a fresh database: reading user-defined schemas that were never
 * configured or were stored without fields, and creating the first addition of a new project.
 */
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Application.Addition.Command;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.UserDefinedSchema.Query;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

public class NewDatabaseScreensTests
{
    [Fact]
    public async Task SchemaWithoutFieldsGivesNoTypedProperties()
    {
        using var app = new AppHost();
        // Budget: nobody has configured it; Project: the settings page stored a schema without fields.
        await using (var db = app.Db())
        {
            // The stored schema has no properties section, so the Project lookup has nothing to
            // type, just as the Budget lookup with no row at all.
            db.Track(new UserDefinedField { Id = Guid.CreateVersion7(), Type = UserDefinedFieldType.Project, JsonSchema = """{"type":"object"}""" });
            await db.SaveChangesAsync();
        }

        Assert.Empty((await app.Mediator.Send(new GetCachedUserDefinedSchema(UserDefinedFieldType.Budget))).GetTypedProperties());
        Assert.Empty((await app.Mediator.Send(new GetCachedUserDefinedSchema(UserDefinedFieldType.Project))).GetTypedProperties());
    }

    [Fact]
    public async Task AdditionIsCreatedOnANewDatabase()
    {
        using var app = new AppHost();
        var project = await app.Mediator.Send(new CreateProject(app.User.Id));
        await app.Mediator.Send(new Save(project, true));

        var result = await app.Mediator.Send(new CreateAddition(project, AdditionSpec.Regular, "Extra", "1", AdditionType.Deviation));

        await using var check = app.Db();
        // As the project's first addition it is expected to get sequence number 1.
        Assert.Equal(("Extra", 1), await check.Addition.Where(c => c.Id == result.Addition.Id).Select(c => ValueTuple.Create(c.Name, c.SequenceNr)).SingleAsync());
    }
}
