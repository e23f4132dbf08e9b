using Misazo.MeldeVan.Application.Addition.Command;
using Misazo.MeldeVan.Application.Budget.Command;
using Misazo.MeldeVan.Application.Measurement.Command;
using Misazo.MeldeVan.Application.Measurement.Query;
using Misazo.MeldeVan.Application.OutgoingInvoice.Command;
using Misazo.MeldeVan.Application.OutgoingInvoice.Query;
using Misazo.MeldeVan.Application.Resource.Command;
using Misazo.MeldeVan.Application.Resource.Query;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

/// <summary>
/// The outgoing-invoice screen's addition rows after a line save, a sub-line save, an auto-fill, invoicing the measurements
/// and taking the percent from the metadata, and a measurement whose status the measurement screen
/// changes after it was invoiced, on the project of OutgoingInvoiceTests.PricedProjectAsync.
/// </summary>
public class InvoiceAdditionsAndStatusTests
{
    /// <summary>
    /// An invoice of two additions (2 x 750 and 1 x 600), lines typed 2 and 0.5 and saved: the invoice the screen holds
    /// reads 1,500 / 100 % and 300 / 50 % in its addition rows without the list being loaded again.
    /// </summary>
    [Fact]
    public async Task AdditionRowsFollowALineSave()
    {
        var (app, project, _) = await OutgoingInvoiceTests.PricedProjectAsync();
        using var __ = app;
        var additions = new List<Domain.Entities.Addition>();
        foreach (var (number, quantity, price) in new[] { ("1", 2m, 750m), ("2", 1m, 600m) })
        {
            additions.Add((await app.Mediator.Send(new CreateAddition(project, AdditionSpec.Regular, "Extra " + number, number, AdditionType.Deviation))).Addition);
            await OutgoingInvoiceTests.AddPricedPostAsync(app, project, additions[^1].Id, "stk", quantity, price);
        }

        await app.Mediator.Send(new CreateInvoice(project.Id, OutgoingInvoiceType.Mosrad, additions.Select(c => c.Id).ToArray()));
        var invoice = Assert.Single(await OutgoingInvoiceTests.ListInvoicesAsync(app, project.Id));
        foreach (var item in invoice.OutgoingInvoiceItem)
        {
            item.PeriodQuantity = item.OriginalPostPrice == 1500m ? 2m : 0.5m;
            await app.Mediator.Send(new SaveOutgoingInvoiceItem(invoice, item));
        }

        Assert.Equal([(additions[0].Id, 1500m, 1500m, 100m), (additions[1].Id, 300m, 600m, 50m)],
            invoice.AdditionList.OrderByDescending(c => c.AdditionPrice).Select(c => (c.AdditionId, c.PeriodAmount, c.AdditionPrice, c.InvoicedPercent)));
    }

    /// <summary>
    /// An invoice of two additions, the first's post priced with a worker (8 h x 500, markup 10 %) in the calculations
    /// panel, the second's at 900: the worker sub line set to 50 %, then the auto-fill at 40 %; after each save the invoice
    /// the screen holds reads in its addition rows what the invoice list loaded again reads.
    /// </summary>
    [Fact]
    public async Task AdditionRowsFollowASubLineSaveAndAnAutoFill()
    {
        var (app, project, _) = await OutgoingInvoiceTests.PricedProjectAsync();
        using var __ = app;
        var additions = new List<Domain.Entities.Addition>();
        var posts = new List<Domain.Entities.Budget>();
        foreach (var (number, price) in new[] { ("1", 4400m), ("2", 900m) })
        {
            additions.Add((await app.Mediator.Send(new CreateAddition(project, AdditionSpec.Regular, "Extra " + number, number, AdditionType.Deviation))).Addition);
            posts.Add(await OutgoingInvoiceTests.AddPricedPostAsync(app, project, additions[^1].Id, "stk", 1m, price));
        }

        var worker = new Domain.Entities.Resource { IsActive = true, Name = "Worker", UnitName = "h", UnitCost = 500m, MarkupPercent = 10m };
        await app.Mediator.Send(new SaveResource(worker, await app.Mediator.Send(new GetResourceTree(null)), null, null));
        await app.Mediator.Send(new CreateCalculations(await app.Mediator.Send(new GetResourceTree(project.Id)), [worker.Id], null, false, posts[0], project, null));
        var line = Assert.Single(posts[0].Calculation);
        (line.UpdateMarkupPercent, line.Formula) = (true, "8");
        await app.Mediator.Send(new SaveCalculation(line, posts[0], project));

        await app.Mediator.Send(new CreateInvoice(project.Id, OutgoingInvoiceType.Mosrad, additions.Select(c => c.Id).ToArray()));
        var invoice = Assert.Single(await OutgoingInvoiceTests.ListInvoicesAsync(app, project.Id));
        var item = invoice.OutgoingInvoiceItem.Single(c => c.BudgetId == posts[0].Id);
        item.OutgoingInvoiceSubItem = await app.Mediator.Send(new GetOrCreateSubItems(item, project.Id));
        var sub = Assert.Single(item.OutgoingInvoiceSubItem);
        sub.PeriodPercent = 50m;
        await app.Mediator.Send(new SaveOutgoingInvoiceSubItem(invoice, item, sub));
        Assert.Equal(sub.OriginalPostPrice / 2, invoice.AdditionList.Single(c => c.AdditionId == additions[0].Id).PeriodAmount);
        await AssertReadAsReloadedAsync(app, invoice);

        await app.Mediator.Send(new UpdateTotalPercentages(invoice, invoice.OutgoingInvoiceItem, 40m));
        Assert.Equal(360m, invoice.AdditionList.Single(c => c.AdditionId == additions[1].Id).PeriodAmount);
        await AssertReadAsReloadedAsync(app, invoice);
    }

    /// <summary>
    /// An invoice of an addition whose post is 10 m x 100, 3 m measured: after the measurements are invoiced the invoice
    /// the screen holds reads 300 of 1,000 = 30 % in its addition row; the post priced at 150 on the budget screen and the
    /// percent taken from the metadata, it reads 300 of 1,500. Each time as the invoice list loaded again reads.
    /// </summary>
    [Fact]
    public async Task AdditionRowsFollowInvoicingTheMeasurementsAndTakingThePercentFromTheMetadata()
    {
        var (app, project, _) = await OutgoingInvoiceTests.PricedProjectAsync();
        using var __ = app;
        var addition = (await app.Mediator.Send(new CreateAddition(project, AdditionSpec.Regular, "Extra", "1", AdditionType.Deviation))).Addition;
        var post = await OutgoingInvoiceTests.AddPricedPostAsync(app, project, addition.Id, "m", 10m, 100m);
        await OutgoingInvoiceTests.MeasureAsync(app, post, 3m);
        await app.Mediator.Send(new CreateInvoice(project.Id, OutgoingInvoiceType.Mosrad, [addition.Id]));
        var invoice = Assert.Single(await OutgoingInvoiceTests.ListInvoicesAsync(app, project.Id));

        await app.Mediator.Send(new InvoiceMeasurementsQuantities(invoice.OutgoingInvoiceItem, invoice, project.Id));
        Assert.Equal((300m, 1000m, 30m), invoice.AdditionList.Select(c => (c.PeriodAmount, c.AdditionPrice, c.InvoicedPercent)).Single());
        await AssertReadAsReloadedAsync(app, invoice);

        (post.UnitPrice, post.PostPrice) = (150m, 1500m);
        await app.Mediator.Send(new SaveBudget(post));
        Assert.Equal(InvoiceStoreResult.Success, (await app.Mediator.Send(new UpdatePercentFromMetadata(invoice))).StoreResult);
        Assert.Equal(1500m, Assert.Single(invoice.AdditionList).AdditionPrice);
        await AssertReadAsReloadedAsync(app, invoice);
    }

    /// <summary>
    /// The invoice the screen holds reads in its addition rows what the invoice list loaded again reads.
    /// </summary>
    private static async Task AssertReadAsReloadedAsync(AppHost app, Domain.Entities.OutgoingInvoice invoice) => Assert.Equal(
        Assert.Single(await app.Mediator.Send(new GetOutgoingInvoicesWithAdditions(invoice.ProjectId))).AdditionList.OrderBy(c => c.Name).Select(c => (c.AdditionId, c.PeriodAmount, c.AdditionPrice, c.InvoicedPercent)),
        invoice.AdditionList.OrderBy(c => c.Name).Select(c => (c.AdditionId, c.PeriodAmount, c.AdditionPrice, c.InvoicedPercent)));

    /// <summary>
    /// Measurements 6 and 4 of a post at 200 invoiced (2,000); the 4 set to Disputed on the measurement screen and the
    /// measurements invoiced again leave 1,200 and release the 4; set back to released, invoice 2 takes it (800).
    /// </summary>
    [Fact]
    public async Task MeasurementSetToDisputedAndBackIsInvoicedOnTheNextInvoice()
    {
        var (app, project, _) = await OutgoingInvoiceTests.PricedProjectAsync();
        using var __ = app;
        var post = await OutgoingInvoiceTests.AddPricedPostAsync(app, project, null, "m", 10m, 200m);
        await OutgoingInvoiceTests.MeasureAsync(app, post, 6m);
        var four = await OutgoingInvoiceTests.MeasureAsync(app, post, 4m);
        await app.Mediator.Send(new CreateInvoice(project.Id, OutgoingInvoiceType.Invoice, []));
        var invoice = Assert.Single(await OutgoingInvoiceTests.ListInvoicesAsync(app, project.Id));
        await app.Mediator.Send(new InvoiceMeasurementsQuantities(invoice.OutgoingInvoiceItem, invoice, project.Id));
        Assert.Equal(2000m, invoice.PeriodAmount);

        await SetStatusAsync(app, project.Id, four, MeasurementStatus.Disputed);
        await app.Mediator.Send(new InvoiceMeasurementsQuantities(invoice.OutgoingInvoiceItem, invoice, project.Id));
        Assert.Equal(1200m, invoice.PeriodAmount);
        await SetStatusAsync(app, project.Id, four, MeasurementStatus.Released);

        await app.Mediator.Send(new CreateInvoice(project.Id, OutgoingInvoiceType.Invoice, []));
        var next = (await OutgoingInvoiceTests.ListInvoicesAsync(app, project.Id)).Single(c => c.SequenceNr == 2);
        await app.Mediator.Send(new InvoiceMeasurementsQuantities(next.OutgoingInvoiceItem, next, project.Id));
        Assert.Equal(800m, next.PeriodAmount);
        await using var check = app.Db();
        Assert.Equal(next.Id, (await check.MeasurementItem.SingleAsync(c => c.Id == four.Id)).OutgoingInvoiceId);
    }

    /// <summary>
    /// The measurement screen's status edit: the post's rows loaded, the status changed and the row saved.
    /// </summary>
    private static async Task SetStatusAsync(AppHost app, Guid projectId, MeasurementItem measurement, MeasurementStatus status)
    {
        var post = (await app.Mediator.Send(new GetMeasurementBudgets(projectId))).Single(c => c.Id == measurement.BudgetId);
        await app.Mediator.Send(new LoadMeasurementItems(post));
        var item = post.MeasurementItem.Single(c => c.Id == measurement.Id);
        item.MeasurementStatus = status;
        await app.Mediator.Send(new SaveMeasurementItem(item, post.Id));
    }
}
