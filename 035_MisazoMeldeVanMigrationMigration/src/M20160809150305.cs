/*
 * Assigns fixed IDs to WorkCodeStandard rows chosen by their Revision and Type pair.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20160809150305)]
	public class M20160809150305 : FluentMigrator.Migration
	{
		public override void Up()
		{
			// Each statement is independent; a pair that matches no row leaves the table unchanged
			// and raises no error.
			Execute.Sql("update [WorkCodeStandard] set ID = '00000000-0000-0000-0000-000000000014' where Revision = '2015' and [Type] = 'NS3420-4'");
			Execute.Sql("update [WorkCodeStandard] set ID = '00000000-0000-0000-0000-000000000015' where Revision = '2015' and [Type] = 'Prosess-V'");
			Execute.Sql("update [WorkCodeStandard] set ID = '00000000-0000-0000-0000-000000000016' where Revision = '2016' and [Type] = 'NS3420-4'");
		}

		public override void Down()
		{
		}
	}
}
