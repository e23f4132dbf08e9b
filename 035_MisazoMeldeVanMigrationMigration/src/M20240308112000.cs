/*
 * Adds a nullable VismaCreated date-time column to IncomingInvoiceItem when it is missing, so
 * existing rows hold null until written.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20240308112000)]
public class M20240308112000 : FluentMigrator.Migration
{
    public override void Up()
    {
        if (!Schema.Table("IncomingInvoiceItem").Column("VismaCreated").Exists())
        {
            Create.Column("VismaCreated").OnTable("IncomingInvoiceItem")
                .AsDateTime().Nullable();
        }
    }

    public override void Down() { }
}
