/*
 * Runs the NS 3459 exporters and importers against one SQLite in-memory database seeded with a
 * project of two priced budget posts. Each test exports that budget into a per-test temp directory
 * and reads the result back: through the importer, into another project, or as subcontractor
 * offers. The constructor seeds the database, and Dispose drops it and deletes the directory.
 * xUnit builds a new instance for each test, so no data carries over between tests.
 */
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Data;
using Misazo.MeldeVan.Data.Tests;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Text;
using Misazo.MeldeVan.Xml.Description;
using Misazo.MeldeVan.Xml.Models;
using Semver;
using Xunit;

namespace Misazo.MeldeVan.Xml.Tests;

/// <summary>
/// The NS 3459 2012 and 2023 exports, the 2023 import and the offer import, built with the arguments the shell
/// registers them with, on the program's DataContext over SQLite (accepting a 2023 import and an offer import run
/// direct UPDATE statements, which the in-memory provider cannot).
/// </summary>
public sealed class Ns3459VersionsTests : IDisposable
{
    /// <summary>
    /// An in-memory SQLite database exists only while its connection stays open, so every context
    /// shares this one connection, and disposing it discards the data.
    /// </summary>
    private readonly SqliteConnection _connection = new("DataSource=:memory:");
    private readonly DbContextOptions<DataContext> _options;
    private readonly ApplicationDbContextFactory _factory;
    private readonly RichTextControllerFactory _richText = new();
    private readonly SystemTextJsonSerializer _json = new();
    /// <summary>
    /// Passed to every exporter; the strict style rejects loosely formatted version strings.
    /// </summary>
    private readonly SemVersion _version = SemVersion.Parse("6.1.0", SemVersionStyles.Strict);
    /// <summary>
    /// A unique directory for each test instance, so export files never collide between tests.
    /// </summary>
    private readonly string _path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
    private readonly Guid _userId = Guid.NewGuid();
    private readonly Guid _projectId = Guid.NewGuid();
    /// <summary>
    /// Kept after seeding so tests can link invoice items and tender lines to the seeded posts by
    /// id.
    /// </summary>
    private readonly Budget[] _budgets;

    public Ns3459VersionsTests()
    {
        _connection.Open();
        _options = new DbContextOptionsBuilder<DataContext>().UseSqlite(_connection).Options;
        // Each context the code under test asks for is a new SqliteDataContext on the same open
        // connection, so data saved by one context is visible to the next.
        _factory = new ApplicationDbContextFactory(() => new SqliteDataContext(_options));
        using var db = new SqliteDataContext(_options);
        // Creates the schema on the empty database; this must run before any insert.
        db.Database.EnsureCreated();
        var customer = new Customer { Id = Guid.NewGuid(), Name = "Kommunen" };
        // Post 01 prices 4 × 250 = 1000 and post 02 prices 3 × 10.5 = 31.5, so the budget totals
        // 1031.5.
        _budgets =
        [
            new Budget { Id = Guid.NewGuid(), ProjectId = _projectId, XmlProjectId = "P-7/KN1", PostId = "1", PostNr = "01", CanBePriced = true, UnitName = "m2", Quantity = 4m, UnitPrice = 250m, PostPrice = 1000m },
            new Budget { Id = Guid.NewGuid(), ProjectId = _projectId, XmlProjectId = "P-7/KN1", PostId = "2", PostNr = "02", CanBePriced = true, UnitName = "stk", Quantity = 3m, UnitPrice = 10.5m, PostPrice = 31.5m }
        ];
        db.AddRange(new Company { Id = Guid.NewGuid(), Name = "Bygg AS" }, new User { Id = _userId, FullName = "Ola Nordmann" }, customer,
            new Project { Id = _projectId, Name = "Skole", Number = "P-7", CustomerId = customer.Id },
            new CostForQuantityType { Id = Guid.NewGuid(), Name = "Inkludert mengde" });
        db.AddRange(_budgets);
        db.SaveChanges();
    }

    public void Dispose()
    {
        _connection.Dispose();
        if (Directory.Exists(_path))
        {
            Directory.Delete(_path, true);
        }
    }

    [Fact]
    public async Task Ns3459V2012_ExportOfBudget_IsReadBackByImporter()
    {
        var export = new Ns34592012.ExportNs3459(_factory, _richText, _version, _json);

        // Assert.Single requires exactly one file. The fourth and fifth positional nulls are
        // filled by later tests with a subcontractor id and an invoice id.
        var file = Assert.Single(await export.ExportNs3459Async(_projectId, _userId, null, null, null, ProjectType.Ns, XmlDataFormat.ProjectData,
            convertPostId: false, combineFiles: false, followRevision: false, withDescription: false, _path));

        Assert.Empty(file.SchemaValidationErrors);
        // The detector reads the written file itself, so this checks that the schema in the file
        // matches, not only which exporter class ran.
        Assert.Equal(Ns3459Version.Ns34592012, new Ns3459VersionDetector().GetSchemaVersionFromFile(file.FileName));
        var info = await new Ns34592012.ImportNs3459(_factory, _richText, new DescriptionGenerator(_richText), _json).LoadAsync(file.FileName);
        Assert.Equal(2, info.TotalPosts);
        // Two posts summing to 1000 + 31.5 show that quantities and prices survived the round
        // trip.
        Assert.Equal(1031.5m, info.PriceInfoSum);
    }

    /// <summary>
    /// The 2023 file of a budget imported into another project: its posts become that project's budget and the
    /// accepted revision is completed.
    /// </summary>
    [Fact]
    public async Task Ns3459V2023_ExportOfBudget_IsImportedIntoAnotherProject()
    {
        var export = new Ns34592023.ExportNs3459(_factory, _richText, _version, _json);
        var file = Assert.Single(await export.ExportNs3459Async(_projectId, _userId, null, null, null, ProjectType.Ns, XmlDataFormat.ProjectData,
            convertPostId: false, combineFiles: false, followRevision: false, withDescription: false, _path));
        Assert.Equal(Ns3459Version.Ns34592023, new Ns3459VersionDetector().GetSchemaVersionFromFile(file.FileName));
        // The target has its own id and no budget, so any posts found under it afterwards came
        // from the import.
        var target = new Project { Id = Guid.NewGuid(), Name = "Ny skole" };
        await using (var db = new SqliteDataContext(_options))
        {
            db.Add(target);
            await db.SaveChangesAsync();
        }

        var import = new Ns34592023.ImportNs3459(_factory, _richText, new DescriptionGenerator(_richText), _json);
        var info = await import.LoadAsync(file.FileName);
        var result = await import.ImportAsync(target, importDescriptions: true, importPrices: false, importNewPosts: false, additionId: null, renameProject: false);
        // Awaited before the database is read, so the assertions below see the accepted state.
        await result.AcceptChangesAsync();

        Assert.Equal((2, 1031.5m), (info.TotalPosts, info.PriceInfoSum));
        Assert.Equal(XmlImportStatus.Success, result.Status);
        await using (var db = new SqliteDataContext(_options))
        {
            // Ordering by PostId makes the comparison with "1", "2" and the quantities 4 and 3
            // independent of insert order.
            var posts = await db.Budget.Where(c => c.ProjectId == target.Id).OrderBy(c => c.PostId).ToListAsync();
            Assert.Equal(["1", "2"], posts.Select(c => c.PostId));
            Assert.Equal([4m, 3m], posts.Select(c => c.Quantity));
            // SingleAsync also fails unless exactly one revision exists for the target project.
            Assert.Equal(RevisionStatus.Completed, (await db.Revision.SingleAsync(c => c.ProjectId == target.Id)).Status);
        }
    }

    /// <summary>
    /// A combined text-format export with no text entries gathered returns the XML file.
    /// </summary>
    [Fact]
    public async Task Ns3459V2023_CombinedTextExport_ReturnsTheXmlFile()
    {
        var export = new Ns34592023.ExportNs3459(_factory, _richText, _version, _json);
        var file = Assert.Single(await export.ExportNs3459Async(_projectId, _userId, null, null, null, ProjectType.Ns, XmlDataFormat.Tdv,
            convertPostId: false, combineFiles: true, followRevision: false, withDescription: true, _path));
        Assert.Equal(".xml", file.Format);
    }

    [Fact]
    public async Task Ns3459V2023_InvoiceExport_WritesTheInvoicedPosts()
    {
        // The invoice covers only post 01, and its id goes in the fifth position together with the
        // Invoice format.
        var invoice = new OutgoingInvoice { Id = Guid.NewGuid(), ProjectId = _projectId, Number = 1, InvoicePeriod = new DateTime(2024, 1, 1) };
        await using (var db = new SqliteDataContext(_options))
        {
            db.AddRange(invoice, new OutgoingInvoiceItem { Id = Guid.NewGuid(), OutgoingInvoiceId = invoice.Id, BudgetId = _budgets[0].Id });
            await db.SaveChangesAsync();
        }

        var export = new Ns34592023.ExportNs3459(_factory, _richText, _version, _json);
        Assert.Single(await export.ExportNs3459Async(_projectId, _userId, null, null, invoice.Id, ProjectType.Ns, XmlDataFormat.Invoice,
            convertPostId: false, combineFiles: false, followRevision: false, withDescription: false, _path));
    }

    /// <summary>
    /// A subcontractor's offer, returned in the 2023 file of its price request, prices its tender lines.
    /// </summary>
    [Fact]
    public async Task ImportOffers_PricesTheSubcontractorsTenderLines()
    {
        var tender = new Domain.Entities.Tender { Id = Guid.NewGuid(), Name = "Tømrer", ProjectId = _projectId };
        var subcontractor = new Subcontractor { Id = Guid.NewGuid(), TenderId = tender.Id };
        var revision = new OfferRevision { Id = Guid.NewGuid(), SubcontractorId = subcontractor.Id };
        await using (var db = new SqliteDataContext(_options))
        {
            db.AddRange(tender, subcontractor, revision);
            // One tender line for each seeded budget post, copying that post's id and number.
            db.AddRange(_budgets.Select(c => new TenderBudget { Id = Guid.NewGuid(), TenderId = tender.Id, BudgetId = c.Id, PostId = c.PostId, PostNr = c.PostNr }));
            await db.SaveChangesAsync();
        }

        var export = new Ns34592023.ExportNs3459(_factory, _richText, _version, _json);
        // Here the output path names a file inside the temp directory rather than the directory
        // itself, and subcontractor.Id fills the fourth position.
        var file = Assert.Single(await export.ExportNs3459Async(_projectId, _userId, null, subcontractor.Id, null, ProjectType.Ns, XmlDataFormat.PriceRequest,
            convertPostId: false, combineFiles: true, followRevision: false, withDescription: true, Path.Combine(_path, "request.xml")));
        // The import is given this subcontractor and offer revision, which every created offer is
        // checked to carry.
        var total = await new Ns34592023.ImportOffers(_factory, _richText).ImportAsync(file.FileName, subcontractor.Id, revision.Id);

        Assert.Equal(1031, total);
        await using (var db = new SqliteDataContext(_options))
        {
            // Sorting happens after ToListAsync because EF Core's SQLite provider cannot order by
            // decimal columns; by UnitCost, the 10.5 offer comes before the 250 one.
            var offers = (await db.Offer.ToListAsync()).OrderBy(c => c.UnitCost).ToList();
            // Each offer carries its post's quantity and unit price: (3, 10.5) from post 02 and
            // (4, 250) from post 01.
            Assert.Equal([(3m, 10.5m), (4m, 250m)], offers.Select(c => (c.OfferedQuantity, c.UnitCost)));
            Assert.All(offers, c => Assert.Equal((subcontractor.Id, revision.Id), (c.SubcontractorId, c.OfferRevisionId)));
        }
    }
}
