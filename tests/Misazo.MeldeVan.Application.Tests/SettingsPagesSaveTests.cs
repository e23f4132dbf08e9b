/*
 * Drives the settings pages' save paths through the mediator the way their presenters do, then
 * reads the stored rows back to check what survived. Each test builds its own AppHost. Where a
 * page expects existing data, it seeds rows through a short-lived context from app.Db(), then
 * sends the get and save requests in the order a page visit would. The fee code and user-defined
 * field tests use the SQLite host. The last test also hands the read-back schema to a grid view to
 * check the columns a budget page shows.
 */
using System.Text.Json.Nodes;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.EntityFrameworkCore;
using Microsoft.OpenApi;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.CustomReport.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.Tender.Command;
using Misazo.MeldeVan.Application.TimeTracking.Command;
using Misazo.MeldeVan.Application.TimeTracking.Query;
using Misazo.MeldeVan.Application.UserDefinedSchema.Command;
using Misazo.MeldeVan.Application.UserDefinedSchema.Query;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Json;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

/// <summary>
/// The price request, fee code, document template and user-defined field settings pages, through the requests their
/// presenters send.
/// </summary>
public class SettingsPagesSaveTests
{
    /// <summary>
    /// Two saves in a row. The first stores a record made from scratch; the second changes only
    /// ReplyTo on the record read back. So the final assertion shows that the second save kept both
    /// signatures from the first.
    /// </summary>
    [Fact]
    public async Task PriceRequestSettingsAreSavedAndReadBack()
    {
        using var app = new AppHost();
        // As PriceRequestPresenter makes the page ready: nothing is stored yet, so a new record is shown.
        var settings = await app.Mediator.Send(new GetPriceRequestSettings()) ?? new PriceRequestSettings { Id = Guid.CreateVersion7() };
        settings.EmailSignature = "<p>Price requests</p>";
        settings.EmailSignature2 = "<p>Orders</p>";
        await app.Mediator.Send(new SavePriceRequestSettings(settings));

        var loaded = await app.Mediator.Send(new GetPriceRequestSettings());
        loaded.ReplyTo = "offers@builder.example";
        await app.Mediator.Send(new SavePriceRequestSettings(loaded));

        var saved = await app.Mediator.Send(new GetPriceRequestSettings());
        Assert.Equal(("<p>Price requests</p>", "<p>Orders</p>", "offers@builder.example"), (saved.EmailSignature, saved.EmailSignature2, saved.ReplyTo));
    }

    /// <summary>
    /// The used code is kept because a Timework row points at it, while the unused one has no
    /// references. The test checks both the list trimmed by the returned ids and a fresh read, so
    /// the returned ids and the stored rows must agree.
    /// </summary>
    [Fact]
    public async Task DeletingUnusedFeeCodesKeepsTheUsedOneAndReportsTheDeletedOnes()
    {
        using var app = new AppHost(sqlite: true);
        var unused = new FeeCode { Id = Guid.CreateVersion7(), Code = "A", Description = "Unused" };
        var used = new FeeCode { Id = Guid.CreateVersion7(), Code = "U", Description = "Used" };
        await using (var db = app.Db())
        {
            db.Track(unused);
            db.Track(used);
            db.Track(new Timework { Id = Guid.CreateVersion7(), FeeCodeId = used.Id });
            await db.SaveChangesAsync();
        }

        // As FeeCodeView does: the ids that come back are removed from the listed codes.
        var listed = await app.Mediator.Send(new GetFeeCodes());
        var deleted = await app.Mediator.Send(new DeleteUnusedFeeCodes());
        listed.RemoveAll(c => deleted.Contains(c.Id));

        // Assert.Single fails if the unused code is still present in either list.
        Assert.Equal(used.Id, Assert.Single(listed).Id);
        Assert.Equal(used.Id, Assert.Single(await app.Mediator.Send(new GetFeeCodes())).Id);
    }

    /// <summary>
    /// The row is saved once with layout bytes, read back through the list query and saved again
    /// with only a new name. The byte check proves that this second save left the stored Document
    /// as it was.
    /// </summary>
    [Fact]
    public async Task TemplateRenamedFromTheListKeepsItsLayout()
    {
        using var app = new AppHost();
        var template = new DocumentTemplate { Id = Guid.CreateVersion7(), Name = "Offer", Document = [1, 2, 3] };
        await app.Mediator.Send(new Save(template, false));

        // As DocumentTemplatesView saves a row edited in the list (DocumentTemplatesPresenter.SaveAsync).
        var listed = Assert.Single(await app.Mediator.Send(new GetAllDocumentTemplates()));
        listed.Name = "Offer 2026";
        await app.Mediator.Send(new Save(listed, false));

        // A new context reads the row from the store, not the instances the test changed.
        await using var check = app.Db();
        var saved = await check.DocumentTemplate.SingleAsync();
        Assert.Equal("Offer 2026", saved.Name);
        Assert.Equal(new byte[] { 1, 2, 3 }, saved.Document);
    }

    [Fact]
    public async Task UserDefinedFieldOfEachTypeIsSavedReadBackAndShownAsAColumn()
    {
        // The seeded Budget field has one string property, Old. Clearing Properties and Required
        // below leaves exactly the six added properties, so the pairwise comparisons after the
        // save line up one to one.
        using var app = new AppHost(sqlite: true);
        await using (var db = app.Db())
        {
            db.Track(new UserDefinedField { Id = Guid.CreateVersion7(), Type = UserDefinedFieldType.Budget, JsonSchema = """{"type":"object","properties":{"Old":{"type":"string"}}}""" });
            await db.SaveChangesAsync();
        }
        // Reads the single stored field row and parses its JSON text into an OpenAPI schema.
        // Single also proves that the save updated the seeded row instead of adding a second one.
        async Task<IOpenApiSchema> Read() => new JsonSchemaString((await app.Mediator.Send(new GetUserDefinedFields())).Single().JsonSchema).ToOpenApiSchema();

        // As UserDefinedFieldView.SaveCurrentSchemaAsync saves the rows (SchemaProperty.ToOpenApiSchema).
        var schema = await Read();
        schema.Properties.Clear();
        schema.Required.Clear();
        var date = new DateTimeOffset(new DateTime(2026, 3, 1));
        schema.Properties.Add("FInt", new OpenApiSchema { Type = JsonSchemaType.Integer, Format = "int32", Default = JsonValue.Create((object)5) });
        schema.Properties.Add("FNum", new OpenApiSchema { Type = JsonSchemaType.Number, Format = "decimal", MultipleOf = 2, Default = JsonValue.Create((object)12.5m) });
        // The date field allows null (String | Null) with the date-time format, and its default
        // must read back as the same DateTimeOffset.
        schema.Properties.Add("FDate", new OpenApiSchema { Type = JsonSchemaType.String | JsonSchemaType.Null, Format = "date-time", Default = JsonValue.Create(date) });
        schema.Properties.Add("FBool", new OpenApiSchema { Type = JsonSchemaType.Boolean, Default = JsonValue.Create((object)true) });
        schema.Properties.Add("FEnum", new OpenApiSchema { Type = JsonSchemaType.String, Enum = ["A", "B"], Default = JsonValue.Create((object)"B") });
        schema.Properties.Add("FText", new OpenApiSchema { Type = JsonSchemaType.String, Default = JsonValue.Create((object)"text") });
        await app.Mediator.Send(new SaveUserDefinedSchema(UserDefinedFieldType.Budget, schema));

        var saved = await Read();
        // Assert.Equal on object compares type as well as value, so the read-back defaults must
        // come back as an int 5 and a decimal 12.5, not as doubles.
        Assert.Equal(new object[] { 5, 12.5m, date, true, "B", "text" }, saved.Properties.Values.Select(p => p.GetDefaultValue().Value));
        // Type, format, MultipleOf and enum count are compared pairwise in insertion order, so the
        // save and the read must both keep the property order.
        Assert.Equal(schema.Properties.Values.Select(p => (p.Type, p.Format, p.MultipleOf, p.Enum?.Count)), saved.Properties.Values.Select(p => (p.Type, p.Format, p.MultipleOf, p.Enum?.Count)));

        // As BudgetView shows them.
        var view = new GridView();
        // AddSchemaColumns must name each column dynCol plus the property key, in property order,
        // for the assertion to hold.
        view.AddSchemaColumns(saved);
        Assert.Equal(saved.Properties.Keys.Select(k => "dynCol" + k), view.Columns.Select(c => c.Name));
    }
}
