/*
 * Adds a nullable 50-character OrderNr column to both tbl_SummaryResource and
 * tbl_SummaryIncomingInvoice. Each table has its own check, so one table is still altered when the
 * other already has the column.
 */
using System;

using FluentMigrator;
using Misazo.MeldeVan.Database;
using Misazo.MeldeVan.Migration.Migrations; 
namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20130725141610)]
	public class M20130725141610: FluentMigrator.Migration
	{
		public override void Up()
		{
            if (!Schema.Table("tbl_SummaryResource").Column("OrderNr").Exists())
            {
                Alter.Table("tbl_SummaryResource")
                    .AddColumn("OrderNr").AsString(50).Nullable();
            }

            if (!Schema.Table("tbl_SummaryIncomingInvoice").Column("OrderNr").Exists())
            {
                Alter.Table("tbl_SummaryIncomingInvoice")
                    .AddColumn("OrderNr").AsString(50).Nullable();
            }
        }

		public override void Down()
		{
		}
	}
}
