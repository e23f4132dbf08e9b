/*
 * Adds a description font name and size to DefaultProjectSettings and sets existing rows to Arial
 * at 12, when DescriptionFontName is absent.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20230207145500)]
public class M20230207145500 : FluentMigrator.Migration
{
	public override void Up()
	{
		if (!base.Schema.Table("DefaultProjectSettings").Column("DescriptionFontName").Exists())
		{
			base.Create.Column("DescriptionFontName").OnTable("DefaultProjectSettings").AsString(500).Nullable();
			base.Create.Column("DescriptionFontSize").OnTable("DefaultProjectSettings").AsDecimal(24,6).Nullable();
			base.Execute.Sql("UPDATE DefaultProjectSettings SET DescriptionFontName = 'Arial', DescriptionFontSize = 12");
			// Only the size becomes NotNullable; DescriptionFontName stays nullable even though
			// every existing row was filled.
			base.Alter.Table("DefaultProjectSettings").AlterColumn("DescriptionFontSize").AsDecimal(24,6).NotNullable();
		}
	}

	public override void Down()
	{
	}
}
