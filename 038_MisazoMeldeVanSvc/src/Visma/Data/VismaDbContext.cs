using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.Svc.Visma.Data;

/// <summary>
/// The accounting side's database: cost lines to import, the invoices exported to it and its customers.
/// </summary>
public class VismaDbContext : DbContext
{
    public VismaDbContext(DbContextOptions options)
        : base(options)
    {
        // Rows are only read here, or written as whole detached objects (Add/Update of an exported
        // invoice after its existing row was looked up), so queries do not track.
        ChangeTracker.QueryTrackingBehavior = QueryTrackingBehavior.NoTracking;
    }

    public DbSet<RegnskapImportDatabase> RegnskapImportDatabase => Set<RegnskapImportDatabase>();

    public DbSet<MeldeVanInvoice> MeldeVanInvoice => Set<MeldeVanInvoice>();

    public DbSet<Kunder> Kunder => Set<Kunder>();

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<RegnskapImportDatabase>(e =>
        {
            e.ToTable(nameof(RegnskapImportDatabase), "dbo");
            e.HasNoKey();
        });
        modelBuilder.Entity<MeldeVanInvoice>(e =>
        {
            e.ToTable(nameof(MeldeVanInvoice), "dbo");
            e.HasKey(p => p.Id);
        });
        modelBuilder.Entity<Kunder>(e =>
        {
            e.ToTable(nameof(Kunder), "dbo");
            e.HasKey(p => p.KundeNr);
        });
    }
}
