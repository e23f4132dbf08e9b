/*
 * Adds a boolean Pinned column to ProjectRecentOpen, sets it to false on all existing rows, and
 * then makes it required. Nothing runs if the column already exists.
 */
using System;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20180327083800)]
public class M20180327083800 : FluentMigrator.Migration
{
	public override void Up()
	{
		// check if already migrated
		if (!Schema.Table("ProjectRecentOpen").Column("Pinned").Exists())
		{
			// alter columns
			Create.Column("Pinned").OnTable("ProjectRecentOpen").AsBoolean().Nullable();
			// convert values
			Execute.Sql("update [ProjectRecentOpen] set Pinned=0");
			// This succeeds only because the update above filled every row.
			Alter.Table("ProjectRecentOpen").AlterColumn("Pinned").AsBoolean().NotNullable();
		}
	}

	public override void Down()
	{
	}
}
