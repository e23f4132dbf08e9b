using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Budget.Command;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Reports.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Services;
using Misazo.MeldeVan.Application.OutgoingInvoice.Command;
using Misazo.MeldeVan.Reports.XtraReports.BudgetReports;
using Misazo.MeldeVan.Reports.XtraReports.InvoiceReports;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

/// <summary>
/// Reports filled from their queries for three posts priced in the budget grid (2,970 and 400 in chapter 01 Grunnarbeid,
/// 2,000 in chapter 02 Betong, VAT 25 %), and exported to CSV on the DevExpress stand-in as the program prints them.
/// </summary>
public class BudgetReportPrintTests
{
    /// <summary>
    /// The print screen's "chapter sums" (grouping by the first chapter level): one line per chapter with its sum.
    /// </summary>
    [Fact]
    public async Task ChapterSummary_PrintsOneSumPerChapter()
    {
        using var app = NewApp();
        var project = await BudgetAsync(app);
        var model = await app.Mediator.Send(new FillBudgetReport(new Reports.Models.BudgetReport { Layout = new ReportLayout(), ChapterSummary = true },
            project.Id, null!, null!, null!, [PostnrChapter.AllPostsId]));
        (await app.Mediator.Send(new GetChapterTree(project.Id))).BuildChapterByLevel([.. model.Budgets], 1);

        Assert.Contains(string.Join(Environment.NewLine, "Grunnarbeid", $"\"{3370m:n2}\"", "Betong", $"\"{2000m:n2}\""), Csv(new XrChapterSummary(model)));
    }

    /// <summary>
    /// The instalment note with only chapter sums, for a period invoice of the whole budget: its front page (a subreport)
    /// prints the project, and each chapter prints one line with the sums of its posts.
    /// </summary>
    [Fact]
    public async Task InvoiceChapterSums_PrintsTheFrontPageAndOneLinePerChapter()
    {
        using var app = NewApp();
        var project = await BudgetAsync(app);
        var invoice = (await app.Mediator.Send(new CreateInvoice(project.Id, OutgoingInvoiceType.Period, []))).Invoice;
        foreach (var item in invoice.OutgoingInvoiceItem.ToList())
        {
            // The whole quantity of each post invoiced in the invoice grid.
            item.PeriodQuantity = 1m;
            await app.Mediator.Send(new SaveOutgoingInvoiceItem(invoice, item));
        }

        var model = new Reports.Models.OutgoingInvoiceReport { GroupByChapterLevel = 1 };
        await app.Mediator.Send(new FillOutgoingInvoiceReport(model, invoice, project.Id) { OnlyIsPrinted = true });

        var csv = Csv(new XrInvoiceChapterSums(model));

        Assert.Contains("Skole", csv);
        Assert.Contains(string.Join(Environment.NewLine, "Grunnarbeid", $"\"{3370m:n2}\"", $"\"{3370m:n2}\"", "Betong", $"\"{2000m:n2}\"", $"\"{2000m:n2}\""), csv);
    }

    /// <summary>
    /// The budget footer with the layout's totals ticked, as the budget report binds it (its own report in the report
    /// footer; the budget report around it prints its posts with XrPost, which needs GDI+): it prints the page count.
    /// </summary>
    [Fact]
    public async Task BudgetFooter_PrintsItsPageCount()
    {
        using var app = NewApp();
        var project = await BudgetAsync(app);
        var model = await app.Mediator.Send(new FillBudgetReport(new Reports.Models.BudgetReport { Layout = new ReportLayout { Totals = true } },
            project.Id, null!, null!, null!, [PostnrChapter.AllPostsId]));

        Assert.Contains("Antall sider:,1" + Environment.NewLine, Csv(new XrBudgetFooter(model)));
    }

    private static AppHost NewApp() => new(sqlite: true, register: AppHost.AddTextConverter);

    /// <summary>
    /// A project "Skole" with the posts priced in the budget grid and their descriptions saved as the description editor
    /// saves them.
    /// </summary>
    private static async Task<Domain.Entities.Project> BudgetAsync(AppHost app)
    {
        var project = await app.Mediator.Send(new CreateProject(app.User.Id));
        project.Name = "Skole";
        await app.Mediator.Send(new Save(project, true));
        var allPosts = new PostnrChapter { Id = PostnrChapter.AllPostsId, ProjectId = project.Id, Path = "/" };
        foreach (var (nr, name, posts) in new[] { ("01", "Grunnarbeid", new[] { ("Graving", 2970m), ("Fylling", 400m) }), ("02", "Betong", [("Støp", 2000m)]) })
        {
            var chapter = (await app.Mediator.Send(new AddNewChapter(project.Id, null, allPosts, NodeType.Child, nr, name, await app.Mediator.Send(new GetChapterTree(project.Id))))).NewChapter;
            foreach (var (text, price) in posts)
            {
                var post = (await app.Mediator.Send(new AddNewPost(null, chapter, ChapterPostType.Normal, project, null))).Budget;
                (post.UnitName, post.Quantity, post.VatRate) = ("m2", 1m, 25m);
                await app.Mediator.Send(new SaveBudget(post));
                post.PostPrice = price;
                new BudgetCalculator(project).BudgetModified(post, null!);
                await app.Mediator.Send(new SaveBudget(post));
                post.DescriptionText = new Domain.Entities.Text { Id = Guid.CreateVersion7(), Rtf = "{\\rtf1 " + text + "}", Plain = text };
                post.DescriptionTextId = post.DescriptionText.Id;
                await app.Mediator.Send(new Save(post, true));
            }
        }

        return project;
    }

    private static string Csv(XtraReport report)
    {
        using (report)
        {
            report.CreateDocument();
            using var stream = new MemoryStream();
            report.PrintingSystem.ExportToCsv(stream);
            return System.Text.Encoding.UTF8.GetString(stream.ToArray());
        }
    }
}
