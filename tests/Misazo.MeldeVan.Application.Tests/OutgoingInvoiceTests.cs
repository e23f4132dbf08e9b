using Misazo.MeldeVan.Application.OutgoingInvoice.Command;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Domain.Enums;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

using BudgetPost = Misazo.MeldeVan.Domain.Entities.Budget;

public class OutgoingInvoiceTests
{
    private static async Task<(AppHost App, Guid ProjectId)> ProjectWithPostsAsync(bool sqlite = false)
    {
        var app = new AppHost(sqlite: sqlite);
        var project = await app.Mediator.Send(new CreateProject(app.User.Id));
        project.Name = "P";
        await app.Mediator.Send(new SaveProject(project));
        await using var db = app.Db();
        db.Track(new BudgetPost { Id = Guid.CreateVersion7(), ProjectId = project.Id, PostNr = "01", Quantity = 10m, UnitPrice = 5m, PostPrice = 50m, UnitName = "m" });
        db.Track(new BudgetPost { Id = Guid.CreateVersion7(), ProjectId = project.Id, PostNr = "02", Quantity = 2m, UnitPrice = 100m, PostPrice = 200m, UnitName = "stk" });
        await db.SaveChangesAsync();
        return (app, project.Id);
    }

    [Fact]
    public async Task InvoiceIsCreatedFromTheBudgetQuantities()
    {
        var (app, projectId) = await ProjectWithPostsAsync();
        using var _ = app;

        var result = await app.Mediator.Send(new CreateInvoice(projectId, OutgoingInvoiceType.Invoice, []));

        Assert.Equal(1, result.Invoice.SequenceNr);
        Assert.Equal(250m, result.Invoice.BudgetPostPrice);
        await using var check = app.Db();
        var items = await check.OutgoingInvoiceItem.Where(c => c.OutgoingInvoiceId == result.Invoice.Id).OrderBy(c => c.PostNr).ToListAsync();
        Assert.Equal([("01", 10m, 50m), ("02", 2m, 200m)], items.Select(c => (c.PostNr, c.OriginalQuantity, c.OriginalPostPrice)));
    }

    [Fact]
    public async Task NextInvoiceClosesThePreviousOne()
    {
        var (app, projectId) = await ProjectWithPostsAsync();
        using var _ = app;
        var first = await app.Mediator.Send(new CreateInvoice(projectId, OutgoingInvoiceType.Invoice, []));

        var second = await app.Mediator.Send(new CreateInvoice(projectId, OutgoingInvoiceType.Invoice, []));

        Assert.Equal(2, second.Invoice.SequenceNr);
        await using var check = app.Db();
        Assert.True((await check.OutgoingInvoice.SingleAsync(c => c.Id == first.Invoice.Id)).IsClosed);
    }

    [Fact]
    public async Task NoInvoiceWhenThePreviousTotalDriftsFromItsItems()
    {
        var (app, projectId) = await ProjectWithPostsAsync();
        using var _ = app;
        var first = await app.Mediator.Send(new CreateInvoice(projectId, OutgoingInvoiceType.Invoice, []));
        await using (var db = app.Db())
        {
            var stored = await db.OutgoingInvoice.SingleAsync(c => c.Id == first.Invoice.Id);
            stored.PeriodAmount += 10m;
            db.Track(stored);
            await db.SaveChangesAsync();
        }

        var result = await app.Mediator.Send(new CreateInvoice(projectId, OutgoingInvoiceType.Invoice, []));

        Assert.Null(result.Invoice);
    }

    [Fact]
    public async Task DeletingAnInvoiceLeavesTheMeasurementsItInvoicedNotInvoiced()
    {
        var (app, projectId) = await ProjectWithPostsAsync(sqlite: true);
        using var _ = app;
        var invoice = (await app.Mediator.Send(new CreateInvoice(projectId, OutgoingInvoiceType.Invoice, []))).Invoice;
        var measurement = Guid.CreateVersion7();
        await using (var db = app.Db())
        {
            await db.Database.ExecuteSqlRawAsync("PRAGMA foreign_keys = ON");
            var post = await db.Budget.FirstAsync(c => c.ProjectId == projectId);
            db.Track(new Domain.Entities.MeasurementItem { Id = measurement, BudgetId = post.Id, Quantity = 1m, MeasurementStatus = MeasurementStatus.Released, OutgoingInvoiceId = invoice.Id });
            await db.SaveChangesAsync();
        }

        var result = await app.Mediator.Send(new TryDeleteOutgoingInvoice(invoice));

        Assert.Equal(InvoiceDeleteResult.Success, result.DeleteResult);
        await using var check = app.Db();
        Assert.False(await check.OutgoingInvoice.AnyAsync(c => c.Id == invoice.Id));
        Assert.Null((await check.MeasurementItem.SingleAsync(c => c.Id == measurement)).OutgoingInvoiceId);
    }
}
