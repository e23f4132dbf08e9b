using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.OutgoingInvoice.Command;
using Misazo.MeldeVan.Application.OutgoingInvoice.Query;
using Misazo.MeldeVan.Application.Reports.Query;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Reports.XtraReports.InvoiceReports;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

/// <summary>
/// The formats and captions the invoice report layouts give their table cells from their resources, and those the plain
/// layout gives its cells from the members' types on the report's data.
/// </summary>
public class InvoiceReportFormatsTests
{
    /// <summary>
    /// The invoicing plan of a project with 10 % retention capped at 5 % (8,500 priced in the budget), planned over three
    /// months as the plan screen generates it (the last plan closing), filled through the report request and printed on the
    /// stand-in: its dates print without a time, its amounts, sums and invoiced percent with two decimals, and its retention
    /// columns' headers what they head. The report itself is not built here, as its footer's logo needs Windows GDI+: its
    /// header, plan and sum cells are bound as its designer code binds them and take their texts and formats from its
    /// resources.
    /// </summary>
    [Fact]
    public async Task InvoicingPlan_PrintsAmountsWithTwoDecimalsAndDatesWithoutTime()
    {
        var (app, project, _) = await OutgoingInvoiceTests.PricedProjectAsync();
        using var host = app;
        var plans = await app.Mediator.Send(new GenerateInvoicingPlan([], project.Id, new DateTime(2026, 1, 1), 3));
        var model = await app.Mediator.Send(new GetInvoicingPlanReport { Plans = [.. plans.Select(p => p.AsReadOnly())], BudgetSum = 8500m, Project = project });

        Band Row(Band band, params (string Name, string? Expression)[] cells)
        {
            var row = new XRTableRow();
            foreach (var (name, expression) in cells)
            {
                var cell = ReportResourcesTests.Cell(typeof(InvoicingPlan), name);
                if (expression != null) cell.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", expression));
                row.Cells.Add(cell);
            }
            var table = new XRTable();
            table.Rows.Add(row);
            band.Controls.Add(table);
            return band;
        }
        using var report = new XtraReport { DataSource = model.Plans };
        report.Bands.AddRange([
            Row(new ReportHeaderBand(), ("xrTableCell5", null), ("xrTableCell1", null), ("headDeposit", null), ("headNeto", null), ("headTotalDeposit", null), ("xrTableCell3", null)),
            Row(new DetailBand(), ("xrTableCell19", "[Date]"), ("xrTableCell12", "[PeriodAmount]"), ("cellDeposit", "[DepositPeriodAmount]"),
                ("cellNeto", "[AfterDepositPeriodAmount]"), ("cellTotalDeposit", "[DepositTotalAmount]"), ("xrTableCell14", "[InvoicedPercent]")),
            Row(new ReportFooterBand(), ("xrTableCell16", null), ("xrTableCell23", "sumSum([PeriodAmount])"), ("sumDeposit", "sumSum([DepositPeriodAmount])"),
                ("sumNeto", "sumSum([AfterDepositPeriodAmount])"), ("sumTotalDeposit", null), ("xrTableCell6", null))]);
        report.CreateDocument();
        report.PrintingSystem.ExportOptions.Csv.Separator = ";";
        using var stream = new MemoryStream();
        report.PrintingSystem.ExportToCsv(stream);
        var csv = System.Text.Encoding.UTF8.GetString(stream.ToArray());

        string N(decimal value) => $"{value:n2}";
        var lines = model.Plans.Select(p => string.Join(";", $"{p.Date:d}", N(p.PeriodAmount), N(p.DepositPeriodAmount), N(p.AfterDepositPeriodAmount), N(p.DepositTotalAmount), N(p.InvoicedPercent)));
        Assert.Equal([
            "Dato;Periodebeløp;Tilbakehold;Etter tilbakehold;Tilbakehold totalt;Fakturert (%)",
            .. lines,
            string.Join(";", "Sum", N(model.Plans.Sum(p => p.PeriodAmount)), N(model.Plans.Sum(p => p.DepositPeriodAmount)), N(model.Plans.Sum(p => p.AfterDepositPeriodAmount)), "", "")],
            csv.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
        Assert.DoesNotContain("00:00:00", csv);
    }

    /// <summary>
    /// The invoice overview (a plain layout) of an invoice filled to 33.333 m of the first post (x 50) in the invoice grid,
    /// filled through its report request as the report screen fills it and printed on the stand-in: the invoice's date
    /// prints without a time, and its period amount, VAT and amount with VAT with two decimals.
    /// </summary>
    [Fact]
    public async Task InvoiceOverview_PrintsAmountsWithTwoDecimalsAndDatesWithoutTime()
    {
        var (app, project, posts) = await OutgoingInvoiceTests.PricedProjectAsync();
        using var _ = app;
        await app.Mediator.Send(new CreateInvoice(project.Id, OutgoingInvoiceType.Invoice, []));
        var invoice = Assert.Single(await OutgoingInvoiceTests.ListInvoicesAsync(app, project.Id));
        var item = invoice.OutgoingInvoiceItem.Single(c => c.BudgetId == posts[0].Id);
        item.PeriodQuantity = 33.333m;
        await app.Mediator.Send(new SaveOutgoingInvoiceItem(invoice, item));
        var invoices = await app.Mediator.Send(new GetOutgoingInvoicesWithAdditions(project.Id));
        var model = new Reports.Models.OutgoingInvoiceReport { ExcludeSimpleAdditions = true };
        await app.Mediator.Send(new FillOutgoingInvoiceReport(model, invoices[0], project.Id) { SkipItems = true, Invoices = invoices.ToList<IReadonlyOutgoingInvoice>() });

        using var report = new XtraReportFakturaoversikt(model);
        report.CreateDocument();
        report.PrintingSystem.ExportOptions.Csv.Separator = ";"; // no quotes around an amount holding a comma
        using var stream = new MemoryStream();
        report.PrintingSystem.ExportToCsv(stream);

        var printed = Assert.Single(model.Invoices);
        Assert.Equal(1666.65m, printed.PeriodAmount);
        Assert.Contains(string.Join(Environment.NewLine, printed.SequenceNr, printed.InvoiceNr, $"{printed.InvoiceDate:d}", $"{printed.PeriodAmount:n2}",
            $"{printed.VatAmount:n2}", $"{printed.AmountTaxIncluded:n2}") + Environment.NewLine, System.Text.Encoding.UTF8.GetString(stream.ToArray()));
    }
}
