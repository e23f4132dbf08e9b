/*
 * Adds a nullable, unlimited-length SchemaValidationErrors text column to RevisionXml, skipping it
 * if the column already exists.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20221222134611)]
public class M20221222134611 : FluentMigrator.Migration
{
	public override void Up()
	{
		if (!base.Schema.Table("RevisionXml").Column("SchemaValidationErrors").Exists())
			base.Create.Column("SchemaValidationErrors").OnTable("RevisionXml").AsString(int.MaxValue).Nullable();
	}
		
	public override void Down()
	{
	}
}
