/*
 * An empty migration: Up and Down change nothing, but its version is still recorded as applied.
 */
using FluentMigrator;
#pragma warning disable IDE1006 // Naming Styles

namespace Misazo.MeldeVan.Migration.Migrations
{
	[MigrationAttribute(2021_10_28_15_47_00)]
	public class M20211028154700 : FluentMigrator.Migration
	{
		public override void Up()
		{
		}
		public override void Down()
		{
		}
	}
}
