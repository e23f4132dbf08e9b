/*
 * Turns empty-string SequenceNr3 values in Budget into NULL; a second run finds no empty strings
 * left to change.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20210428120123)]
	public class M20210428120123 : FluentMigrator.Migration
	{
		public override void Up()
		{
			Execute.Sql("UPDATE [Budget] SET [SequenceNr3] = NULL WHERE [SequenceNr3] = ''");
		}

		public override void Down()
		{
		}
	}
}
