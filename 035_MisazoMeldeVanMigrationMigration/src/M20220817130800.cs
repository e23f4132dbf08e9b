/*
 * Adds a nullable ContactInfo text column of up to 100 characters to User, unless that column
 * already exists.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20220817130800)]
public class M20220817130800 : FluentMigrator.Migration
{
	public override void Up()
	{
		if (!base.Schema.Table("User").Column("ContactInfo").Exists())
			base.Create.Column("ContactInfo").OnTable("User").AsString(100).Nullable();
	}
		
	public override void Down()
	{
	}
}
