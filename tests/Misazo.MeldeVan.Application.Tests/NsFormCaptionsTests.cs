using Misazo.MeldeVan.Application.Addition.Command;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Reports.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Reports.XtraReports.AdditionReports.NS8405;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

/// <summary>
/// The NS deviation forms' captions that nothing binds print what their field shows, not the designer's placeholder.
/// </summary>
public class NsFormCaptionsTests
{
    /// <summary>
    /// An NS 8405 addition, warned and with its price changed as the general view saves them, printed as the addition
    /// report prints its deviation form: its field labels print, and no "Table cell N" or "Label N".
    /// </summary>
    [Fact]
    public async Task Ns8405Deviation_PrintsItsCaptionsInsteadOfPlaceholders()
    {
        using var app = new AppHost(sqlite: true);
        await using (var db = app.Db())
        {
            db.Add(new Company { Id = Guid.NewGuid(), Name = "Bygg AS" });
            await db.SaveChangesAsync();
        }
        var project = await app.Mediator.Send(new CreateProject(app.User.Id));
        project.Name = "Skole";
        await app.Mediator.Send(new Save(project, true));
        var addition = (await app.Mediator.Send(new CreateAddition(project, AdditionSpec.NS8405, "Graving", "1", AdditionType.Deviation))).Addition;
        addition.IsWarned = true;
        await app.Mediator.Send(new SaveAddition(addition));
        addition.AdditionNs.IsPriceChanged = true;
        await app.Mediator.Send(new Save(addition.AdditionNs, false));

        var model = await app.Mediator.Send(new GetAdditionNsReport(addition, project.Id, true, false, false, false, null));
        using var report = new Deviation(model);
        report.CreateDocument();
        using var csv = new MemoryStream();
        report.PrintingSystem.ExportToCsv(csv);

        var text = System.Text.Encoding.UTF8.GetString(csv.ToArray());
        Assert.Contains("Oppdragsgiver", text);
        Assert.Contains("Forholdet er tidligere varslet", text);
        Assert.DoesNotMatch(@"Table cell \d|Label \d", text);
    }
}
