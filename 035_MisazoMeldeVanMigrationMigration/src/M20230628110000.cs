/*
 * Adds a nullable unlimited-length JsonProperties text column to Project, but only when that
 * column is not there yet.
 */
using FluentMigrator;
using FluentMigrator.Model;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20230628110000)]
public class M20230628110000 : FluentMigrator.Migration
{
	public override void Up()
	{
		if (!Schema.Table("Project").Column("JsonProperties").Exists())
		{
			Create.Column("JsonProperties").OnTable("Project")
				.AsString(int.MaxValue).Nullable();
		}
	}

	public override void Down()
	{

	}
}
