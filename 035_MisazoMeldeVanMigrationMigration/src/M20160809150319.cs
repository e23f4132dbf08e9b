/*
 * Adds a nullable UserDefinedFields string column to IncomingInvoiceItem, but only if the column
 * is not already there, so the migration can run again.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(201608091503_19)]
    public class M20160809150319 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("IncomingInvoiceItem").Column("UserDefinedFields").Exists())
            {
                // With FluentMigrator on SQL Server, a length of int.MaxValue becomes
                // NVARCHAR(MAX).
                Create.Column("UserDefinedFields").OnTable("IncomingInvoiceItem")
                    .AsString(int.MaxValue).Nullable();
            }
        }

        public override void Down()
        {
        }
    }
}
