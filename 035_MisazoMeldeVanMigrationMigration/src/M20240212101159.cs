/*
 * Adds nullable Visma fields to IncomingInvoice, IncomingInvoiceItem and Customer. Each field has
 * its own existence check, so a partly applied run can resume column by column.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20240212101159)]
public class M20240212101159 : FluentMigrator.Migration
{
    public override void Up()
    {
        if (!Schema.Table("IncomingInvoice").Column("VismaId").Exists())
        {
            Create.Column("VismaId").OnTable("IncomingInvoice")
                .AsInt32().Nullable();
        }

        if (!Schema.Table("IncomingInvoiceItem").Column("VismaId").Exists())
        {
            Create.Column("VismaId").OnTable("IncomingInvoiceItem")
                .AsInt32().Nullable();
        }

        // The project number holds at most 12 characters and the name at most 250. The next
        // migration moves both columns to IncomingInvoice.
        if (!Schema.Table("IncomingInvoiceItem").Column("VismaProjectNumber").Exists())
        {
            Create.Column("VismaProjectNumber").OnTable("IncomingInvoiceItem")
                .AsString(12).Nullable();
        }
        if (!Schema.Table("IncomingInvoiceItem").Column("VismaProjectName").Exists())
        {
            Create.Column("VismaProjectName").OnTable("IncomingInvoiceItem")
                .AsString(250).Nullable();
        }

        // The vendor number on Customer is stored as an integer, not text.
        if (!Schema.Table("Customer").Column("VismaVendorNumber").Exists())
        {
            Create.Column("VismaVendorNumber").OnTable("Customer")
                .AsInt32().Nullable();
        }
    }

    public override void Down() { }
}
