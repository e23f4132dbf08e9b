/*
 * Adds a nullable CostGroupID column with a foreign key to tbl_CostGroup.ID on
 * tbl_SummaryIncomingInvoice and on tbl_SummaryTimework. Each table is checked on its own, so one
 * is altered even when the other already has the column. Existing rows get NULL.
 */
using System;

using FluentMigrator;
using Misazo.MeldeVan.Database;
using Misazo.MeldeVan.Migration.Migrations; 
namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20131003110123)]
	public class M20131003110123: FluentMigrator.Migration
	{
		public override void Up()
		{
            if (!Schema.Table("tbl_SummaryIncomingInvoice").Column("CostGroupID").Exists())
            {
                Alter.Table("tbl_SummaryIncomingInvoice")
                    .AddColumn("CostGroupID").AsGuid().Nullable()
                    .ForeignKey("tbl_CostGroup", "ID");
            }


            if (!Schema.Table("tbl_SummaryTimework").Column("CostGroupID").Exists())
            {
                Alter.Table("tbl_SummaryTimework")
                    .AddColumn("CostGroupID").AsGuid().Nullable()
                    .ForeignKey("tbl_CostGroup", "ID");
            }
        }

		public override void Down()
		{
		}
	}
}
