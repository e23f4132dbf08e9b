/*
 * Adds a nullable unlimited-length JsonProperties column to Customer when that column does not
 * exist yet.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20230703142000)]
public class M20230703142000 : FluentMigrator.Migration
{
	public override void Up()
	{
		if (!Schema.Table("Customer").Column("JsonProperties").Exists())
		{
			Create.Column("JsonProperties").OnTable("Customer")
				.AsString(int.MaxValue).Nullable();
		}
	}

	public override void Down()
	{

	}
}
