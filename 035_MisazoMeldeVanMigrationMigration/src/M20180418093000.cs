/*
 * Overwrites both rights of one role, picked by its fixed Id, with the same value. If no role has
 * that Id, nothing changes.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20180418093000)]
public class M20180418093000 : FluentMigrator.Migration
{
	public override void Up()
	{
		// rights were calculated incorrectly before
		Execute.Sql("update [Role] set ReadRight=4503604459200512, WriteRight=4503604459200512 where id='484FA2F2-897E-4DFE-A638-62E5024417CC'");
	}

	public override void Down()
	{
	}
}
