/*
 * Creates tbl_OutgoingInvoiceItemSplit as a child table of tbl_OutgoingInvoiceItem, but only when
 * it does not already exist. Each row holds a description, notes and three quantities: previous,
 * period and total.
 */
using System;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20130308100253)]
    public class M20130308100253 : FluentMigrator.Migration
    {
        public override void Up() {
            if (!Schema.Table("tbl_OutgoingInvoiceItemSplit").Exists())
            {
                // OutgoingInvoiceItemID is required and is a foreign key to
                // tbl_OutgoingInvoiceItem.ID, so that table must already exist and every split row
                // must point at an existing item. The quantities are decimal(24,6), which keeps
                // six places after the point, and they default to 0, as IsDeleted defaults to
                // false.
                Create.Table("tbl_OutgoingInvoiceItemSplit")
                    .WithColumn("ID").AsGuid().PrimaryKey()
                    .WithColumn("OutgoingInvoiceItemID").AsGuid().NotNullable().ForeignKey("tbl_OutgoingInvoiceItem", "ID")
                    .WithColumn("Description").AsString(Int32.MaxValue).Nullable()
                    .WithColumn("PreviousQuantity").AsDecimal(24, 6).NotNullable().WithDefaultValue(0)
                    .WithColumn("PeriodQuantity").AsDecimal(24, 6).NotNullable().WithDefaultValue(0)
                    .WithColumn("TotalQuantity").AsDecimal(24, 6).NotNullable().WithDefaultValue(0)
                    .WithColumn("Notes").AsString(Int32.MaxValue).Nullable()                    
                    .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("ModifiedBy").AsGuid().Nullable()
                    .WithColumn("SID").AsGuid().Nullable()
                    .WithColumn("Created").AsDateTime().Nullable()
                    .WithColumn("Modified").AsDateTime().Nullable();
            }
        }

        public override void Down() { }
    }
}
