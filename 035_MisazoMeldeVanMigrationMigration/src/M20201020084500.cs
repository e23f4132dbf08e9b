/*
 * Links IncomingInvoiceItem to Tender through a new nullable TenderId column and a foreign key to
 * Tender.Id. Both are skipped when TenderId already exists.
 */
using FluentMigrator;
using System;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20201020084500L)]
    public class M20201020084500 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if(!Schema.Table("IncomingInvoiceItem").Column("TenderId").Exists())
            {
                Create.Column("TenderId").OnTable("IncomingInvoiceItem").AsGuid().Nullable();
                // Rule.None sets no cascading action, so deleting or changing a Tender key is not
                // passed on to invoice items.
                Create.ForeignKey().FromTable("IncomingInvoiceItem").ForeignColumn("TenderId").ToTable("Tender").PrimaryColumn("Id").OnDeleteOrUpdate(System.Data.Rule.None);
            }
        }

        public override void Down()
        {
        }
    }
}
