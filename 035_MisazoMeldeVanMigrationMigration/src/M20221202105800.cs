/*
 * Drops the function GetBase64ImageUri if it exists; the N'FN' type check matches only scalar
 * functions.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20221202105800)]
public class M20221202105800 : FluentMigrator.Migration
{
	public override void Up()
	{
		base.Execute.Sql(@"
				IF object_id(N'GetBase64ImageUri', N'FN') IS NOT NULL
					DROP FUNCTION GetBase64ImageUri
				GO");
	}
		
	public override void Down()
	{
	}
}
