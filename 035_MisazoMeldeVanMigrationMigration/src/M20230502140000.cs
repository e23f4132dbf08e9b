/*
 * Drops the Fax column from Company, and does nothing when the column is already absent.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20230502140000)]
public class M20230502140000 : FluentMigrator.Migration
{
	public override void Up()
	{
		if (Schema.Table("Company").Column("Fax").Exists())
		{
			Delete.Column("Fax").FromTable("Company");
		}
	}

	public override void Down()
	{

	}
}
