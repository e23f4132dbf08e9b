/*
 * Where DimRequirement exists, renames rows named 'Mangderegel' to 'Mengderegel'; otherwise it
 * does nothing.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20151008142253)]
public class M20151008142253 : FluentMigrator.Migration
{
	public override void Up()
	{
		if (Schema.Table("DimRequirement").Exists())
		{
			Execute.Sql("update DimRequirement set name='Mengderegel' where name='Mangderegel'");
		}
	}

	public override void Down()
	{
	}
}
