/*
 * Runs two SQL scripts embedded in the migration assembly, CommandExecute.sql and then
 * IndexOptimize.sql.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20221201162009)]
public class M20221201162009 : FluentMigrator.Migration
{
	public override void Up()
	{
		base.Execute.EmbeddedScript("CommandExecute.sql");
		base.Execute.EmbeddedScript("IndexOptimize.sql");
	}
		
	public override void Down()
	{
	}
}
