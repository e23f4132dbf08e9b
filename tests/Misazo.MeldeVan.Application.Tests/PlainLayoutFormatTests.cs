using Misazo.MeldeVan.Application.OutgoingInvoice.Command;
using Misazo.MeldeVan.Application.OutgoingInvoice.Query;
using Misazo.MeldeVan.Application.Reports.Query;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Reports.XtraReports.InvoiceReports;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

/// <summary>
/// The formats the plain layout gives its cells from the members' types on the report's data.
/// </summary>
public class PlainLayoutFormatTests
{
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
