/*
 * Adds a required byte column Version to Standard and seeds it from Installed before the NOT NULL
 * rule is applied.
 */
using FluentMigrator;
using System;
namespace Misazo.MeldeVan.Migration.Migrations
{
	[MigrationAttribute(2021_08_20_08_50_22)]
	public class M20210820085022 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (!Schema.Table("Standard").Column("Version").Exists())
			{
				Create.Column("Version").OnTable("Standard").AsByte().Nullable();
				// Installed = 1 gives 1, and any other value, including NULL, gives 0. No row is
				// left NULL when the column is made NOT NULL next.
				Execute.Sql("UPDATE [Standard] SET [Version] = IIF([Installed] = 1, 1, 0)");
				Alter.Table("Standard").AlterColumn("Version").AsByte().NotNullable();
			}
		}
		public override void Down()
		{
		}
	}
}
