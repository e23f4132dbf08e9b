/*
 * Replaces BudgetCorrection's IsInvoiced flag with a nullable OutgoingInvoiceID column that
 * references OutgoingInvoice by ID.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20140203140110)]
    public class M20140203140110 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (Schema.Table("BudgetCorrection")
                 .Column("IsInvoiced")
                 .Exists())
            {
                // Dropping the column discards any existing IsInvoiced values; nothing is copied
                // into the new column.
                Delete.Column("IsInvoiced")
                      .FromTable("BudgetCorrection");
            }

            if (!Schema.Table("BudgetCorrection")
                 .Column("OutgoingInvoiceID")
                 .Exists())
            {
                // Being nullable, the column leaves every existing correction without a linked
                // invoice.
                Alter.Table("BudgetCorrection")
                     .AddColumn("OutgoingInvoiceID")
                     .AsGuid()
                     .Nullable()
                     .ForeignKey("OutgoingInvoice", "ID");
            }
        }

        public override void Down()
        {
        }
    }
}
