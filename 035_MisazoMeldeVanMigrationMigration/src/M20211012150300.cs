/*
 * Adds a required IsFavorite boolean to both ResourceGroup and Resource, with existing rows set to
 * false. The single check on ResourceGroup decides for both tables.
 */
using FluentMigrator;
using System;
namespace Misazo.MeldeVan.Migration.Migrations
{
	[MigrationAttribute(2021_10_12_15_03_00)]
	public class M20211012150300 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (!Schema.Table("ResourceGroup").Column("IsFavorite").Exists())
			{
				// Both columns are created nullable and filled with 0 before the NOT NULL alters,
				// since existing rows would otherwise break the constraint.
				Create.Column("IsFavorite").OnTable("ResourceGroup").AsBoolean().Nullable();
				Create.Column("IsFavorite").OnTable("Resource").AsBoolean().Nullable();
				Execute.Sql(@"UPDATE [ResourceGroup] SET [IsFavorite] = 0");
				Execute.Sql(@"UPDATE [Resource] SET [IsFavorite] = 0");
				Alter.Table("ResourceGroup").AlterColumn("IsFavorite").AsBoolean().NotNullable();
				Alter.Table("Resource").AlterColumn("IsFavorite").AsBoolean().NotNullable();
			}
		}
		public override void Down()
		{
		}
	}
}
