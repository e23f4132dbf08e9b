/*
 * Removes orders from the schema: it clears and drops the OrderID links on three tables, then
 * drops tbl_Order with its Order view, then the IsOrderProject flag. Each step is skipped when its
 * target is already gone. The links go first because SQL Server will not drop a table that a
 * foreign key still references.
 */
using System;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20121109162953)]
public class M20121109162953 : FluentMigrator.Migration
{
    public override void Up()
    {
        if (Schema.Table("tbl_Budget").Column("OrderID").Exists())
        {
            Update.Table("tbl_Budget").Set(new { OrderID = (Guid?)null}).AllRows();
            // The constraint goes before the column, as SQL Server refuses to drop a column a
            // constraint depends on.
            Delete.ForeignKey("FK_Budget_Order").OnTable("tbl_Budget");
            Delete.Column("OrderID").FromTable("tbl_Budget");
        }

        if (Schema.Table("tbl_OutgoingInvoice").Column("OrderID").Exists())
        {
            Update.Table("tbl_OutgoingInvoice").Set(new { OrderID = (Guid?)null}).AllRows();
            Delete.ForeignKey("FK_OutgoingInvoice_Order").OnTable("tbl_OutgoingInvoice");
            Delete.Column("OrderID").FromTable("tbl_OutgoingInvoice");
        }


        if (Schema.Table("tbl_Timework").Column("OrderID").Exists())
        {
            Update.Table("tbl_Timework").Set(new { OrderID = (Guid?) null}).AllRows();
            Delete.ForeignKey("FK_Timework_Order").OnTable("tbl_Timework");
            Delete.Column("OrderID").FromTable("tbl_Timework");
        }

        if (Schema.Table("tbl_Order").Exists())
        {
            Execute.Sql("IF EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.VIEWS WHERE TABLE_NAME = 'Order') DROP VIEW [Order]");
            Delete.Table("tbl_Order");
        }

        if(Schema.Table("tbl_Project").Column("IsOrderProject").Exists())
        {
            // Same rule for the default constraint.
            Delete.DefaultConstraint().OnTable("tbl_Project").OnColumn("IsOrderProject");
            Delete.Column("IsOrderProject").FromTable("tbl_Project");
        }
    }

    public override void Down()
    {
    }
}
