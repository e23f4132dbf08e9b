/*
 * Runs the SQL script embedded as resource NonClusteredPk.sql; Down leaves its changes in place.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20191121101211)]	
	public class M20191121101211 : FluentMigrator.Migration
	{
		public override void Up()
		{
			Execute.EmbeddedScript("NonClusteredPk.sql");
		}

		public override void Down()
		{
		}
	}
}
