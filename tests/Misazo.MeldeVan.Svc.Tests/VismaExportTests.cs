/*
 * Checks that a failed export leaves its invoice queued: an invoice is saved to a fresh in-memory
 * store, the export runs against an accounting database that cannot be reached, and a new context
 * then confirms the invoice row still exists.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging.Abstractions;
using Misazo.MeldeVan.Data.Extensions;
using Misazo.MeldeVan.Database;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Svc.Visma;
using Misazo.MeldeVan.Svc.Visma.Data;

namespace Misazo.MeldeVan.Svc.Tests;

/// <summary>
/// Export of a queued outgoing invoice to the accounting database.
/// </summary>
public class VismaExportTests
{
    [Fact]
    public async Task Export_WhenTheAccountingDatabaseFails_ThrowsAndKeepsTheInvoiceQueued()
    {
        var db = new TestDb();
        var id = Guid.NewGuid();
        using (var context = db.Data())
        {
            context.TrackGraph(new VismaExportInvoice { Id = id, CustomerName = "Builder AS", ProjectNr = "P-100" });
            await context.SaveChangesAsync();
        }
        // No accounting server answers on this port.
        var visma = new SqlServerInfo("Server=127.0.0.1,1;Database=Visma;Connect Timeout=2;TrustServerCertificate=true")
            .GetDbContextFactory<VismaDbContext>(NullLoggerFactory.Instance);

        // Any exception type passes, and the two-second connect timeout bounds how long the failed
        // connection attempt takes.
        await Assert.ThrowsAnyAsync<Exception>(() => new ExportToVisma(db.DataFactory(), visma).ExportAsync(id));

        using var check = db.Data();
        // A new context reads from the shared store, so this sees what the export left behind, not
        // an entity still tracked from seeding.
        Assert.True(await check.VismaExportInvoice.AnyAsync(p => p.Id == id));
    }
}
