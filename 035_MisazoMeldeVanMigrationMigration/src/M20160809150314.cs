/*
 * Creates the InvoiceSpreadsheetMapping table, which stores a named template with Map text and an
 * ImportMode byte that defaults to 0. It also adds a nullable VoucherNr column to IncomingInvoice.
 * The two checks are independent, so each change is skipped on its own when it is already present.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20160809150314)]
    public class M20160809150314 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("InvoiceSpreadsheetMapping").Exists())
            {
                Create.Table("InvoiceSpreadsheetMapping")
                    .WithColumn("ID").AsGuid().PrimaryKey()
                    .WithColumn("TemplateName").AsString(100).NotNullable()
                    .WithColumn("Map").AsString(int.MaxValue).Nullable()
                    .WithColumn("ImportMode").AsByte().NotNullable().WithDefaultValue(0)
                    
                    .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("Created").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentDateTime)
                    .WithColumn("Modified").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentDateTime)
                    .WithColumn("ModifiedBy").AsGuid().Nullable();
            }
            if (!Schema.Table("IncomingInvoice").Column("VoucherNr").Exists())
            {
                Create.Column("VoucherNr").OnTable("IncomingInvoice").AsString(100).Nullable();                
            }
        }

        public override void Down()
        { }
    }
}
