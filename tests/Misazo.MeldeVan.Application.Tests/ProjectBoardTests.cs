/*
 * Tests the project board statistics on directly inserted posts and invoices. It checks which
 * posts count towards the contract, which count as optional, and how the invoiced amounts are
 * totalled and charted.
 */
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Statistics.Query;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

using BudgetPost = Misazo.MeldeVan.Domain.Entities.Budget;

public class ProjectBoardTests
{
    [Fact]
    public async Task BoardShowsContractOptionalAndInvoicedAmounts()
    {
        using var app = new AppHost();
        var project = await app.Mediator.Send(new CreateProject(app.User.Id));
        project.Name = "P";
        await app.Mediator.Send(new SaveProject(project));
        await using (var db = app.Db())
        {
            db.Track(new BudgetPost { Id = Guid.CreateVersion7(), ProjectId = project.Id, PostNr = "01", PostPrice = 300m, UnitName = "m" });
            db.Track(new BudgetPost { Id = Guid.CreateVersion7(), ProjectId = project.Id, PostNr = "02", PostPrice = 40m, IsOptional = true, UnitName = "m" });
            // An alternative post, priced at 999, is expected in none of the board amounts.
            db.Track(new BudgetPost { Id = Guid.CreateVersion7(), ProjectId = project.Id, PostNr = "03", PostPrice = 999m, IsAlternative = true, UnitName = "m" });
            db.Track(new Domain.Entities.OutgoingInvoice { Id = Guid.CreateVersion7(), ProjectId = project.Id, SequenceNr = 1, InvoiceDate = new DateTime(2026, 1, 10), PeriodAmount = 100m });
            db.Track(new Domain.Entities.OutgoingInvoice { Id = Guid.CreateVersion7(), ProjectId = project.Id, SequenceNr = 2, InvoiceDate = new DateTime(2026, 2, 10), PeriodAmount = 50m });
            await db.SaveChangesAsync();
        }

        var stat = await app.Mediator.Send(new GetProjectBoardStatistics(project));

        // The contract counts only the ordinary post (300) and the optional post is reported apart
        // (40). The invoiced total is 100 + 50 = 150.
        Assert.Equal((300m, 40m, 0m, 150m), (stat.ContractPrice, stat.OptionalAmount, stat.AdditionPrice, stat.InvoicedAmount));
        // Ordered by key, the chart runs cumulatively: 100 after the January invoice and 150 after
        // the February one.
        Assert.Equal([100m, 150m], stat.InvoicedChartData.OrderBy(p => p.Key).Select(p => p.Value));
        Assert.Empty(stat.HourStat);
    }
}
