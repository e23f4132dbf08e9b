/*
 * Adds a RowVersion TIMESTAMP column to tbl_OutgoingInvoiceItemSplit and drops its SID column,
 * with each step guarded so a rerun does nothing.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20130311110306)]
    public class M20130311110306 : FluentMigrator.Migration
    {
        public override void Up() {
            if (!Schema.Table("tbl_OutgoingInvoiceItemSplit").Column("RowVersion").Exists())
            {
                // The server fills a TIMESTAMP column itself for every row, so NotNullable needs
                // no default even when the table already has rows.
                Alter.Table("tbl_OutgoingInvoiceItemSplit")
                    .AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (Schema.Table("tbl_OutgoingInvoiceItemSplit").Column("SID").Exists()) {
                Delete.Column("SID").FromTable("tbl_OutgoingInvoiceItemSplit");
            }            
        }

        public override void Down() { }
    }
}
