/*
 * Exports one project's budget to an NS 3459 file of the 2009 edition and reads it back with the
 * matching importer, both over an EF Core in-memory database behind ApplicationDbContextFactory.
 * The second test feeds Versjon attribute values to Ns3459VersionDetector and checks the edition
 * each maps to, including values it rejects.
 */
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Data;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Text;
using Misazo.MeldeVan.Xml;
using Misazo.MeldeVan.Xml.Models;
using Xunit;

namespace Misazo.MeldeVan.Xml.Tests;

public class Ns3459Tests
{
    [Fact]
    public async Task Ns3459V2009_ExportOfBudget_IsReadBackByImporter()
    {
        // Naming the database with a new Guid keeps this test's rows apart from any other
        // in-memory database in the process.
        var options = new DbContextOptionsBuilder<DataContext>().UseInMemoryDatabase(Guid.NewGuid().ToString()).Options;
        // The factory's delegate builds a new TestDataContext over the same options, so the
        // exporter and importer read the rows saved below.
        var factory = new ApplicationDbContextFactory(() => new TestDataContext(options));
        var projectId = Guid.NewGuid();
        var userId = Guid.NewGuid();

        await using (var db = new TestDataContext(options))
        {
            db.Add(new Company { Id = Guid.NewGuid(), Name = "Bygg AS" });
            db.Add(new User { Id = userId, FullName = "Ola Nordmann" });
            db.Add(new Project { Id = projectId, Name = "Skole" });
            await db.SaveChangesAsync();
        }

        // Budget rows are saved in a second context after the company, user and project are
        // committed.
        await using (var db = new TestDataContext(options))
        {
            db.Add(new Budget { Id = Guid.NewGuid(), ProjectId = projectId, XmlProjectId = "P1", PostId = "1", PostNr = "01", CanBePriced = true, UnitName = "m2", Quantity = 4m, UnitPrice = 250m, PostPrice = 1000m });
            db.Add(new Budget { Id = Guid.NewGuid(), ProjectId = projectId, XmlProjectId = "P1", PostId = "2", PostNr = "02", CanBePriced = true, UnitName = "stk", Quantity = 3m, UnitPrice = 10.5m, PostPrice = 31.5m });
            await db.SaveChangesAsync();
        }

        // Output goes to a new temporary folder, which is deleted with its contents at the end of
        // the test.
        var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        var json = new SystemTextJsonSerializer();
        var export = new Xml.Ns34592009.ExportNs3459(factory, new RichTextControllerFactory(), json);

        var files = await export.ExportNs3459Async(projectId, userId, null, null, null, ProjectType.Ns, XmlDataFormat.ProjectData,
            convertPostId: false, combineFiles: false, followRevision: false, withDescription: false, path);

        var file = Assert.Single(files);
        Assert.Empty(file.SchemaValidationErrors);
        // The version detected from the written file itself is the 2009 edition.
        Assert.Equal(Ns3459Version.Ns34592009, new Ns3459VersionDetector().GetSchemaVersionFromFile(file.FileName));

        var import = new Xml.Ns34592009.ImportNs3459(factory, new RichTextControllerFactory(), json);
        var info = await import.LoadAsync(file.FileName);

        Assert.Equal(2, info.TotalPosts);
        // The sum is the two post prices: 1000 + 31.5 = 1031.5, which also equals 4 × 250 + 3 ×
        // 10.5.
        Assert.Equal(1031.5m, info.PriceInfoSum);
        Directory.Delete(path, true);
    }

    /// <summary>
    /// The version detector picks the importer for a file from its Versjon attribute.
    /// </summary>
    [Theory]
    [InlineData("3.0", Ns3459Version.Ns34592009)]
    [InlineData("2009", Ns3459Version.Ns34592009)]
    [InlineData("2011", Ns3459Version.Ns34592012)]
    [InlineData("2021", Ns3459Version.Ns34592012)]
    [InlineData("2023", Ns3459Version.Ns34592023)]
    [InlineData("2024", Ns3459Version.None)]
    [InlineData(" 2019", Ns3459Version.None)]
    public void GetSchemaVersion_MapsVersjonToSchemaEdition(string versjon, Ns3459Version expected)
    {
        // Per the rows, 3.0 and 2009 map to the 2009 edition, 2011 and 2021 to 2012, and 2023 to
        // 2023, while 2024 and a value with a leading space give None.
        Assert.Equal(expected, new Ns3459VersionDetector().GetSchemaVersion(versjon));
    }
}
