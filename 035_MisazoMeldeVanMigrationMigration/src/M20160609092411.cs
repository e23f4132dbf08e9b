namespace Misazo.MeldeVan.Migration.Migrations
{
	using FluentMigrator;
	/// <summary>
	/// Truncates the CollaborationLogging table
	/// </summary>
	[Migration(20160609092411)]
	public class M20160609092411 : FluentMigrator.Migration
	{
		public override void Up()
		{
			// TRUNCATE removes every row without firing the after-insert trigger and needs no
			// row-by-row delete.
			Execute.Sql("TRUNCATE TABLE [CollaborationLogging]");
		}

		public override void Down()
		{
			// No reverting implemented for this migration
		}
	}
}
