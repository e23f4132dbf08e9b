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
    /// The first chapter goes under the "show all posts" node the chapter editor shows at the top
    /// (PostnrEditorPresenter); the post goes under that chapter (its price is not looked at). Both
    /// exporters write the file, the 2012 one with the chapter, the 2023 one (the dialog's choice for
    /// a budget without revisions) with a post that carries no XML project id; each importer reads
    /// its file back.
    /// </summary>
    [Fact]
    public async Task FirstChapterAndPostAreAdded_AndTheBudgetExportsTo2012And2023()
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
        var added = await app.Mediator.Send(new AddNewChapter(project.Id, null, allPosts, NodeType.Child, "01", "Grunnarbeid", tree));
        Assert.True(added.Success, added.ErrorCode.ToString());
        var post = await app.Mediator.Send(new AddNewPost(null, added.NewChapter, ChapterPostType.Normal, project, null));

        Assert.Equal(added.NewChapter.Id, post.Budget.PostnrChapterId);
        var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        try
        {
            var factory = new ApplicationDbContextFactory(app.Db);
            var richText = new RichTextControllerFactory();
            var json = new SystemTextJsonSerializer();
            var version = SemVersion.Parse("6.1.0", SemVersionStyles.Strict);
            async Task<string> ExportAsync(IExportNs3459 export) => Assert.Single(await export.ExportNs3459Async(project.Id, app.User.Id, null, null, null,
                ProjectType.Ns, XmlDataFormat.ProjectData, convertPostId: false, combineFiles: false, followRevision: false, withDescription: false,
                Path.Combine(path, Guid.NewGuid().ToString()))).FileName;

            var file2012 = await ExportAsync(new Misazo.MeldeVan.Xml.Ns34592012.ExportNs3459(factory, richText, version, json));
            var file2023 = await ExportAsync(new Misazo.MeldeVan.Xml.Ns34592023.ExportNs3459(factory, richText, version, json));

            Assert.Equal(1, (await new Misazo.MeldeVan.Xml.Ns34592012.ImportNs3459(factory, richText, new DescriptionGenerator(richText), json).LoadAsync(file2012)).TotalPosts);
            Assert.Contains("<Kode>01</Kode><Navn>Grunnarbeid</Navn>", await File.ReadAllTextAsync(file2012));
            Assert.Equal(1, (await new Misazo.MeldeVan.Xml.Ns34592023.ImportNs3459(factory, richText, new DescriptionGenerator(richText), json).LoadAsync(file2023)).TotalPosts);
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
    public async Task FullCopyOfAProjectWithAnAddition_HasTheAddition()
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
