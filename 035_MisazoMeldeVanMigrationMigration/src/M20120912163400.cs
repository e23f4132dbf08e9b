/*
 * Adds a 'BUDGETSENT' project status and a work code standard row with the fixed Guid ...0010.
 * Each INSERT is wrapped in IF NOT EXISTS on its ID, so a rerun leaves an existing row untouched.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20120912163400)]
	public class M20120912163400 : FluentMigrator.Migration
	{
		public override void Up()
		{
			Execute.Sql(@"IF NOT EXISTS(SELECT 1 FROM tbl_DimProjectStatus WHERE ID='BUDGETSENT') INSERT INTO tbl_DimProjectStatus (ID, [Name]) VALUES('BUDGETSENT', 'Levert anbud');");
			Execute.Sql(@"IF NOT EXISTS(SELECT 1 FROM tbl_WorkCodeStandard WHERE ID='00000000-0000-0000-0000-000000000010') INSERT INTO tbl_WorkCodeStandard (ID, [Name], [Type], [Revision]) VALUES('00000000-0000-0000-0000-000000000010', 'NS 3420 utg. 5 (2012)', 'NS3420-5', '2012');");
		}

		public override void Down()
		{
			// Down is not supported
		}
	}
}
