/*
 * Replaces tbl_ResourceGroup's customer link with an IsFromPriceRequest flag: groups that had a
 * customer are flagged, then CustomerID is cleared and dropped.
 */
using System;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20121211144917)]
public class M20121211144917 : FluentMigrator.Migration
{
    public override void Up()
    {
        if (!Schema.Table("tbl_ResourceGroup").Column("IsFromPriceRequest").Exists())
        {
            Alter
                .Table("tbl_ResourceGroup")
                .AddColumn("IsFromPriceRequest")
                .AsBoolean().NotNullable().WithDefaultValue(false);

            // Must run before CustomerID is dropped below, and only runs when the flag column is
            // newly added. Other groups keep the default false.
            Execute.Sql("UPDATE tbl_ResourceGroup SET IsFromPriceRequest=1 WHERE CustomerID IS NOT NULL");
        }

        if (Schema.Table("tbl_ResourceGroup").Column("CustomerID").Exists())
        {
            Update.Table("tbl_ResourceGroup").Set(new { CustomerID = (Guid?)null}).AllRows();
            Delete.ForeignKey("FK_tbl_ResourceGroup_tbl_Customer").OnTable("tbl_ResourceGroup");
            Delete.Column("CustomerID").FromTable("tbl_ResourceGroup");
        }
    }

    public override void Down()
    {
    }
}
