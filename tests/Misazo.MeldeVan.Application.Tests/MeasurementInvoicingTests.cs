using Misazo.MeldeVan.Application.Addition.Command;
using Misazo.MeldeVan.Application.Measurement.Command;
using Misazo.MeldeVan.Application.Measurement.Query;
using Misazo.MeldeVan.Application.OutgoingInvoice.Command;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

/// <summary>
/// The measurement screen's closing, quantity edit and delete of a post (MeasurementPresenter), and the outgoing-invoice
/// screen's measurements, totals and addition rows, on the project of OutgoingInvoiceTests.PricedProjectAsync.
/// </summary>
public class MeasurementInvoicingTests
{
    /// <summary>
    /// Post of 100 m measured 50 and 8, closed by "generate closing", the closing row given 42, then the 8 deleted:
    /// the presenter recalculates the completed post's prognosis after each and the screen reloads the post's rows.
    /// </summary>
    [Fact]
    public async Task CompletedPostsPrognosisFollowsItsClosingQuantityAndADelete()
    {
        var (app, project, posts) = await OutgoingInvoiceTests.PricedProjectAsync();
        using var _ = app;
        await OutgoingInvoiceTests.MeasureAsync(app, posts[0], 50m);
        var eight = await OutgoingInvoiceTests.MeasureAsync(app, posts[0], 8m);
        var post = (await app.Mediator.Send(new GetMeasurementBudgets(project.Id))).Single(c => c.Id == posts[0].Id);
        await app.Mediator.Send(new LoadMeasurementItems(post));

        await app.Mediator.Send(new CompleteMeasurement(post, true, DateTime.Now));
        var closing = Assert.Single(post.MeasurementItem, c => c.IsClosing);
        Assert.Equal(3, post.MeasurementItem.Count);

        closing.Quantity = 42m;
        Assert.True((await app.Mediator.Send(new SaveMeasurementItem(closing, post.Id))).QuantityModified);
        await app.Mediator.Send(new LoadMeasurementItems(post));
        post.CalculatePrognosis();
        await app.Mediator.Send(new Save(post));
        Assert.Equal((100m, 100m), await StoredPrognosisAsync(app, post.Id));

        await app.Mediator.Send(new DeleteMeasurementItem(post.MeasurementItem.Single(c => c.Id == eight.Id), post));
        post.CalculatePrognosis();
        await app.Mediator.Send(new Save(post));
        await app.Mediator.Send(new LoadMeasurementItems(post));
        Assert.Equal((92m, 92m), (post.Produced, post.ProducedPercent));
        Assert.Equal((92m, 92m), await StoredPrognosisAsync(app, post.Id));
    }

    private static async Task<(decimal, decimal)> StoredPrognosisAsync(AppHost app, Guid postId)
    {
        await using var check = app.Db();
        var stored = await check.Budget.SingleAsync(c => c.Id == postId);
        return (stored.PrognosedQuantity, stored.PrognosedPercent);
    }

    /// <summary>
    /// Measurements 30 (ten days back), 10, 10 and 8 invoiced on invoice 1, then its "until" set to five days back and the
    /// measurements invoiced again: the later three leave it, and invoice 2 takes them (3,700).
    /// </summary>
    [Fact]
    public async Task NarrowingUntilReleasesTheLaterMeasurementsForTheNextInvoice()
    {
        var (app, project, posts) = await OutgoingInvoiceTests.PricedProjectAsync();
        using var _ = app;
        var early = await OutgoingInvoiceTests.MeasureAsync(app, posts[0], 30m);
        early.Date = DateTime.Now.AddDays(-10);
        await app.Mediator.Send(new SaveMeasurementItem(early, posts[0].Id));
        foreach (var (post, quantity) in posts.Zip(new[] { 10m, 10m, 8m })) await OutgoingInvoiceTests.MeasureAsync(app, post, quantity);
        await app.Mediator.Send(new CreateInvoice(project.Id, OutgoingInvoiceType.Invoice, []));
        var invoice = Assert.Single(await OutgoingInvoiceTests.ListInvoicesAsync(app, project.Id));
        await app.Mediator.Send(new InvoiceMeasurementsQuantities(invoice.OutgoingInvoiceItem, invoice, project.Id));

        invoice.MeasurementsUntil = DateTime.Now.AddDays(-5);
        await app.Mediator.Send(new SaveOutgoingInvoice(invoice));
        await app.Mediator.Send(new InvoiceMeasurementsQuantities(invoice.OutgoingInvoiceItem, invoice, project.Id));
        Assert.Equal(1500m, invoice.PeriodAmount);

        await app.Mediator.Send(new CreateInvoice(project.Id, OutgoingInvoiceType.Invoice, []));
        var next = (await OutgoingInvoiceTests.ListInvoicesAsync(app, project.Id)).Single(c => c.SequenceNr == 2);
        await app.Mediator.Send(new InvoiceMeasurementsQuantities(next.OutgoingInvoiceItem, next, project.Id));
        Assert.Equal(3700m, next.PeriodAmount);
        Assert.Equal([10m, 10m, 8m], posts.Select(p => next.OutgoingInvoiceItem.Single(c => c.BudgetId == p.Id).PeriodQuantity));
    }

    /// <summary>
    /// Invoice 1 of 5,200 with prepayment 1,200 over 4: after the deposit (425) 4,775, VAT 25 % 1,193.75, total 5,968.75,
    /// 900 of the prepayment left; the lines' VAT is 25 % of their period price.
    /// </summary>
    [Fact]
    public async Task InvoiceShowsItsAmountAfterDepositVatTotalAndPrepaymentLeft()
    {
        var (app, project, posts) = await OutgoingInvoiceTests.PricedProjectAsync();
        using var _ = app;
        foreach (var (post, quantity) in posts.Zip(new[] { 40m, 10m, 8m })) await OutgoingInvoiceTests.MeasureAsync(app, post, quantity);
        await app.Mediator.Send(new CreateInvoice(project.Id, OutgoingInvoiceType.Invoice, []));
        var invoice = Assert.Single(await OutgoingInvoiceTests.ListInvoicesAsync(app, project.Id));
        (invoice.PrepaymentAmount, invoice.PrepaymentPeriods) = (1200m, 4);
        await app.Mediator.Send(new SaveOutgoingInvoice(invoice));
        await app.Mediator.Send(new InvoiceMeasurementsQuantities(invoice.OutgoingInvoiceItem, invoice, project.Id));

        invoice = Assert.Single(await OutgoingInvoiceTests.ListInvoicesAsync(app, project.Id));
        Assert.Equal((4775m, 1193.75m, 5968.75m, 900m), (invoice.AfterDepositAmount, invoice.VatAmount, invoice.AmountTaxIncluded, invoice.PrepaymentRemainedAmount));
        Assert.Equal([500m, 750m, 50m], posts.Select(p => invoice.OutgoingInvoiceItem.Single(c => c.BudgetId == p.Id).VatAmount));
    }

    /// <summary>
    /// An invoice made from the additions menu for two additions of one post each (300 and 200), both invoiced in full:
    /// the invoice row's detail lists each addition with its name and amounts.
    /// </summary>
    [Fact]
    public async Task AdditionInvoiceListsEachAdditionWithItsAmounts()
    {
        var (app, project, _) = await OutgoingInvoiceTests.PricedProjectAsync();
        using var __ = app;
        var additions = new List<Domain.Entities.Addition>();
        foreach (var (number, price) in new[] { ("1", 300m), ("2", 200m) })
        {
            additions.Add((await app.Mediator.Send(new CreateAddition(project, AdditionSpec.Regular, "Extra " + number, number, AdditionType.Deviation))).Addition);
            await OutgoingInvoiceTests.AddPricedPostAsync(app, project, additions[^1].Id, "stk", 1m, price);
        }

        await app.Mediator.Send(new CreateInvoice(project.Id, OutgoingInvoiceType.Mosrad, additions.Select(c => c.Id).ToArray()));
        var invoice = Assert.Single(await OutgoingInvoiceTests.ListInvoicesAsync(app, project.Id));
        foreach (var item in invoice.OutgoingInvoiceItem)
        {
            item.PeriodQuantity = 1m;
            await app.Mediator.Send(new SaveOutgoingInvoiceItem(invoice, item));
        }

        invoice = Assert.Single(await OutgoingInvoiceTests.ListInvoicesAsync(app, project.Id));
        Assert.Equal([(additions[0].Id, additions[0].Fullname, 300m, 0m, 300m), (additions[1].Id, additions[1].Fullname, 200m, 0m, 200m)],
            invoice.AdditionList.OrderByDescending(c => c.AdditionPrice).Select(c => (c.AdditionId, c.Name, c.PeriodAmount, c.PreviousAmount, c.AdditionPrice)));
    }
}
