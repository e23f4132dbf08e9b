/*
 * Adds a required boolean IsOrder to TenderDocument. It is created nullable, set to 0 (false) on
 * every existing row, then made NOT NULL.
 */
using FluentMigrator;
using System;
namespace Misazo.MeldeVan.Migration.Migrations
{
	[MigrationAttribute(2021_08_24_14_58_00)]
	public class M20210824145800: FluentMigrator.Migration
	{
		public override void Up()
		{
			if (!Schema.Table("TenderDocument").Column("IsOrder").Exists())
			{
				// Adding a NOT NULL column with no default to a table that has rows would fail,
				// hence the three steps.
				Create.Column("IsOrder").OnTable("TenderDocument").AsBoolean().Nullable();
				Execute.Sql("UPDATE [TenderDocument] SET [IsOrder] = 0");
				Alter.Table("TenderDocument").AlterColumn("IsOrder").AsBoolean().NotNullable();
			}
		}
		public override void Down()
		{
		}
	}
}
