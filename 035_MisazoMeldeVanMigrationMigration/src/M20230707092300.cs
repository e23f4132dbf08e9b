/*
 * Adds a nullable Formula column of up to 1000 characters to Offer, skipped when the column is
 * already present.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20230707092300)]
public class M20230707092300 : FluentMigrator.Migration
{
	public override void Up()
	{
		if (!Schema.Table("Offer").Column("Formula").Exists())
		{
			Create.Column("Formula").OnTable("Offer").AsString(1000).Nullable();
		}
	}

	public override void Down()
	{

	}
}
