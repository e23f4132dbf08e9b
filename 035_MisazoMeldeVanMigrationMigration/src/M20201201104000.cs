/*
 * Drops the OutgoingInvoiceItemSplit table and all its rows if the table exists; otherwise it does
 * nothing.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20201201104000L)]
    public class M20201201104000 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if(Schema.Table("OutgoingInvoiceItemSplit").Exists())
            {
                Delete.Table("OutgoingInvoiceItemSplit");
            }
        }

        public override void Down()
        {
        }
    }
}
