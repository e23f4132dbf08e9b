/*
 * Where the Role table exists, renames one role, found by its fixed ID, and sets the rights value
 * of its RoleRight rows.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20151016110116)]
public class M20151016110116 : FluentMigrator.Migration
{
	public override void Up()
	{
		if (Schema.Table("Role").Exists())
		{
			Execute.Sql("update [Role] set Name='Project admin' where ID='484FA2F2-897E-4DFE-A638-62E5024417CC'");
			// This updates every RoleRight row of that role, writing the value as a string
			// literal.
			Execute.Sql("update [RoleRight] set RightValue='4503599627370496' where RoleID='484FA2F2-897E-4DFE-A638-62E5024417CC'");
		}
	}

	public override void Down()
	{
	}
}
