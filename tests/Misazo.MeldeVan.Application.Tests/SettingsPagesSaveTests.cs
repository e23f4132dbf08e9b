using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.CustomReport.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.Tender.Command;
using Misazo.MeldeVan.Application.TimeTracking.Command;
using Misazo.MeldeVan.Application.TimeTracking.Query;
using Misazo.MeldeVan.Domain.Entities;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

/// <summary>
/// The price request, fee code and document template settings pages, through the requests their
/// presenters send.
/// </summary>
public class SettingsPagesSaveTests
{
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

        Assert.Equal(used.Id, Assert.Single(listed).Id);
        Assert.Equal(used.Id, Assert.Single(await app.Mediator.Send(new GetFeeCodes())).Id);
    }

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

        await using var check = app.Db();
        var saved = await check.DocumentTemplate.SingleAsync();
        Assert.Equal("Offer 2026", saved.Name);
        Assert.Equal(new byte[] { 1, 2, 3 }, saved.Document);
    }
}
