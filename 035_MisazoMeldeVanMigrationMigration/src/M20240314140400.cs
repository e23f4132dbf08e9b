/*
 * Adds a nullable SentToVisma date-time column to OutgoingInvoice. A later migration in this set
 * renames it to VismaExportDate.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20240314140400)]
public class M20240314140400 : FluentMigrator.Migration
{
    public override void Up()
    {
        if (!Schema.Table("OutgoingInvoice").Column("SentToVisma").Exists())
        {
            Create.Column("SentToVisma").OnTable("OutgoingInvoice")
                .AsDateTime().Nullable();
        }
    }

    public override void Down() { }
}
