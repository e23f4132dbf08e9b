using Misazo.MeldeVan.Application.Measurement.Command;
using Misazo.MeldeVan.Application.Measurement.Query;
using Misazo.MeldeVan.Application.Reports.Query;
using Misazo.MeldeVan.Domain.Entities;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

/// <summary>
/// Resource texts that the code formats with values, filled as the program fills them.
/// </summary>
public class ResourceTextsTests
{
    /// <summary>
    /// Two measurements of one post and a completed measurement of another: the measurement report's model names each regular
    /// measurement by its sequence pair and post number, and the closing one by its post number.
    /// </summary>
    [Fact]
    public async Task MeasurementReport_PrintsEachMeasurementsSequenceAndPostNumber()
    {
        var (app, project, posts) = await OutgoingInvoiceTests.PricedProjectAsync();
        using var _ = app;
        await OutgoingInvoiceTests.MeasureAsync(app, posts[0], 40m);
        await OutgoingInvoiceTests.MeasureAsync(app, posts[0], 10m);
        await OutgoingInvoiceTests.MeasureAsync(app, posts[1], 5m);
        await app.Mediator.Send(new CompleteMeasurement(Assert.Single(await app.Mediator.Send(new GetMeasurementBudgets(project.Id)), c => c.Id == posts[1].Id), true, null));

        var model = await app.Mediator.Send(new GetMeasurementReport(project.Id)
        {
            PrintRegular = true, PrintClosing = true, ChapterKeys = [PostnrChapter.AllPostsId], DescriptionRtf = true, CalculateQuantities = true, WithPictures = true
        });

        // XrMeasurement binds its post cell to [MeasurementPost]; the report itself is not built here, as its footer's
        // logo needs Windows GDI+.
        var printed = model.Items.Select(c => c.MeasurementPost).ToArray();
        Assert.Contains($"Measurement 1 - 1 post {posts[0].PostNr}", printed);
        Assert.Contains($"Measurement 1 - 2 post {posts[0].PostNr}", printed);
        Assert.Contains($"Measurement closing post {posts[1].PostNr}", printed);
    }
}
