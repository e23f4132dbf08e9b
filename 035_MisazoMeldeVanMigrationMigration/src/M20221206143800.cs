/*
 * Adds a required boolean UseRiskCovers to DefaultProjectSettings, false on existing rows, if the
 * column is absent.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20221206143800)]
public class M20221206143800 : FluentMigrator.Migration
{
	public override void Up()
	{
		if (!base.Schema.Table("DefaultProjectSettings").Column("UseRiskCovers").Exists())
		{
			// It is nullable at first so that existing rows can be filled before NotNullable is
			// applied.
			base.Create.Column("UseRiskCovers").OnTable("DefaultProjectSettings").AsBoolean().Nullable();

			base.Execute.Sql("update [DefaultProjectSettings] set UseRiskCovers=0");
			base.Alter.Table("DefaultProjectSettings").AlterColumn("UseRiskCovers").AsBoolean().NotNullable();
		}
	}
		
	public override void Down()
	{
	}
}
