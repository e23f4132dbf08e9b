/*
 * Adds a nullable OrderNr string of up to 50 characters to tbl_Subcontractor. The existence check
 * makes a repeat run a no-op.
 */
using System;

using FluentMigrator;
using Misazo.MeldeVan.Database;
using Misazo.MeldeVan.Migration.Migrations; 
namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20130724084857)]
	public class M20130724084857: FluentMigrator.Migration
	{
		public override void Up()
		{
            if (!Schema.Table("tbl_Subcontractor").Column("OrderNr").Exists())
            {
                Alter.Table("tbl_Subcontractor")
                    .AddColumn("OrderNr").AsString(50).Nullable();
            }
        }

		public override void Down()
		{
		}
	}
}
