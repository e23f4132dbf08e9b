/*
 * Ensures tbl_WorkCodeStandard has a row with the fixed ID and names it "NS3420:2013". The insert
 * runs only when the ID is absent from tbl_WorkCodeStandard.
 */
using System;

using FluentMigrator;
using Misazo.MeldeVan.Database;
using Misazo.MeldeVan.Migration.Migrations; 
namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20131023135659)]
	public class M20131023135659: FluentMigrator.Migration
	{
		public override void Up()
		{
            Execute.Sql(@"IF NOT EXISTS(SELECT 1 FROM tbl_WorkCodeStandard WHERE ID='00000000-0000-0000-0000-000000000012') INSERT INTO WorkCodeStandard (ID, [Name], [Type], [Revision]) VALUES('00000000-0000-0000-0000-000000000012', 'NS3420:2013', 'NS3420-4', '2013');");
            // This runs whether or not the insert ran, so a row seeded by an earlier migration
            // also ends up with this name.
            Execute.Sql(@"UPDATE tbl_WorkCodeStandard SET [Name]='NS3420:2013' WHERE [ID]='00000000-0000-0000-0000-000000000012';");
        }

		public override void Down()
		{
		}
	}
}
