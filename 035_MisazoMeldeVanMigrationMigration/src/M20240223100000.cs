/*
 * Moves VismaProjectNumber and VismaProjectName from IncomingInvoiceItem to IncomingInvoice,
 * creating the new columns before dropping the old ones. One guard, on the header column, covers
 * all four steps.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20240223100000)]
public class M20240223100000 : FluentMigrator.Migration
{
    public override void Up()
    {
        if (!Schema.Table("IncomingInvoice").Column("VismaProjectNumber").Exists())
        {
            Create.Column("VismaProjectNumber").OnTable("IncomingInvoice")
                .AsString(12).Nullable();
            Create.Column("VismaProjectName").OnTable("IncomingInvoice")
                .AsString(250).Nullable();

            Delete.Column("VismaProjectNumber").FromTable("IncomingInvoiceItem");
            Delete.Column("VismaProjectName").FromTable("IncomingInvoiceItem");
        }
    }

    public override void Down() { }
}
