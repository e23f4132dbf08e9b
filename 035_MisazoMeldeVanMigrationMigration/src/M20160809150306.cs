/*
 * Sets Revision to '2001' on the WorkCodeStandard row with this fixed ID; if no row has it,
 * nothing changes.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20160809150306)]
	public class M20160809150306 : FluentMigrator.Migration
	{
		public override void Up()
		{
			Execute.Sql("update [WorkCodeStandard] set [Revision]='2001' where ID='00000000-0000-0000-0000-000000000002'");
		}

		public override void Down()
		{
		}
	}
}
