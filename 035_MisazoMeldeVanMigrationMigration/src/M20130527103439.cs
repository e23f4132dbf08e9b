/*
 * Creates tbl_MeldeVanSettings with a GUID primary key, a SyncConnectionString column and audit
 * columns (Created, Modified, ModifiedBy, IsDeleted, RowVersion). The existence check makes the
 * migration a no-op when the table is already there.
 */
using System;

using FluentMigrator;
using Misazo.MeldeVan.Database;
using Misazo.MeldeVan.Migration.Migrations; 
namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20130527103439)]
	public class M20130527103439: FluentMigrator.Migration
	{
		public override void Up()
		{
            if (!Schema.Table("tbl_MeldeVanSettings").Exists())
            {
                Create.Table("tbl_MeldeVanSettings")
                    .WithColumn("ID").AsGuid().NotNullable().PrimaryKey()
                    .WithColumn("SyncConnectionString").AsString(int.MaxValue).Nullable()
                    .WithColumn("Created").AsDateTime().Nullable()
                    .WithColumn("Modified").AsDateTime().Nullable()
                    .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("ModifiedBy").AsGuid().Nullable()
                    .WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
        }

		public override void Down()
		{
		}
	}
}
