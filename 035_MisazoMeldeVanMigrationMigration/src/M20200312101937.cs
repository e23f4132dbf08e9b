/*
 * An empty migration: applying it only records its version number.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20200312101937)]
	public class M20200312101937 : FluentMigrator.Migration
	{
		public override void Up()
		{
		}

		public override void Down()
		{
		}
	}
}
