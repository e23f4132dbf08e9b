/*
 * Adds a required byte LogoAlignment column to Company, if it is absent, giving every existing row
 * the value 0.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20230106133100)]
public class M20230106133100 : FluentMigrator.Migration
{
	public override void Up()
	{
		if (!base.Schema.Table("Company").Column("LogoAlignment").Exists())
		{
			base.Create.Column("LogoAlignment").OnTable("Company").AsByte().Nullable();
			// The rows are filled before the alter makes the column NotNullable.
			base.Execute.Sql("update [Company] set LogoAlignment=0");
			base.Alter.Table("Company").AlterColumn("LogoAlignment").AsByte().NotNullable();
		}
	}

	public override void Down()
	{
	}
}
