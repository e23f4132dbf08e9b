using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Budget.Command;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Reports.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Services;
using Misazo.MeldeVan.Reports.XtraReports.BudgetReports;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

/// <summary>
/// The budget layouts filled from FillBudgetReport as the print screen fills them, for three posts priced in the budget grid
/// (2,970 and 400 in chapter 01, 2,000 in chapter 02, VAT 25 %), and exported to CSV on the DevExpress stand-in.
/// </summary>
public class BudgetReportPrintTests
{
    [Fact]
    public async Task BudgetReport_PrintsThePostRowsAndTheTotals()
    {
        var csv = await PrintAsync(new ReportLayout { Type = 0, Totals = true, Mva = true }, 1, false, m => new XrBudget(m, null!));

        Assert.Contains("Graving", csv);
        Assert.Contains("Støp", csv);
        Assert.Contains(string.Join(Environment.NewLine, "5,370.00", "1,342.50", "6,712.50"), csv.Replace("\"", string.Empty));
    }

    [Fact]
    public async Task ChapterSummary_PrintsOneSumPerChapter()
    {
        var csv = await PrintAsync(new ReportLayout { Type = 0 }, 2, true, m => new XrChapterSummary(m));

        Assert.Contains("1,Grunnarbeid,3370", csv);
        Assert.Contains("2,Betong,2000", csv);
    }

    private static async Task<string> PrintAsync(ReportLayout layout, int description, bool groupByLevel, Func<Reports.Models.BudgetReport, XtraReport> create)
    {
        using var app = new AppHost(sqlite: true, register: AppHost.AddTextConverter);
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
                // As the description editor saves it.
                post.DescriptionText = new Text { Id = Guid.CreateVersion7(), Rtf = "{\\rtf1 " + text + "}", Plain = text };
                post.DescriptionTextId = post.DescriptionText.Id;
                await app.Mediator.Send(new Save(post, true));
            }
        }

        var model = await app.Mediator.Send(new FillBudgetReport(new Reports.Models.BudgetReport { Layout = layout, Description = description, ChapterSummary = groupByLevel },
            project.Id, null!, null!, null!, [PostnrChapter.AllPostsId]));
        if (groupByLevel)
        {
            // The print screen's grouping by the first chapter level (BudgetReportPresenter).
            (await app.Mediator.Send(new GetChapterTree(project.Id))).BuildChapterByLevel([.. model.Budgets], 1);
        }

        using var report = create(model);
        report.CreateDocument();
        using var stream = new MemoryStream();
        report.PrintingSystem.ExportToCsv(stream);
        return System.Text.Encoding.UTF8.GetString(stream.ToArray());
    }
}
