using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Addition.Command;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Reports.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using NS8405 = Misazo.MeldeVan.Reports.XtraReports.AdditionReports.NS8405;
using NS8406 = Misazo.MeldeVan.Reports.XtraReports.AdditionReports.NS8406;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

/// <summary>
/// The NS forms' captions that nothing binds print what their field shows or states, not the designer's placeholder;
/// their patterns are filled and their dates print without a time.
/// </summary>
public class NsFormCaptionsTests
{
    /// <summary>
    /// An NS 8405 addition, warned, with reason Delay and its price and deadline changed as the general view saves them,
    /// printed as the addition report prints its deviation form: its field labels and the delay and both consequence
    /// sentences print, and no text made from a control's name.
    /// </summary>
    [Fact]
    public async Task Ns8405Deviation_PrintsItsCaptionsInsteadOfPlaceholders()
    {
        var text = await PrintAsync(AdditionSpec.NS8405, addition =>
        {
            addition.IsWarned = true;
            addition.AdditionNs.AdditionReason = AdditionReason.Delay;
            addition.AdditionNs.IsPriceChanged = true;
            addition.AdditionNs.IsDeadlineChanged = true;
        }, model => new NS8405.Deviation(model));

        Assert.Contains("Oppdragsgiver", text);
        Assert.Contains("Forholdet er tidligere varslet", text);
        Assert.Contains("Forholdet er en forsinkelse eller svikt ved oppdragsgiverens ytelser", text);
        Assert.Contains("Forholdet gir krav om justering av vederlaget", text);
        Assert.Contains("Forholdet gir krav om fristforlengelse", text);
        Assert.DoesNotMatch(@"Table cell \d|Label \d|Text (delay|deviation)|Cell [a-z ]+", text);
    }

    /// <summary>
    /// An NS 8406 addition with a price change kind and a delay reason chosen, but neither price nor deadline marked as
    /// changed: the deviation form prints neither.
    /// </summary>
    [Fact]
    public async Task Ns8406Deviation_PriceAndDeadlineUnchanged_PrintsNoPriceChangeOrDelayReason()
    {
        var text = await PrintAsync(AdditionSpec.NS8406, addition =>
        {
            addition.AdditionNs.AdditionPriceChange = AdditionPriceChange.NegotiationNs8406;
            addition.AdditionNs.DeadlineDelayReason = "Frost i grunnen";
        }, model => new NS8406.Deviation(model));

        Assert.DoesNotContain(AdditionPriceChange.NegotiationNs8406.GetName(), text);
        Assert.DoesNotContain("Frost i grunnen", text);
    }

    /// <summary>
    /// An NS 8406 addition whose claim rests on an additional order, with the order's number and date as the cost
    /// specification view saves them: the specification fills its pattern with them and prints both dates as a date
    /// alone.
    /// </summary>
    [Fact]
    public async Task Ns8406Specification_AdditionalOrder_FillsItsPatternWithDatesAlone()
    {
        var order = new DateTime(2026, 3, 2, 14, 30, 0);
        DateTime? deadline = null;
        var text = await PrintAsync(AdditionSpec.NS8406, addition =>
        {
            addition.AdditionNs.AdditionCostBasis = AdditionCostBasis.AdditionalOrder;
            addition.AdditionNs.AdditionalOrderNr = "7";
            addition.AdditionNs.AdditionalOrderDate = order;
            deadline = addition.AdditionNs.AnswerDeadlineDate;
        }, model => new NS8406.Specification(model));

        Assert.Contains($"Kravet gjelder tilleggsbestilling nr. 7 datert {order:d}", text);
        Assert.Contains(deadline!.Value.ToString("d"), text);
        Assert.DoesNotContain(deadline.Value.ToString("T"), text);
    }

    /// <summary>
    /// Makes an NS addition of the standard through the program's requests, sets its fields as its views do, saves
    /// them, and returns the form's printed text.
    /// </summary>
    private static async Task<string> PrintAsync(AdditionSpec spec, Action<Domain.Entities.Addition> set, Func<Reports.Models.AdditionReport, XtraReport> form)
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
        var addition = (await app.Mediator.Send(new CreateAddition(project, spec, "Graving", "1", AdditionType.Deviation))).Addition;
        set(addition);
        await app.Mediator.Send(new SaveAddition(addition));
        await app.Mediator.Send(new Save(addition.AdditionNs, false));

        var model = await app.Mediator.Send(new GetAdditionNsReport(addition, project.Id, true, true, false, false, null));
        using var report = form(model);
        report.CreateDocument();
        using var csv = new MemoryStream();
        report.PrintingSystem.ExportToCsv(csv);
        return System.Text.Encoding.UTF8.GetString(csv.ToArray());
    }
}
