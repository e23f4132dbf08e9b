/*
 * Renames SentToVisma to VismaExportDate on OutgoingInvoice and adds a required VismaExportStatus
 * byte column.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20240326143000)]
public class M20240326143000 : FluentMigrator.Migration
{
    public override void Up()
    {
        if (!Schema.Table("OutgoingInvoice").Column("VismaExportDate").Exists())
        {
            Rename.Column("SentToVisma").OnTable("OutgoingInvoice")
                .To("VismaExportDate");
            // The column is added as nullable, set to 0 on every row, then made NOT NULL, because
            // a non-null column without a default cannot be added to a table that holds rows.
            Create.Column("VismaExportStatus").OnTable("OutgoingInvoice")
                .AsByte().Nullable();
            Execute.Sql("UPDATE OutgoingInvoice SET [VismaExportStatus] = 0");
            Alter.Table("OutgoingInvoice")
                .AlterColumn("VismaExportStatus").AsByte().NotNullable();
        }
    }

    public override void Down() { }
}
