using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Budget.Command;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Reports.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Reports.XtraReports.BudgetReports;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

/// <summary>
/// The budget footer with the layout's totals ticked, filled from its query for a post priced in the budget grid and
/// exported on the DevExpress stand-in as the budget report binds it (its own report in the report footer; the budget
/// report around it prints its posts with XrPost, which needs GDI+).
/// </summary>
public class BudgetFooterPagesTests
{
    [Fact]
    public async Task BudgetFooter_PrintsItsPageCount()
    {
        using var app = new AppHost(sqlite: true, register: AppHost.AddTextConverter);
        var project = await app.Mediator.Send(new CreateProject(app.User.Id));
        project.Name = "Skole";
        await app.Mediator.Send(new Save(project, true));
        var allPosts = new PostnrChapter { Id = PostnrChapter.AllPostsId, ProjectId = project.Id, Path = "/" };
        var chapter = (await app.Mediator.Send(new AddNewChapter(project.Id, null, allPosts, NodeType.Child, "01", "Grunnarbeid", await app.Mediator.Send(new GetChapterTree(project.Id))))).NewChapter;
        var post = (await app.Mediator.Send(new AddNewPost(null, chapter, ChapterPostType.Normal, project, null))).Budget;
        (post.UnitName, post.Quantity, post.UnitPrice, post.PostPrice) = ("m2", 1m, 200m, 200m);
        await app.Mediator.Send(new SaveBudget(post));
        var model = await app.Mediator.Send(new FillBudgetReport(new Reports.Models.BudgetReport { Layout = new ReportLayout { Totals = true } },
            project.Id, null!, null!, null!, [PostnrChapter.AllPostsId]));

        using var report = new XrBudgetFooter(model);
        report.CreateDocument();
        using var csv = new MemoryStream();
        report.PrintingSystem.ExportToCsv(csv);

        Assert.Contains("Antall sider:,1" + Environment.NewLine, System.Text.Encoding.UTF8.GetString(csv.ToArray()));
    }
}
