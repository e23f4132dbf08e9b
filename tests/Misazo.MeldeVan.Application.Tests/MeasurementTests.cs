/*
 * Tests, through the mediator, that the measurement screen's budget list lets a priced post take
 * measurements, reports what has been produced from them, and stops offering new measurements once
 * the post is completed.
 */
using Misazo.MeldeVan.Application.Measurement.Command;
using Misazo.MeldeVan.Application.Measurement.Query;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

/// <summary>
/// The posts the measurement screen loads (GetMeasurementBudgets), on a project made in the program.
/// </summary>
public class MeasurementTests
{
    [Fact]
    public async Task PostTakesAMeasurementAndShowsWhatIsProducedUntilItIsCompleted()
    {
        var (app, project, posts) = await OutgoingInvoiceTests.PricedProjectAsync();
        using var _ = app;
        Assert.All(await app.Mediator.Send(new GetMeasurementBudgets(project.Id)), c => Assert.True(c.CanAddMeasurementItem));
        var measurement = await OutgoingInvoiceTests.MeasureAsync(app, posts[0], 40m);

        var post = Assert.Single(await app.Mediator.Send(new GetMeasurementBudgets(project.Id)), c => c.Id == posts[0].Id);
        // The measured 40 of the first post's 100 m gives 40 produced and 40 percent, dated by the
        // measurement item.
        Assert.Equal((40m, 40m, measurement.Date), (post.Produced, post.ProducedPercent, post.LastMeasurementDate));

        await app.Mediator.Send(new CompleteMeasurement(post, true, null));
        Assert.False(Assert.Single(await app.Mediator.Send(new GetMeasurementBudgets(project.Id)), c => c.Id == post.Id).CanAddMeasurementItem);
    }
}
