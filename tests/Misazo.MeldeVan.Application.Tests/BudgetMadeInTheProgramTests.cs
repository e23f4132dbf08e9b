using Autofac;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Xml;
using Misazo.MeldeVan.Application.Budget.Command;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Data;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Text;
using Misazo.MeldeVan.Xml;
using Misazo.MeldeVan.Xml.Description;
using Misazo.MeldeVan.Xml.Models;
using Semver;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

using Project = Misazo.MeldeVan.Domain.Entities.Project;
using User = Misazo.MeldeVan.Domain.Entities.User;
using Addition = Misazo.MeldeVan.Domain.Entities.Addition;
using Customer = Misazo.MeldeVan.Domain.Entities.Customer;

/// <summary>
/// A budget made in the program, as a new user makes it: a project from CreateProject, a first chapter
/// and a post added as the budget screen adds them, then fixed price and lock, a full copy and the
/// NS 3459 exports. SQLite, as the chapter and post handlers run bulk updates.
/// </summary>
public class BudgetMadeInTheProgramTests
{
    private static async Task<Project> CreateProjectAsync(AppHost app, Guid? customerId = null)
    {
        var project = await app.Mediator.Send(new CreateProject(app.User.Id));
        project.Name = "Skole";
        project.Number = "P-9";
        project.CustomerId = customerId;
        await app.Mediator.Send(new Save(project, true));
        return project;
    }

    /// <summary>
    /// Two chapters added as the budget screen adds them, under the "show all posts" node the chapter editor shows
    /// at the top (PostnrEditorPresenter), and three priced posts in them. Each edition's exporter
    /// writes the budget as the export dialog asks (with descriptions), and the same edition's importer reads it
    /// into a new project as the import dialog does (descriptions, prices and new posts ticked).
    /// </summary>
    [Fact]
    public async Task BudgetWithChapters_ExportedInEachEdition_ImportsBackWithItsChaptersPostsAndTotal()
    {
        using var app = new AppHost(sqlite: true, register: b =>
        {
            b.RegisterType<RichTextControllerFactory>().As<IRichTextControllerFactory>().SingleInstance();
            b.RegisterType<TextConverter>().As<ITextConverter>();
        });
        var customer = new Customer { Id = Guid.NewGuid(), Name = "Kommunen" };
        await using (var db = app.Db())
        {
            db.AddRange(customer, new Company { Id = Guid.NewGuid(), Name = "Bygg AS" }, new User { Id = app.User.Id, FullName = app.User.FullName },
                new CostForQuantityType { Id = Guid.NewGuid(), Name = "Inkludert mengde" });
            await db.SaveChangesAsync();
        }

        var project = await CreateProjectAsync(app, customer.Id);
        var tree = await app.Mediator.Send(new GetChapterTree(project.Id));
        var allPosts = new PostnrChapter { Id = PostnrChapter.AllPostsId, ProjectId = project.Id, Path = "/" };
        var first = (await app.Mediator.Send(new AddNewChapter(project.Id, null, allPosts, NodeType.Child, "01", "Grunnarbeid", tree))).NewChapter;
        var second = (await app.Mediator.Send(new AddNewChapter(project.Id, null, first, NodeType.Sibling, "02", "Betong", tree))).NewChapter;
        var sub = (await app.Mediator.Send(new AddNewChapter(project.Id, null, first, NodeType.Child, "01", "Graving", tree))).NewChapter;
        Assert.Equal(sub.Id, Assert.Single(new PostnrChapterTree(await app.Db().PostnrChapter.ToListAsync()).FindById(first.Id).Children).Id);
        foreach (var (chapter, price) in new[] { (first, 200m), (sub, 30m), (second, 1000m) })
        {
            var post = (await app.Mediator.Send(new AddNewPost(null, chapter, ChapterPostType.Normal, project, null))).Budget;
            (post.UnitName, post.Quantity, post.UnitPrice, post.PostPrice) = ("m2", 1m, price, price);
            await app.Mediator.Send(new SaveBudget(post));
        }

        var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        try
        {
            var factory = new ApplicationDbContextFactory(app.Db);
            var richText = new RichTextControllerFactory();
            var json = new SystemTextJsonSerializer();
            var version = SemVersion.Parse("6.1.0", SemVersionStyles.Strict);
            (IExportNs3459, IImportNs3459)[] editions =
            [
                (new Misazo.MeldeVan.Xml.Ns34592009.ExportNs3459(factory, richText, json), new Misazo.MeldeVan.Xml.Ns34592009.ImportNs3459(factory, richText, json)),
                (new Misazo.MeldeVan.Xml.Ns34592012.ExportNs3459(factory, richText, version, json), new Misazo.MeldeVan.Xml.Ns34592012.ImportNs3459(factory, richText, new DescriptionGenerator(richText), json)),
                (new Misazo.MeldeVan.Xml.Ns34592023.ExportNs3459(factory, richText, version, json), new Misazo.MeldeVan.Xml.Ns34592023.ImportNs3459(factory, richText, new DescriptionGenerator(richText), json))
            ];
            foreach (var (export, import) in editions)
            {
                var file = Assert.Single(await export.ExportNs3459Async(project.Id, app.User.Id, null, null, null, ProjectType.Ns, XmlDataFormat.ProjectData,
                    convertPostId: false, combineFiles: false, followRevision: false, withDescription: true, Path.Combine(path, Guid.NewGuid().ToString())));
                var target = await app.Mediator.Send(new CreateProject(app.User.Id));
                await import.LoadAsync(file.FileName);
                await (await import.ImportAsync(target, true, true, true, null, true)).AcceptChangesAsync();

                await using var check = app.Db();
                var chapters = await check.PostnrChapter.Where(c => c.ProjectId == target.Id).ToDictionaryAsync(c => c.Id, c => $"{c.Code} {c.Name}");
                var posts = await check.Budget.Where(c => c.ProjectId == target.Id).ToListAsync();
                Assert.Equal(["01 Graving", "01 Grunnarbeid", "02 Betong"], posts.Select(c => chapters[c.PostnrChapterId!.Value]).Order());
                Assert.Equal(1230m, posts.Sum(c => c.PostPrice));
            }
        }
        finally
        {
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
        }
    }

    [Fact]
    public async Task FullCopyOfAProjectWithAnAddition_HasTheGivenNameAndTheAddition()
    {
        using var app = new AppHost(sqlite: true);
        var project = await CreateProjectAsync(app);
        var addition = new Addition { Id = Guid.CreateVersion7(), ProjectId = project.Id, Name = "Tillegg 1" };
        await using (var db = app.Db())
        {
            db.Track(addition);
            await db.SaveChangesAsync();
        }

        var copyId = await app.Mediator.Send(new CopyProject(project.Id, new CopyProjectOption { Full = true, UserId = app.User.Id }, "Kopi"));

        await using var check = app.Db();
        Assert.Equal("Kopi", (await check.Project.SingleAsync(c => c.Id == copyId)).Name);
        var copied = Assert.Single(await check.Addition.Where(c => c.ProjectId == copyId).ToListAsync());
        Assert.Equal("Tillegg 1", copied.Name);
        Assert.NotEqual(addition.Id, copied.Id);
        Assert.True(await check.Addition.AnyAsync(c => c.Id == addition.Id && c.ProjectId == project.Id));
    }

    /// <summary>
    /// The budget screen's fixed-price button, then its lock-budget button, on the project it holds. An
    /// update made beside the context's own save (which stamps Modified and keeps the version it leaves)
    /// moves the row's version, as SQL Server's rowversion does.
    /// </summary>
    [Fact]
    public async Task FixedPriceThenLockBudget_SavesTheProject()
    {
        using var app = new AppHost(sqlite: true);
        var project = await CreateProjectAsync(app);
        await using (var db = app.Db())
        {
            await db.Database.ExecuteSqlRawAsync(
                "CREATE TRIGGER ProjectRowVersion AFTER UPDATE ON Project WHEN NEW.Modified = OLD.Modified BEGIN UPDATE Project SET RowVersion = randomblob(8) WHERE Id = NEW.Id; END");
        }

        project.IsPriceFixed = true;
        Assert.True((await app.Mediator.Send(new SaveProject(project))).BudgetChanged);
        project.IsBudgetLocked = true;
        await app.Mediator.Send(new Save(project));

        await using var check = app.Db();
        var stored = await check.Project.SingleAsync(c => c.Id == project.Id);
        Assert.Equal((true, true), (stored.IsPriceFixed, stored.IsBudgetLocked));
    }
}
