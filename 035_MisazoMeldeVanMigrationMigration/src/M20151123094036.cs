/*
 * Adds an unbounded, nullable SyncMetadata text column to both Project and Budget, skipping each
 * table that already has one.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20151123094036)]
public class M20151123094036 : FluentMigrator.Migration
{
	public override void Up()
	{
		if (!Schema.Table("Project").Column("SyncMetadata").Exists())
		{
			Alter.Table("Project")
				.AddColumn("SyncMetadata")
				.AsString(int.MaxValue)
				.Nullable();
		}

		// This check is separate from the one above, so Budget still gets the column even when
		// Project already had it.
		if (!Schema.Table("Budget").Column("SyncMetadata").Exists())
		{
			Alter.Table("Budget")
				.AddColumn("SyncMetadata")
				.AsString(int.MaxValue)
				.Nullable();
		}
	}

	public override void Down()
	{
	}
}
