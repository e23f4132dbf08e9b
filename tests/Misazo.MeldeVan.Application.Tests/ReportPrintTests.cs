using Autofac;
using Misazo.MeldeVan.Application.AccompanyLetter.Command;
using Misazo.MeldeVan.Application.Budget.Command;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Reports.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Services;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Reports.XtraReports.AccompanyLetterReports;
using Misazo.MeldeVan.Shell;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

/// <summary>
/// Reports filled from their queries for a budget made in the program, and printed on the DevExpress stand-in as the
/// program prints them.
/// </summary>
public class ReportPrintTests
{
    /// <summary>
    /// A priced post in chapter 01 with its description, external notes and an internal note saved as the description
    /// editor and the notes chat save them: the accompany letter with internal notes chosen lists the post under its
    /// totals with its number, description, price and the internal note.
    /// </summary>
    [Fact]
    public async Task AccompanyLetter_FilledFromItsQuery_ExportsItsPostRows()
    {
        var json = JsonSerializerDefaultsFactory.CreateDefaultOptions();
        using var app = new AppHost(sqlite: true, register: b =>
        {
            AppHost.AddTextConverter(b);
            b.RegisterType<NotesConverter>().As<INotesConverter>().SingleInstance();
            b.AddJsonSerializer(json);
        });
        await using (var db = app.Db())
        {
            db.AddRange(new Company { Id = Guid.NewGuid(), Name = "Bygg AS" }, new Domain.Entities.AccompanyLetter { Id = Guid.NewGuid(), Letter1 = "Hei", Letter2 = "Hilsen" });
            await db.SaveChangesAsync();
        }
        var project = await app.Mediator.Send(new CreateProject(app.User.Id));
        project.Name = "Skole";
        await app.Mediator.Send(new Save(project, true));
        var allPosts = new PostnrChapter { Id = PostnrChapter.AllPostsId, ProjectId = project.Id, Path = "/" };
        var chapter = (await app.Mediator.Send(new AddNewChapter(project.Id, null, allPosts, NodeType.Child, "01", "Grunnarbeid", await app.Mediator.Send(new GetChapterTree(project.Id))))).NewChapter;
        var post = (await app.Mediator.Send(new AddNewPost(null, chapter, ChapterPostType.Normal, project, null))).Budget;
        (post.UnitName, post.Quantity, post.UnitPrice, post.PostPrice) = ("m2", 1m, 200m, 200m);
        await app.Mediator.Send(new SaveBudget(post));
        post.DescriptionText = new Domain.Entities.Text { Id = Guid.CreateVersion7(), Rtf = "{\\rtf1 Graving}", Plain = "Graving" };
        post.DescriptionTextId = post.DescriptionText.Id;
        post.ExternalNoteText = new Domain.Entities.Text { Id = Guid.CreateVersion7(), Rtf = "{\\rtf1 Ekstern}", Plain = "Ekstern" };
        post.ExternalNoteTextId = post.ExternalNoteText.Id;
        post.HasExternalNotes = true;
        post.Notes = new NotesConverter(new SystemTextJsonSerializer(json)).ToJson([new NoteEntry { Id = Guid.NewGuid(), Created = "01.02.2026 10:00", Username = "Ola", Note = "intern" }]);
        await app.Mediator.Send(new Save(post, true));

        var model = await app.Mediator.Send(new GetAccompanyLetter(await app.Mediator.Send(new GetOrCreateAccompanyLetter(project.Id)), project));
        model.ShowNotesAs = 1;
        using var report = new XtraReportAccompanyLetter(model);
        report.CreateDocument();
        using var csv = new MemoryStream();
        report.PrintingSystem.ExportToCsv(csv);

        var nl = Environment.NewLine;
        Assert.Contains(string.Join(nl, post.PostNr, "Graving", $"{200m:n2}", "\"01.02.2026 10:00 Ola" + nl + "intern\""), System.Text.Encoding.UTF8.GetString(csv.ToArray()));
    }
}
