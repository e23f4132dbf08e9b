using Autofac;
using DevExpress.Spreadsheet;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Application.Budget.Command;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Controls.Excel;
using Misazo.MeldeVan.Data;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Connected;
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
/// NS 3459 exports; and a budget imported from a file of each edition. SQLite, as the chapter and post handlers
/// run bulk updates.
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
    /// The program joined with what the NS 3459 export reads: the company, the user and a quantity cost type; and
    /// the shell's project resolver, which deleting posts takes.
    /// </summary>
    private static async Task<AppHost> NewAppAsync(params object[] rows)
    {
        AppHost app = null!;
        app = new AppHost(sqlite: true, register: b =>
        {
            AppHost.AddTextConverter(b);
            b.Register(_ => new GeminiProjectResolver(new ApplicationDbContextFactory(app.Db))).As<IGeminiProjectResolver>();
        });
        await using var db = app.Db();
        db.AddRange([new Company { Id = Guid.NewGuid(), Name = "Bygg AS" }, new User { Id = app.User.Id, FullName = app.User.FullName },
            new CostForQuantityType { Id = Guid.NewGuid(), Name = "Inkludert mengde" }, .. rows]);
        await db.SaveChangesAsync();
        return app;
    }

    /// <summary>
    /// Each edition's exporter and importer, built as the shell registers them.
    /// </summary>
    private static Dictionary<string, (IExportNs3459 Export, IImportNs3459 Import)> Editions(AppHost app)
    {
        var factory = new ApplicationDbContextFactory(app.Db);
        var richText = new RichTextControllerFactory();
        var json = new SystemTextJsonSerializer();
        var version = SemVersion.Parse("6.1.0", SemVersionStyles.Strict);
        return new()
        {
            ["2009"] = (new Misazo.MeldeVan.Xml.Ns34592009.ExportNs3459(factory, richText, json), new Misazo.MeldeVan.Xml.Ns34592009.ImportNs3459(factory, richText, json)),
            ["2012"] = (new Misazo.MeldeVan.Xml.Ns34592012.ExportNs3459(factory, richText, version, json), new Misazo.MeldeVan.Xml.Ns34592012.ImportNs3459(factory, richText, new DescriptionGenerator(richText), json)),
            ["2023"] = (new Misazo.MeldeVan.Xml.Ns34592023.ExportNs3459(factory, richText, version, json), new Misazo.MeldeVan.Xml.Ns34592023.ImportNs3459(factory, richText, new DescriptionGenerator(richText), json))
        };
    }

    /// <summary>
    /// The budget written as the export dialog asks (with descriptions); the file's name.
    /// </summary>
    private static async Task<string> ExportAsync(AppHost app, IExportNs3459 export, Guid projectId, string path) =>
        Assert.Single(await export.ExportNs3459Async(projectId, app.User.Id, null, null, null, ProjectType.Ns, XmlDataFormat.ProjectData,
            convertPostId: false, combineFiles: false, followRevision: false, withDescription: true, Path.Combine(path, Guid.NewGuid().ToString()))).FileName;

    /// <summary>
    /// The file read into a new project, or into the project given, as the import dialog does (descriptions, prices
    /// and new posts ticked).
    /// </summary>
    private static async Task<Project> ImportAsync(AppHost app, IImportNs3459 import, string file, Guid? customerId = null, Project target = null)
    {
        target ??= await CreateProjectAsync(app, customerId);
        await import.LoadAsync(file);
        await (await import.ImportAsync(target, true, true, true, null, true)).AcceptChangesAsync();
        return target;
    }

    /// <summary>
    /// Two chapters added as the budget screen adds them, under the "show all posts" node the chapter editor shows
    /// at the top (PostnrEditorPresenter), and three priced posts in them. Each edition's exporter
    /// writes the budget, with the project's id for the XML project id it lacks, and the same edition's importer reads
    /// it into a new project.
    /// </summary>
    [Fact]
    public async Task BudgetWithChapters_ExportedInEachEdition_ImportsBackWithItsChaptersPostsAndTotal()
    {
        var customer = new Customer { Id = Guid.NewGuid(), Name = "Kommunen" };
        using var app = await NewAppAsync(customer);
        var project = await CreateProjectAsync(app, customer.Id);
        var tree = await app.Mediator.Send(new GetChapterTree(project.Id));
        var allPosts = new PostnrChapter { Id = PostnrChapter.AllPostsId, ProjectId = project.Id, Path = "/", IsPredefined = true };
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
            foreach (var (export, import) in Editions(app).Values)
            {
                var target = await ImportAsync(app, import, await ExportAsync(app, export, project.Id, path));

                await using var check = app.Db();
                var chapters = await check.PostnrChapter.Where(c => c.ProjectId == target.Id).ToDictionaryAsync(c => c.Id, c => $"{c.Code} {c.Name}");
                var posts = await check.Budget.Where(c => c.ProjectId == target.Id).ToListAsync();
                Assert.Equal(["01 Graving", "01 Grunnarbeid", "02 Betong"], posts.Select(c => chapters[c.PostnrChapterId!.Value]).Order());
                Assert.Equal(1230m, posts.Sum(c => c.PostPrice));
                Assert.All(posts, c => Assert.Equal(project.Id.ToString(), c.XmlProjectId));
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

    /// <summary>
    /// A file of each edition with chapters in two levels, of part types its importer reads (2012's "0" in a post
    /// is a sequence number, so 123 and 1234 there), and posts in both levels. Imported, exported in its edition and
    /// imported again, each chapter nests under its parent in the file, with its posts; then a chapter is added
    /// beside and below an imported sub-chapter.
    /// </summary>
    [Theory]
    [InlineData("2009", "Prosjekter", "Prosjektdata", "Hovedavdeling", "Avdeling")]
    [InlineData("2012", "Prosjektdata", "Poster", "123", "1234")]
    [InlineData("2023", "Prosjektdata", "Poster", "0", "14")]
    public async Task BudgetImportedFromAFile_ExportsAndImportsAgainInItsEdition_AndTakesNewChapters(string edition, string projects, string posts, string top, string sub)
    {
        var customer = new Customer { Id = Guid.NewGuid(), Name = "Kommunen" };
        using var app = await NewAppAsync(customer);
        var (export, import) = Editions(app)[edition];
        var path = Directory.CreateTempSubdirectory().FullName;
        var file = await WriteFileAsync(path, edition, projects, posts, top, sub);

        PostnrChapterTree tree = null!;
        foreach (var _ in new[] { 1, 2 })
        {
            var target = await ImportAsync(app, import, file, customer.Id);
            tree = await app.Mediator.Send(new GetChapterTree(target.Id));
            Assert.Equal(["01 200", "01.01 30", "02.01 1000"], await PostsByChapterAsync(app, target.Id));
            file = await ExportAsync(app, export, target.Id, path);
        }

        var imported = tree.GetAllChapters().Single(c => tree.GetCodePath(c.Id) == "01.01");
        Assert.True((await app.Mediator.Send(new AddNewChapter(imported.ProjectId, null, imported, NodeType.Sibling, "02", "Sprenging", tree))).Success);
        Assert.True((await app.Mediator.Send(new AddNewChapter(imported.ProjectId, null, imported, NodeType.Child, "01", "Fjell", tree))).Success);
        tree = await app.Mediator.Send(new GetChapterTree(imported.ProjectId));
        Assert.Equal(["01", "01.01", "01.01.01", "01.02", "02", "02.01"], tree.GetAllChapters().Select(c => tree.GetCodePath(c.Id)).Order());
        Directory.Delete(path, true);
    }

    /// <summary>
    /// A file of the edition with chapters 01 and 02 and a sub-chapter 01 under each, posts in 01 (200), 01.01 (30)
    /// and 02.01 (1000); the file's name.
    /// </summary>
    private static async Task<string> WriteFileAsync(string path, string edition, string projects, string posts, string top, string sub)
    {
        string Code(string type, string code, string children = "") => $"<PostnrdelKode><Type>{type}</Type><Kode>{code}</Kode><PostnrdelKoder>{children}</PostnrdelKoder></PostnrdelKode>";
        string Post(int id, string price, params string[] codes) => $"<Post><ID>{id}</ID><Postnr>{id}</Postnr><Postnrdeler>{string.Concat(codes.Select((c, i) =>
            $"<Postnrdel><Type>{(i == 0 ? top : sub)}</Type><Kode>{c}</Kode></Postnrdel>"))}</Postnrdeler><Prisinfo><Enhet>m2</Enhet><Mengde>1</Mengde><Enhetspris>{price}</Enhetspris><Sum>{price}</Sum></Prisinfo></Post>";
        var file = Path.Combine(path, "in.xml");
        await File.WriteAllTextAsync(file, $"<NS3459 Versjon=\"{edition}\" xmlns=\"http://www.standard.no/ns3459\"><{projects}><ProsjektNS><ID>P1</ID><Navn>Skole</Navn><Postnrplan><PostnrdelKoder>" +
            $"{Code(top, "01", Code(sub, "01"))}{Code(top, "02", Code(sub, "01"))}</PostnrdelKoder></Postnrplan><{posts}>{Post(1, "200", "01")}{Post(2, "30", "01", "01")}{Post(3, "1000", "02", "01")}" +
            $"</{posts}></ProsjektNS></{projects}></NS3459>");
        return file;
    }

    /// <summary>
    /// The project's current posts (those the budget screen shows with no revision chosen) as their chapter's code
    /// path and price, in order.
    /// </summary>
    private static async Task<IEnumerable<string>> PostsByChapterAsync(AppHost app, Guid projectId)
    {
        var tree = await app.Mediator.Send(new GetChapterTree(projectId));
        await using var check = app.Db();
        return (await check.Budget.Where(c => c.ProjectId == projectId && !c.ExpiredRevNr.HasValue).ToListAsync()).Select(c => $"{tree.GetCodePath(c.PostnrChapterId)} {c.PostPrice:0}").Order();
    }

    /// <summary>
    /// A 2012 file imported and a post added in the program to its chapter 01: the 2012 export writes all posts into
    /// one file, whose plan holds the chapters of the imported posts and of the post made in the program alike, so
    /// every post comes back in its chapter and the total is kept.
    /// </summary>
    [Fact]
    public async Task Ns34592012_ImportedBudgetWithAPostAddedInTheProgram_ExportsEveryPostInItsChapter()
    {
        var customer = new Customer { Id = Guid.NewGuid(), Name = "Kommunen" };
        using var app = await NewAppAsync(customer);
        var (export, import) = Editions(app)["2012"];
        var path = Directory.CreateTempSubdirectory().FullName;
        var imported = await ImportAsync(app, import, await WriteFileAsync(path, "2012", "Prosjektdata", "Poster", "123", "1234"), customer.Id);
        var tree = await app.Mediator.Send(new GetChapterTree(imported.Id));
        var post = (await app.Mediator.Send(new AddNewPost(null, tree.GetAllChapters().Single(c => tree.GetCodePath(c.Id) == "01"), ChapterPostType.Normal, imported, null))).Budget;
        (post.UnitName, post.Quantity, post.UnitPrice, post.PostPrice) = ("m2", 1m, 5m, 5m);
        await app.Mediator.Send(new SaveBudget(post));

        var target = await ImportAsync(app, import, await ExportAsync(app, export, imported.Id, path));
        Assert.Equal(["01 200", "01 5", "01.01 30", "02.01 1000"], await PostsByChapterAsync(app, target.Id));
        Directory.Delete(path, true);
    }

    /// <summary>
    /// A 2023 file imported into a project (revision 0), then again with a post's price changed (revision 1). The
    /// revision panel cancels the newest revision, which no post holds: the first import's posts are current again
    /// and the panel lists revision 0 only. Posts pasted onto the chapter editor's "Show all posts" node, made as
    /// PostnrEditorPresenter makes it, are refused.
    /// </summary>
    [Fact]
    public async Task CancellingTheNewestRevision_GivesBackThePostsItExpired_AndTheBuiltInChapterNodeTakesNoPosts()
    {
        using var app = await NewAppAsync();
        var import = Editions(app)["2023"].Import;
        var path = Directory.CreateTempSubdirectory().FullName;
        var file = await WriteFileAsync(path, "2023", "Prosjektdata", "Poster", "0", "14");
        var project = await ImportAsync(app, import, file);
        await File.WriteAllTextAsync(file, (await File.ReadAllTextAsync(file)).Replace(">30<", ">40<"));
        await ImportAsync(app, import, file, target: project);
        Assert.Equal(["01 200", "01.01 40", "02.01 1000"], await PostsByChapterAsync(app, project.Id));

        var revision = (await app.Mediator.Send(new GetRevisions(project.Id, null))).MaxBy(c => c.RevisionNr)!;
        Assert.Empty(await app.Mediator.Send(new GetRevisionInvolvedPosts(revision)));
        await app.Mediator.Send(new CancelRevision(revision));

        Assert.Equal(["01 200", "01.01 30", "02.01 1000"], await PostsByChapterAsync(app, project.Id));
        Assert.Equal(0, Assert.Single(await app.Mediator.Send(new GetRevisions(project.Id, null))).RevisionNr);

        var allPosts = new PostnrChapter { Id = PostnrChapter.AllPostsId, ProjectId = project.Id, Path = "/", IsPredefined = true };
        var posts = await app.Db().Budget.Where(c => c.ProjectId == project.Id).ToListAsync();
        Assert.False(await app.Mediator.Send(new PastePostsToChapter(allPosts, posts, await app.Mediator.Send(new GetChapterTree(project.Id)))));
        Directory.Delete(path, true);
    }

    /// <summary>
    /// A sheet with a heading row and two posts, its columns mapped as the import-mapping screen maps them
    /// (ImportMappingPresenter, post number the identity). ImportView.ReadBudgetsAsync, which reads the rows, is a
    /// WinForms control's method and cannot be loaded here, so the rows it reads, those below the headings, are read
    /// with the same mappings; then evaluated, imported and given chapters in ImportPresenter's order.
    /// </summary>
    [Fact]
    public async Task BudgetImportedFromASpreadsheet_GivesItsPostsWithPricesAndNoHeadingPost()
    {
        using var app = await NewAppAsync();
        var project = await CreateProjectAsync(app);
        var sheet = new Workbook().Worksheets.ActiveWorksheet;
        object[][] rows = [["Postnr", "Beskrivelse", "Enhet", "Mengde", "Enhetspris"], ["01.01.1", "Graving", "m3", 10, 250], ["02.1", "Betong", "m3", 2, 2000]];
        for (var r = 0; r < rows.Length; r++)
            for (var c = 0; c < rows[r].Length; c++)
                sheet[r, c].Value = CellValue.FromObject(rows[r][c]);
        SpreadsheetMapping[] mappings = [SpreadsheetMapping.Create<BudgetImportItem>(c => c.PostNr).WithIdentity().WithHeading("A"), SpreadsheetMapping.Create<BudgetImportItem>(c => c.Description).WithHeading("B"),
            SpreadsheetMapping.Create<BudgetImportItem>(c => c.UnitName).WithHeading("C"), SpreadsheetMapping.Create<BudgetImportItem>(c => c.Quantity).WithHeading("D"), SpreadsheetMapping.Create<BudgetImportItem>(c => c.UnitPrice).WithHeading("E")];
        async Task<List<BudgetImportItem>> ReadAsync()
        {
            var items = Enumerable.Range(1, sheet.GetDataRange().BottomRowIndex).Select(i =>
            {
                var item = new BudgetImportItem();
                Array.ForEach(mappings, m => m.SetValue(sheet.Rows[i], item));
                return item;
            }).ToList();
            await app.Mediator.Send(new EvaluateImportItems(project.Id, null, items, ["PostNr"]));
            return items;
        }

        await app.Mediator.Send(new ImportBudget(project.Id, null, await ReadAsync()));
        await app.Mediator.Send(new RegenerateChapters(PostnrChapter.WithoutChapterId, project.Id, null));

        var tree = await app.Mediator.Send(new GetChapterTree(project.Id));
        await using var check = app.Db();
        var posts = await check.Budget.Where(b => b.ProjectId == project.Id).Include(b => b.DescriptionText).Include(b => b.Calculation).ToListAsync();
        Assert.Equal(["01.01.1 Graving m3 10 2500 1", "02.1 Betong m3 2 4000 1"],
            posts.Select(b => $"{b.PostNr} {b.DescriptionText.Plain} {b.UnitName} {b.Quantity:0} {b.PostPrice:0} {b.Calculation.Count}").Order());
        Assert.Equal(["01"], tree.GetAllChapters().Select(c => tree.GetCodePath(c.Id)));
        Assert.All(await ReadAsync(), i => Assert.True(i.Existing));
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
